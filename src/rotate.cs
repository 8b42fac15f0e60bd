using UnityEngine;

// TEMPORARY skeleton: being written (issue 4).
public class rotate : MonoBehaviour
{
}
