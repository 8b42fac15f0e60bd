/*
 * Drives one button on the parking level-select screen. When enabled, it reads this level's unlock
 * flag and medal from PlayerPrefs, picks the medal sprite and adds the medal's points to a season
 * total in PARKING_MANAGER. When clicked, LOAD_LEVEL copies the level's settings into
 * PARING_MANAGER statics and loads the PARKING scene. Keys are built by appending ID, so ID 7
 * reads "PARKING7" and "PARKING_MEDAL7".
 */
using UnityEngine;
using UnityEngine.UI;

public class PARKING_LEVELS : MonoBehaviour
{
    public int ID;
    public int NEED_ID;
    public UnityEngine.UI.Image MEDAL;
    public Sprite GOLD;
    public Sprite SILVER;
    public Sprite BRONZE;
    private int OPEN;
    private int MEDAL_;
    public bool NEED_TRAILER_;
    public int GOLD_TIME_;
    public int SILVER_TIME_;
    public int BRONZE_TIME_;
    public string WEATHER_;
    public float TIME;
    public GameObject LOGO;
    public GameObject LOADING;

    public void LOAD_LEVEL()
    {
        PARING_MANAGER.SKY_TIME = TIME;
        PARING_MANAGER.SKY_WEATHER = WEATHER_;
        PARING_MANAGER.NEED_TRAILER = NEED_TRAILER_;
        // Each medal limit is stored 5 above the inspector value, so a GOLD_TIME_ of 60 becomes
        // 65.
        PARING_MANAGER.GOLD_TIME = GOLD_TIME_ + 5;
        PARING_MANAGER.SILVER_TIME = SILVER_TIME_ + 5;
        PARING_MANAGER.BRONZE_TIME = BRONZE_TIME_ + 5;
        // With NEED_ID set, the manager's ID holds NEED_ID and ID_2 holds this level's own ID.
        // With NEED_ID 0, ID is written and ID_2 is cleared, so an earlier level's ID_2 does not
        // replace it.
        if (NEED_ID == 0)
        {
            PARING_MANAGER.ID = ID;
            PARING_MANAGER.ID_2 = 0;
        }
        else
        {
            PARING_MANAGER.ID = NEED_ID;
            PARING_MANAGER.ID_2 = ID;
        }
        LOGO.SetActive(false);
        LOADING.SetActive(true);
        // The flag is set only while it is still 0; a stored nonzero value is left as it is.
        if (PlayerPrefs.GetInt("RATE_AFTER_GAME") == 0)
        {
            PlayerPrefs.SetInt("RATE_AFTER_GAME", 1);
        }
        Application.LoadLevel("PARKING");
    }

    private void OnEnable()
    {
        // A missing key reads as 0, which leaves the button disabled and adds no points.
        OPEN = PlayerPrefs.GetInt("PARKING" + ID);
        MEDAL_ = PlayerPrefs.GetInt("PARKING_MEDAL" + ID);
        // Medals 1, 2 and 3 give 10, 8 and 5 points. The season follows ID: below 21 is season 1,
        // 21 to 41 is season 2 and above 41 is season 3, so a silver on ID 30 adds 8 to
        // SCORES_SEASON_2. Totals only grow here, so PARKING_MANAGER clears them before showing a
        // season.
        if (MEDAL_ == 1)
        {
            MEDAL.sprite = GOLD;
            if (ID < 21)
            {
                PARKING_MANAGER.SCORES_SEASON_1 += 10;
            }
            if (ID > 20 & ID < 42)
            {
                PARKING_MANAGER.SCORES_SEASON_2 += 10;
            }
            if (ID > 41)
            {
                PARKING_MANAGER.SCORES_SEASON_3 += 10;
            }
        }
        if (MEDAL_ == 2)
        {
            MEDAL.sprite = SILVER;
            if (ID < 21)
            {
                PARKING_MANAGER.SCORES_SEASON_1 += 8;
            }
            if (ID > 20 & ID < 42)
            {
                PARKING_MANAGER.SCORES_SEASON_2 += 8;
            }
            if (ID > 41)
            {
                PARKING_MANAGER.SCORES_SEASON_3 += 8;
            }
        }
        if (MEDAL_ == 3)
        {
            MEDAL.sprite = BRONZE;
            if (ID < 21)
            {
                PARKING_MANAGER.SCORES_SEASON_1 += 5;
            }
            if (ID > 20 & ID < 42)
            {
                PARKING_MANAGER.SCORES_SEASON_2 += 5;
            }
            if (ID > 41)
            {
                PARKING_MANAGER.SCORES_SEASON_3 += 5;
            }
        }
        if (OPEN == 0)
        {
            gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
        }
        else
        {
            gameObject.GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
        // Values 0 to 3 show the medal image in near-opaque white, while 4 and above dim it to
        // translucent black.
        if (MEDAL_ < 4)
        {
            MEDAL.color = new Color(1f, 1f, 1f, 0.9f);
        }
        else
        {
            MEDAL.color = new Color(0f, 0f, 0f, 0.6f);
        }
    }
}
