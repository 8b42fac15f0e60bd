using UnityEngine;

// TEMPORARY skeleton: being written (issue 4).
public class MISSION_CONTROL : MonoBehaviour
{
    public static int COMPLETE_EP;
    public static int DESTROYED_CARS;
    public static int PHOTO_CEHCKPOINTS;
}
