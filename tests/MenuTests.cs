using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void J2_NewCareer_LowBalanceArcade_CreatesProfile()
    {
        MainCamera();
        PlayerPrefs.SetInt("PLAYER_MONEY", 777);
        var profile = Make<CARRER_PROFILE>(active: false);
        profile.gameObject.SetActive(true);          // OnEnable wipes the old progress
        Frames(1);
        Assert.Equal(2500, PlayerPrefs.GetInt("PLAYER_MONEY"));

        profile.LOW_BALANS();
        profile.ARCADE();
        profile.FILED1.text = "A123BC";
        profile.END_NOMER();
        profile.CREATE_PROFILE();
        Frames(1);

        Assert.Equal(1, PlayerPrefs.GetInt("CARRER"));
        Assert.Equal(10000, PlayerPrefs.GetInt("PLAYER_MONEY"));
        Assert.Equal("A123BC", PlayerPrefs.GetString("NOMER"));
    }
}
