/*
 * Runs the season picker on the parking menu. CURRENT_SEASON cycles through 1, 2 and 3 via NEXT
 * and PREV, and OPEN_SEASON activates that season's panel, writes its score total and may swap it
 * for a locked panel. The static SCORES_SEASON_ totals are filled by PARKING_LEVELS.OnEnable and
 * are zeroed here before every season change, so a total holds only what was added after the
 * latest reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class PARKING_MANAGER : MonoBehaviour
{
    public AudioClip CLICK;
    public UnityEngine.UI.Text SCORES_SEASON1;
    public UnityEngine.UI.Text SCORES_SEASON2;
    public UnityEngine.UI.Text SCORES_SEASON3;
    private int CURRENT_SEASON;
    public GameObject SEASON1;
    public GameObject SEASON2;
    public GameObject SEASON3;
    public GameObject CLOSED_SEASON;
    public GameObject CLOSED_SEASON_ADD_2;
    public GameObject CLOSED_SEASON_ADD_3;
    public static int SCORES_SEASON_1;
    public static int SCORES_SEASON_2;
    public static int SCORES_SEASON_3;

    /// <summary>
    /// Totals are zeroed first so that re-enabled level buttons do not add their points on top of
    /// the previous count; season 3 wraps to 1.
    /// </summary>
    public void NEXT()
    {
        SCORES_SEASON_1 = 0;
        SCORES_SEASON_2 = 0;
        SCORES_SEASON_3 = 0;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CURRENT_SEASON = CURRENT_SEASON + 1;
        if (CURRENT_SEASON > 3)
        {
            CURRENT_SEASON = 1;
        }
        OPEN_SEASON();
    }

    /// <summary>
    /// Mirror of NEXT: season 1 wraps to 3.
    /// </summary>
    public void PREV()
    {
        SCORES_SEASON_1 = 0;
        SCORES_SEASON_2 = 0;
        SCORES_SEASON_3 = 0;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CURRENT_SEASON = CURRENT_SEASON - 1;
        if (CURRENT_SEASON < 1)
        {
            CURRENT_SEASON = 3;
        }
        OPEN_SEASON();
    }

    /// <summary>
    /// Each branch activates one season panel before reading its total. OnEnable of anything under
    /// that panel runs during SetActive(true), so points added then are already counted when the
    /// text is written. Only the Russian and English suffixes differ.
    /// </summary>
    private void OPEN_SEASON()
    {
        bool flag1 = true;
        if (CURRENT_SEASON == 1)
        {
            SEASON1.SetActive(true);
            SEASON2.SetActive(false);
            SEASON3.SetActive(false);
            CLOSED_SEASON.SetActive(false);
            CLOSED_SEASON_ADD_3.SetActive(false);
            CLOSED_SEASON_ADD_2.SetActive(false);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " очков";
            }
            else
            {
                SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " scores";
            }
        }
        if (CURRENT_SEASON == 2)
        {
            SEASON1.SetActive(false);
            SEASON2.SetActive(true);
            SEASON3.SetActive(false);
            CLOSED_SEASON.SetActive(false);
            CLOSED_SEASON_ADD_3.SetActive(false);
            CLOSED_SEASON_ADD_2.SetActive(false);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " очков";
            }
            else
            {
                SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " scores";
            }
        }
        if (CURRENT_SEASON == 3)
        {
            SEASON1.SetActive(false);
            SEASON2.SetActive(false);
            SEASON3.SetActive(true);
            CLOSED_SEASON.SetActive(false);
            CLOSED_SEASON_ADD_3.SetActive(false);
            CLOSED_SEASON_ADD_2.SetActive(false);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " очков";
            }
            else
            {
                SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " scores";
            }
        }
        // A stored PARKING_MEDAL20 above 3 hides season 2 behind CLOSED_SEASON with the season-2
        // notice, while a missing key reads 0 and leaves the season open. flag1 is always true, so
        // the comparison only tests that the panel is active, and activeInHierarchy also needs its
        // parents active.
        if (PlayerPrefs.GetInt("PARKING_MEDAL20") > 3 & SEASON2.activeInHierarchy == flag1)
        {
            SEASON2.SetActive(false);
            CLOSED_SEASON.SetActive(true);
            CLOSED_SEASON_ADD_2.SetActive(true);
            CLOSED_SEASON_ADD_3.SetActive(false);
        }
        // Same rule for season 3, keyed on level 41.
        if (PlayerPrefs.GetInt("PARKING_MEDAL41") > 3 & SEASON3.activeInHierarchy == flag1)
        {
            SEASON3.SetActive(false);
            CLOSED_SEASON.SetActive(true);
            CLOSED_SEASON_ADD_3.SetActive(true);
            CLOSED_SEASON_ADD_2.SetActive(false);
        }
    }

    /// <summary>
    /// Clears the totals and hides every panel before opening season 1, so the first display starts
    /// from zero just as NEXT and PREV do.
    /// </summary>
    private void Start()
    {
        SCORES_SEASON_1 = 0;
        SCORES_SEASON_2 = 0;
        SCORES_SEASON_3 = 0;
        SEASON1.SetActive(false);
        SEASON2.SetActive(false);
        SEASON3.SetActive(false);
        CLOSED_SEASON.SetActive(false);
        CLOSED_SEASON_ADD_3.SetActive(false);
        CLOSED_SEASON_ADD_2.SetActive(false);
        CURRENT_SEASON = 1;
        OPEN_SEASON();
    }
}
