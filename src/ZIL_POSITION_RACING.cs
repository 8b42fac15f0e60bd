/*
 * Sets up a race when the scene loads and then gates the AI drivers. Awake places the player truck
 * and three AI trucks at positions and headings set in the inspector. It also passes the
 * checkpoint total to RACING_MANAGMENT, gives each AI a random torque and rev limit, and assigns
 * each one its waypoint root and speed cap. Update then enables the AI controllers only while
 * RACING_MANAGMENT.START_RACING is 2. It switches a controller off again once the checkpoint
 * counter checked for it reads 999.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZIL_POSITION_RACING : MonoBehaviour
{
    /// <summary>
    /// Player torque as set in the inspector; Awake applies it 500 lower, so 8000 becomes 7500.
    /// </summary>
    public float ZIL_engine_toruqe;

    public GameObject WAYPOINTS_1CAR;
    public GameObject WAYPOINTS_2CAR;
    public GameObject WAYPOINTS_3CAR;

    public GameObject ZIL;
    public GameObject ZIL_AI1;
    public GameObject ZIL_AI2;
    public GameObject ZIL_AI3;

    /// <summary>
    /// Player start position and heading in degrees around the Y axis; the x1..angle3 groups below
    /// do the same for AI trucks 1, 2 and 3.
    /// </summary>
    public float x;
    public float y;
    public float z;
    public float angle;

    public float x1;
    public float y1;
    public float z1;
    public float angle1;

    public float x2;
    public float y2;
    public float z2;
    public float angle2;

    public float x3;
    public float y3;
    public float z3;
    public float angle3;

    /// <summary>
    /// Copied into maximumSpeed of AI controllers 1, 2 and 3 in Awake.
    /// </summary>
    public int LIMIT_SPEED1;
    public int LIMIT_SPEED2;
    public int LIMIT_SPEED3;

    public int CHECKPOINTS;

	void Awake ()
    {
        // RACING_MANAGMENT reads this as the checkpoint total, so it must be set before the race
        // starts counting.
        RACING_MANAGMENT.CHECKPOINT_ALL = CHECKPOINTS;
        ZIL.transform.rotation = Quaternion.Euler(0, angle, 0);
        ZIL.transform.position = new Vector3(x, y, z);
        ZIL_AI1.transform.rotation = Quaternion.Euler(0, angle1, 0);
        ZIL_AI1.transform.position = new Vector3(x1, y1, z1);
        ZIL_AI2.transform.rotation = Quaternion.Euler(0, angle2, 0);
        ZIL_AI2.transform.position = new Vector3(x2, y2, z2);
        ZIL_AI3.transform.rotation = Quaternion.Euler(0, angle3, 0);
        ZIL_AI3.transform.position = new Vector3(x3, y3, z3);
        ZIL.GetComponent<RCC_CarControllerV3>().engineTorque = ZIL_engine_toruqe - 500;
        // Integer Random.Range excludes its upper bound, so each AI gets torque and max RPM from
        // 5500 to 6999, rolled separately.
        ZIL_AI1.GetComponent<RCC_CarControllerV3>().engineTorque = UnityEngine.Random.Range(5500, 7000);
        ZIL_AI2.GetComponent<RCC_CarControllerV3>().engineTorque = UnityEngine.Random.Range(5500, 7000);
        ZIL_AI3.GetComponent<RCC_CarControllerV3>().engineTorque = UnityEngine.Random.Range(5500, 7000);
        ZIL_AI1.GetComponent<RCC_CarControllerV3>().maxEngineRPM = UnityEngine.Random.Range(5500, 7000);
        ZIL_AI2.GetComponent<RCC_CarControllerV3>().maxEngineRPM = UnityEngine.Random.Range(5500, 7000);
        ZIL_AI3.GetComponent<RCC_CarControllerV3>().maxEngineRPM = UnityEngine.Random.Range(5500, 7000);
        // Each AI follows its own waypoint root, so the three trucks can take different lines.
        ZIL_AI1.GetComponent<RCC_AICarController_RACING>().WAYPOINTS = WAYPOINTS_1CAR;
        ZIL_AI2.GetComponent<RCC_AICarController_RACING>().WAYPOINTS = WAYPOINTS_2CAR;
        ZIL_AI3.GetComponent<RCC_AICarController_RACING>().WAYPOINTS = WAYPOINTS_3CAR;
        ZIL_AI1.GetComponent<RCC_AICarController_RACING>().maximumSpeed = LIMIT_SPEED1;
        ZIL_AI2.GetComponent<RCC_AICarController_RACING>().maximumSpeed = LIMIT_SPEED2;
        ZIL_AI3.GetComponent<RCC_AICarController_RACING>().maximumSpeed = LIMIT_SPEED3;
    }

    void Update()
    {
        // Runs every frame, so the AI controllers stay off before the start state 2 and are
        // switched off again if the state changes.
        if (RACING_MANAGMENT.START_RACING == 2)
        {
            ZIL_AI1.GetComponent<RCC_AICarController_RACING>().enabled = true;
            ZIL_AI2.GetComponent<RCC_AICarController_RACING>().enabled = true;
            ZIL_AI3.GetComponent<RCC_AICarController_RACING>().enabled = true;
        }
        else
        {
            ZIL_AI1.GetComponent<RCC_AICarController_RACING>().enabled = false;
            ZIL_AI2.GetComponent<RCC_AICarController_RACING>().enabled = false;
            ZIL_AI3.GetComponent<RCC_AICarController_RACING>().enabled = false;
        }
        // These checks run after the start check, so in a frame where a counter is 999 the
        // controller it governs ends up disabled even during the race.
        if (RACING_MANAGMENT.checkpoint_AI1 == 999)
        {
            ZIL_AI1.GetComponent<RCC_AICarController_RACING>().enabled = false;
        }
        if (RACING_MANAGMENT.checkpoint_AI3 == 999)
        {
            ZIL_AI2.GetComponent<RCC_AICarController_RACING>().enabled = false;
        }
        if (RACING_MANAGMENT.checkpoint_AI2 == 999)
        {
            ZIL_AI3.GetComponent<RCC_AICarController_RACING>().enabled = false;
        }
    }
}
