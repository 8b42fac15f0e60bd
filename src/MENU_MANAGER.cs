using UnityEngine;

// TEMPORARY skeleton: being written (issue 5).
public class MENU_MANAGER : MonoBehaviour
{
    public static bool PREMIUM_VERSION;
}
