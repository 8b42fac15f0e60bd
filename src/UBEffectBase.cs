using UnityEngine;

// TEMPORARY skeleton: being written (issue 4).
public class UBEffectBase : MonoBehaviour
{
}
