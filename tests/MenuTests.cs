/*
 * Xunit tests of the main menu and of starting a new career, built on the GameTest helpers (Make,
 * Frames, MainCamera) and on PlayerPrefs as the saved state. BuildMenu puts together a camera, a
 * MENU_MANAGER that holds an inactive OPTIONS_MANAGER, and a CARRER_MANAGER, whose buttons and
 * money text the tests read. After advancing frames, each test checks visible UI, scene names and
 * stored prefs. A scene that loads comes up empty, so the first test rebuilds each scene's objects
 * from a sceneLoaded handler.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Returns the CARRER_MANAGER because the assertions read its continue buttons and money label.
    /// </summary>
    static CARRER_MANAGER BuildMenu()
    {
        MainCamera();
        Make<MENU_MANAGER>(m => m.OPTIONS = Make<OPTIONS_MANAGER>(active: false));
        return Make<CARRER_MANAGER>();
    }

    [Fact]
    public void J1_Start_ContinueOfferedOnlyAfterACareerWasStarted_AndLoadsCareer()
    {
        // Attached before CONTINUE and LoadScene(0) so that both scene switches find a GAME or a
        // fresh menu to assert on.
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "CARRER") { MainCamera(); Make<GAME>(); }
            if (scene.name == "MENU") BuildMenu();
        };
        var menu = BuildMenu();
        Frames(1);
        Assert.False(menu.CONTINUE_BUTTON.activeSelf);
        Assert.True(menu.CONTINUE_BUTTON2.activeSelf);
        // The defaults are read back after one frame, so building the menu is expected to write
        // them.
        Assert.Equal("2500 Rub", menu.PLAYER_MONEY.text);                 // a fresh install's defaults
        Assert.Equal((1, 4, 0.1f), (PlayerPrefs.GetInt("RACING0"), PlayerPrefs.GetInt("RALLY_MEDAL0"), PlayerPrefs.GetFloat("MASTER_VOLUME")));
        Assert.False(Application.isQuitting);

        PlayerPrefs.SetInt("CARRER", 1);             // as CREATE_PROFILE leaves it
        PlayerPrefs.SetInt("PLAYER_MONEY", -10000);
        // The MENU_MANAGER is looked up rather than kept, because BuildMenu returns only the
        // CARRER_MANAGER.
        Object.FindObjectOfType<MENU_MANAGER>().CONTINUE();
        Frames(2);
        Assert.Equal("CARRER", SceneManager.GetActiveScene().name);
        Assert.NotNull(Object.FindObjectOfType<GAME>());

        SceneManager.LoadScene(0);
        Frames(2);
        // The old reference belongs to the unloaded scene, so the rebuilt menu is fetched again.
        menu = Object.FindObjectOfType<CARRER_MANAGER>();
        Assert.Equal("MENU", SceneManager.GetActiveScene().name);
        Assert.True(menu.CONTINUE_BUTTON.activeSelf);
        Assert.Equal("-10000 Rub", menu.PLAYER_MONEY.text);
        // A negative balance such as -10000 is expected to be shown in pure red.
        Assert.Equal(new Color(1, 0, 0, 1), menu.PLAYER_MONEY.color);
        Assert.True(PlayerPrefs.GetInt("SCR_WIDTH") > 0);
    }

    [Fact]
    public void J2_NewCareer_LowBalanceArcade_CreatesProfile()
    {
        MainCamera();
        PlayerPrefs.SetInt("PLAYER_MONEY", 777);
        var profile = Make<CARRER_PROFILE>(active: false);
        profile.gameObject.SetActive(true);          // OnEnable wipes the old progress
        Frames(1);
        // The 777 set beforehand is replaced by the 2500 default, confirming the wipe.
        Assert.Equal(2500, PlayerPrefs.GetInt("PLAYER_MONEY"));

        profile.LOW_BALANS();
        profile.ARCADE();
        profile.FILED1.text = "A123BC";
        profile.END_NOMER();
        profile.CREATE_PROFILE();
        Frames(1);

        Assert.Equal(1, PlayerPrefs.GetInt("CARRER"));
        // The options chosen above are expected to raise the starting balance from 2500 to 10000.
        Assert.Equal(10000, PlayerPrefs.GetInt("PLAYER_MONEY"));
        Assert.Equal("A123BC", PlayerPrefs.GetString("NOMER"));
    }

    [Fact]
    public void NewCareer_AfterAFinishedStory_StoryStartsOverAtMission0()
    {
        MainCamera();
        // Indexes 0 to 30 give 31 flags, one per slot in the 31-entry mission array below.
        for (int i = 0; i <= 30; i++) PlayerPrefs.SetInt("ZADANIE_" + i, 1); // the whole story done
        Make<CARRER_PROFILE>(active: false).gameObject.SetActive(true);      // the new career's wipe
        Time.timeScale = 1.1f;                                                // the career's free-driving speed
        var missions = new GameObject[31];
        for (int i = 0; i < 31; i++) missions[i] = new GameObject("ZADANIE" + i);
        // Mission 0 starts hidden, so the check after 100 frames shows that the manager switched
        // it on again.
        missions[0].SetActive(false);
        var story = Make<MISSION_MANAGER>(m => { m.ZADANIE_OBJ = missions; m.podgotovka_UI.SetActive(false); });
        Frames(100);
        Assert.True(story.enabled);
        Assert.True(missions[0].activeSelf);
        Assert.Empty(Engine.Errors);
    }
}
