/*
 * Tests the cab radio, the horn shop and the cab fan by building their components by hand and
 * calling their public button methods. Radio() wires RADIO_ to a RADIO_MANAGER object that holds
 * both the station player music and the file player MusicPlayer. The two share one AudioSource and
 * the same song and genre texts, and station changes switch between them. MusicPlayer's private
 * folder path is rewritten by reflection to a folder of the same name under
 * persistentDataPath/sdcard, so tests can create, fill or leave out that folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class RadioTests : GameTest
{
    // MusicPlayer's folder on the device; the tests put a folder of the same name under their data root.
    static readonly FieldInfo MusicPath = typeof(MusicPlayer).GetField("absolutePath", BindingFlags.NonPublic | BindingFlags.Instance);
    /// <summary>
    /// Set by Radio() to the redirected folder, which tests create and fill as they need.
    /// </summary>
    string musicFolder;
    /// <summary>
    /// Six stations: index 0 holds station -1, up to index 5 for station 4, each with two clips.
    /// </summary>
    Clips[] stations;

    /// <summary>
    /// 30 s long, so Station_GoesOnToItsNextSongWhenOneEnds can run a song out.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name, length = 30f };

    /// <summary>The radio panel and RADIO_MANAGER (AudioSource, music, MusicPlayer) joined as in the cab.</summary>
    RADIO_ Radio()
    {
        // Clip names carry the station number, e.g. st-1a and st-1b for station -1.
        stations = Enumerable.Range(-1, 6).Select(s => new Clips { clips = new[] { Clip("st" + s + "a"), Clip("st" + s + "b") } }).ToArray();
        return Make<RADIO_>(r =>
        {
            r.RADIO_MANAGER = Engine.Build("RADIO_MANAGER", new[] { typeof(AudioSource), typeof(music), typeof(MusicPlayer) }, go =>
            {
                var m = go.GetComponent<music>();
                m.STATIONS = stations;
                m.SONG = r.SONG_NAME.GetComponent<Text>();
                var mp = go.GetComponent<MusicPlayer>();
                mp.enabled = false;                     // RADIO_ turns it on for station 5
                mp.source = go.GetComponent<AudioSource>();
                mp.SONG = r.SONG_NAME.GetComponent<Text>();
                mp.HENRE = r.SONG_HENRE.GetComponent<Text>();
                mp.RADIO = r.RADIO_OBJ;
                // Keeps only the last part of MusicPlayer's own path and puts it under the test
                // data root, so the folder name shown in the shop text is unchanged.
                musicFolder = Path.Combine(Application.persistentDataPath, "sdcard", Path.GetFileName((string)MusicPath.GetValue(mp)));
                MusicPath.SetValue(mp, musicFolder);
            }, active: false);
        });
    }

    [Fact]
    public void J34_Radio_PlaysStationsThenOwnMp3s()
    {
        MainCamera();
        GAME.LANGUAGE = "ENGLISH";
        PlayerPrefs.SetInt("UPG_ITEM10", 1);            // the tape-recorder add-on is owned
        var radio = Radio();
        Directory.CreateDirectory(musicFolder);
        // Three bytes are enough for the file to be listed and named.
        File.WriteAllBytes(Path.Combine(musicFolder, "Road Song.mp3"), new byte[] { 1, 2, 3 });
        File.WriteAllText(Path.Combine(musicFolder, "notes.txt"), "not music");
        var src = radio.RADIO_MANAGER.GetComponent<AudioSource>();
        var song = radio.SONG_NAME.GetComponent<Text>();

        // Opening and playing starts station -1, with NOISE played as well.
        radio.OPEN_RADIO();
        radio.PLAY_BUTTON();
        Frames(1);
        Assert.Contains(radio.NOISE, AudioSource.Played);
        Assert.True(src.isPlaying);
        Assert.Contains(src.clip, stations[0].clips);   // station -1, Electro
        Assert.Equal(src.clip.name, song.text);
        Assert.Equal("98.5 FM", radio.SONG_FM.GetComponent<Text>().text);

        radio.NEXT_BUTTON();
        Frames(1);
        Assert.Contains(src.clip, stations[1].clips);   // station 0, Rock
        Assert.Equal(AudioSource.Played.Last(), src.clip);
        Assert.Equal(src.clip.name, song.text);
        Assert.Equal("Genre: Rock", radio.SONG_HENRE.GetComponent<Text>().text);

        // Five more steps from station 0 reach 5, the MP3 station, which is open because
        // UPG_ITEM10 is set.
        for (int i = 0; i < 5; i++) { radio.NEXT_BUTTON(); Frames(1); }
        Assert.Equal(5, RADIO_.RADIO_STATION);
        Assert.Equal("MP3 Player", radio.SONG_FM.GetComponent<Text>().text);
        Assert.True(src.isPlaying);
        Assert.Equal("Road Song.mp3", src.clip.name);
        Assert.Equal("Road Song.mp3", song.text);
        Assert.Equal("1 / 1", radio.SONG_HENRE.GetComponent<Text>().text);   // the .txt is not taken

        // Stopping deactivates RADIO_MANAGER and resets the song text to dots.
        radio.STOP_BUTTON_B();
        Frames(1);
        Assert.False(src.isPlaying);
        Assert.False(radio.RADIO_MANAGER.activeSelf);
        Assert.Equal("..........", song.text);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void Mp3Station_OnlyAfterBuyingTheAddOn_WhoseTextNamesMusicPlayersFolder()
    {
        GAME.LANGUAGE = "ENGLISH";
        GAME.PLAYER_MONEY = 20000;
        MainCamera().gameObject.AddComponent<BlurOptimized>();
        var radio = Radio();
        radio.OPEN_RADIO();
        radio.PLAY_BUTTON();
        radio.PREV_BUTTON();
        Assert.Equal(4, RADIO_.RADIO_STATION);         // without the add-on -1 wraps back to 4
        radio.NEXT_BUTTON();
        Assert.Equal(-1, RADIO_.RADIO_STATION);        // and 4 forward to -1
        Assert.False(radio.RADIO_MANAGER.GetComponent<MusicPlayer>().enabled);

        // Item 15 of the upgrade shop is the add-on. Buying it sets UPG_ITEM10 and costs 15000,
        // taking 20000 down to 5000.
        var cto = Make<CTO_UPGRADE>();
        cto.SELECT(15);
        Assert.Contains(Path.GetFileName(musicFolder) + " folder", cto.DECR_TEXT.text);
        Assert.True(cto.BUY.interactable);
        cto.BUY_();
        cto.ACCEPT_BUY();
        Assert.Equal(1, PlayerPrefs.GetInt("UPG_ITEM10"));
        Assert.Equal(5000, GAME.PLAYER_MONEY);

        // After closing and reopening, PREV from -1 goes to 5. This turns MusicPlayer on and the
        // station player off.
        radio.CLOSE_RADIO();
        radio.OPEN_RADIO();
        radio.PREV_BUTTON();
        Assert.Equal(5, RADIO_.RADIO_STATION);
        Assert.True(radio.RADIO_MANAGER.GetComponent<MusicPlayer>().enabled);
        Assert.False(radio.RADIO_MANAGER.GetComponent<music>().enabled);
    }

    [Fact]
    public void Mp3Station_WithNoFolder_CreatesItAndSaysNoMusicFound()
    {
        MainCamera();
        GAME.LANGUAGE = "ENGLISH";
        PlayerPrefs.SetInt("UPG_ITEM10", 1);
        var radio = Radio();
        radio.OPEN_RADIO();
        radio.PLAY_BUTTON();
        Frames(1);
        // PREV to station 5 with no folder: MusicPlayer creates the folder, stops the station's
        // song and reports that no music was found.
        radio.PREV_BUTTON();
        Frames(2);
        Assert.True(Directory.Exists(musicFolder));
        Assert.False(radio.RADIO_MANAGER.GetComponent<AudioSource>().isPlaying);   // the station's song stopped
        Assert.Equal("Music in folder not found!", radio.SONG_NAME.GetComponent<Text>().text);
        Assert.Equal("0/0", radio.SONG_HENRE.GetComponent<Text>().text);
        var player = radio.RADIO_MANAGER.GetComponent<MusicPlayer>();
        player.NEXT();                                  // its own skip buttons, with no song to skip to
        player.PREV();
        Frames(2);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void Station_GoesOnToItsNextSongWhenOneEnds()
    {
        MainCamera();
        var radio = Radio();
        radio.OPEN_RADIO();
        radio.PLAY_BUTTON();
        Frames(1);
        var src = radio.RADIO_MANAGER.GetComponent<AudioSource>();
        var first = src.clip;
        // 31 one-second frames run past the 30 s clip, and the next clip of the same station plays
        // and is named.
        Frames(31, 1f);                                 // the 30 s song runs out
        Assert.True(src.isPlaying);
        Assert.NotEqual(first, src.clip);
        Assert.Contains(src.clip, stations[0].clips);
        Assert.Equal(src.clip.name, radio.SONG_NAME.GetComponent<Text>().text);
    }

    /// <summary>
    /// Builds a GUDOK object holding an AudioSource and the given HORNS list.
    /// </summary>
    GUDOK_ HornShop(params AudioClip[] horns) =>
        Engine.Build("GUDOK", new[] { typeof(AudioSource), typeof(GUDOK_) }, go => go.GetComponent<GUDOK_>().HORNS = horns).GetComponent<GUDOK_>();

    [Fact]
    public void J21_Horn_SelectPreviewBuy_SavesHornAndCharges()
    {
        MainCamera();
        GAME.LANGUAGE = "ENGLISH";
        GAME.PLAYER_MONEY = 8000;
        var horns = new[] { Clip("std"), Clip("h1"), Clip("h2") };
        var shop = HornShop(horns);
        // Selecting horn 2 through its HORN_ button sets the shop's choice that the preview plays.
        Make<HORN_>(h => h.ID_ = 2).SELECT_HORN();
        shop.PLAY_HORN();
        Assert.Equal(horns[2], AudioSource.Played.Last());
        shop.BUY_();
        Assert.Equal("Horn №2", shop.BUY_NAME.text);
        Assert.Equal("5000 Rub", shop.BUY_COST.text);
        // ACCEPT pays 5000 out of 8000, saves HORN = 2 and puts the horn on COLLIDERS_AUDIO.
        shop.ACCEPT();
        Assert.Equal(2, PlayerPrefs.GetInt("HORN"));
        Assert.Equal(3000, GAME.PLAYER_MONEY);
        Assert.Equal(horns[2], shop.COLLIDERS_AUDIO.clip);
        Assert.False(shop.BUY_UI.activeSelf);
    }

    [Fact]
    public void Horn_BuyNeedsAPreviewAnd5000()
    {
        MainCamera();
        GAME.PLAYER_MONEY = 4999;
        var shop = HornShop(Clip("std"), Clip("h1"));
        // CHECK_BUYUI sets the BUY button each frame from the player's money.
        var check = Make<CHECK_BUYUI>(c => { c.BUY = shop.BUY; c.IS_ITEMS = true; });
        // The static choice is set directly, without a preview.
        GUDOK_.ID = 1;
        shop.ACCEPT();                                  // no preview yet: nothing bought
        Assert.Equal(0, PlayerPrefs.GetInt("HORN"));
        Assert.Equal(4999, GAME.PLAYER_MONEY);

        shop.PLAY_HORN();
        Frames(1);
        Assert.False(shop.BUY.interactable);            // short of 5000
        // Exactly 5000 is enough, and the button turns on one frame later.
        GAME.PLAYER_MONEY = 5000;
        Frames(1);
        Assert.True(shop.BUY.interactable);
    }

    [Fact]
    public void CabFan_SpinsOnlyWhileSwitchedOn()
    {
        MainCamera();
        var motor = Make<rotate>();
        var fan = Make<INTERIER_CONTROL>(f => { f.IS_FAN = true; f.motor = motor.gameObject; f.transform.position = new Vector3(0.3f, 0, 1); });
        fan.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);   // in the cab, ahead and right of the eye
        // Tap releases the left button at (x, 360) for one 0.1 s frame, then clears it.
        void Tap(float x) { Input.mousePosition = new Vector3(x, 360, 0); Input.MouseUp.Add(0); Frames(1, 0.1f); Input.MouseUp.Clear(); }
        Frames(3);
        Assert.False(motor.enabled);
        var still = motor.transform.localRotation;
        Frames(3);
        Assert.Equal(still, motor.transform.localRotation);

        // x = 640 misses the fan's small collider; x = 880 hits it at 0.3 right and 1 ahead.
        Tap(640);                                       // beside the fan: nothing
        Assert.False(motor.enabled);
        Tap(880);                                       // on the fan
        Assert.True(motor.enabled);
        Assert.Equal(0.04f, fan.button.transform.localPosition.z, 3);
        float from = motor.transform.localEulerAngles.z;
        // One 0.1 s frame at 720 deg/s turns 72 degrees, wrapped at 360.
        Frames(1, 0.1f);
        Assert.Equal((from + 72f) % 360f, motor.transform.localEulerAngles.z, 1);   // 720 deg/s
    }
}
