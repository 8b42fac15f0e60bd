using UnityEngine;

/// <summary>
/// Sits on each mission object of MISSION_MANAGER.ZADANIE_OBJ and finishes that mission. The
/// mission's own scripts raise the statics: COMPLETE_EP (MISSION_CHECKPOINT, FEAR_UI,
/// explode_check, RACING_COMTROL), DESTROYED_CARS (CHANGE_CAR) and PHOTO_CEHCKPOINTS (the career
/// CHECKPOINT_). When the goal is met the mission is saved as done (ZADANIE_n), its bonus is handed
/// to MISSION_MANAGER and COMPLETE is raised; MISSION_MANAGER then hides the mission and shows
/// COMPLETE_UI, whose HIDE_MC pays the bonus. Mission 12 ends in a blast: its goal raises
/// explode_check.EXPLODE, and the mission finishes when explode_check clears it and raises COMPLETE_EP.
/// The last mission (30) also saves the story goal (COMPLETE_STORY) that TARGETS_ reads.
/// </summary>
public class MISSION_CONTROL : MonoBehaviour
{
    public static int COMPLETE_EP;
    public static int DESTROYED_CARS;
    public static int PHOTO_CEHCKPOINTS;

    public int BONUS_MONEY;
    public float BONUS_XP;
    int NEED_CARS;
    int NEED_PHOTO;
    int g;

    void OnEnable()
    {
        // Enabled when MISSION_MANAGER starts the mission. COMPLETE_EP is cleared on every start:
        // MISSION_CHECKPOINT only fires while it is 0. The car and photo counts are cleared by
        // MISSION_MANAGER when it picks missions 19 and 18.
        COMPLETE_EP = 0;
        g = 0;
        // The counted goals are the cars to wreck and the photo points the mission holds.
        NEED_CARS = GetComponentsInChildren<CHANGE_CAR>(true).Length;
        NEED_PHOTO = 0;
        foreach (CHECKPOINT_ point in GetComponentsInChildren<CHECKPOINT_>(true))
        {
            if (!point.NOTCARRER) { NEED_PHOTO++; }
        }
    }

    void OnDisable()
    {
        // The mission's end (hidden when finished or cancelled) ends the race mission's RACE_NOW.
        RACING_COMTROL.RACE_NOW = false;
    }

    void Update()
    {
        if (NEED_CARS > 0 & DESTROYED_CARS >= NEED_CARS) { COMPLETE_EP = 1; }
        if (NEED_PHOTO > 0 & PHOTO_CEHCKPOINTS >= NEED_PHOTO) { COMPLETE_EP = 1; }

        // Mission 12's goal sets off explode_check's blast once (g = 2); the finish below waits
        // until explode_check has cleared EXPLODE.
        if (COMPLETE_EP == 1 & g == 0 & MISSION_MANAGER.CURRENT_ZADANIE == 12) { explode_check.EXPLODE = true; g = 2; }

        // g keeps the mission from being finished twice while MISSION_MANAGER waits for its
        // 100-frame tick to take COMPLETE.
        if (COMPLETE_EP == 1 & g != 1 & !explode_check.EXPLODE)
        {
            PlayerPrefs.SetInt("ZADANIE_" + MISSION_MANAGER.CURRENT_ZADANIE, 1);
            if (MISSION_MANAGER.CURRENT_ZADANIE == 30) { PlayerPrefs.SetInt("COMPLETE_STORY", 1); }
            PlayerPrefs.Save();
            MISSION_MANAGER.BONUS_MONEY = BONUS_MONEY;
            MISSION_MANAGER.BONUS_XP = BONUS_XP;
            MISSION_MANAGER.COMPLETE = true;
            g = 1;
        }
    }
}
