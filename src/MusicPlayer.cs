/*
 * Plays .mp3 files from a folder as radio station 5. Start loads each file into clips through a
 * coroutine, and Update, while that station is selected, moves to the next track whenever playback
 * stops or PLAY_PLEER is 1. Each new track resets an elapsed-time counter, which UPDATE_SONG_TIME
 * advances every frame to drive a progress bar and the mm:ss text, and shows the track's name as a
 * banner.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using UnityEngine.UI;

public class MusicPlayer : MonoBehaviour {
    public enum SeekDirection {
        Forward,
        Backward
    }

    public GameObject LEVEL_SONG;
    public GameObject LEVEL_SONG_BKG;
    int currentIndex;
    private FileInfo[] soundFiles;
    /// <summary>
    /// List.Contains compares strings case-sensitively, so a file ending in ".MP3" is not matched.
    /// </summary>
    private List<string> validExtensions = new List<string> { ".mp3" };
    /// <summary>
    /// 1 means no music was found; Update clears it once clips exist and otherwise shows the
    /// not-found text.
    /// </summary>
    public static int alert;
    public List<AudioClip> clips = new List<AudioClip>();
    private string absolutePath = "/mnt/sdcard/ZIL130_Music";
    int ALL;
    int CURRENT;
    public Text SONG_TIME_;
    public Text SONG_TIME_END;
    public GameObject RADIO;
    public GameObject SONGNAME_UI;
    public Text SONG_;

    bool SONG_TIME_SET;
    float song_time_all;
    float song_time_current;
    float song_time_current1;
    bool  song_time_type;
    int   song_minutes;
    int   song_cur_minute;
  /// <summary>
  /// Counts only while the AudioSource plays, at 0.94 of deltaTime. Tracks of a minute or more wrap
  /// the seconds counter into song_cur_minute while song_time_current1 keeps the total for the bar,
  /// e.g. 75 counted seconds give minute 1 and about 15 seconds, shown as "01:15".
  /// </summary>
  void UPDATE_SONG_TIME() {
    if (SONG_TIME_SET){
        if(!song_time_type) {
        if (this.gameObject.GetComponent<AudioSource>().isPlaying) {song_time_current+=Time.deltaTime * 0.94f;
            LEVEL_SONG.GetComponent<Image> ().fillAmount = song_time_current / song_time_all;}
        if(song_time_current<10) {SONG_TIME_.text="00:0"+(int)song_time_current;} else SONG_TIME_.text="00:"+(int)song_time_current;

        }
        else if(song_time_type) {
        if (this.gameObject.GetComponent<AudioSource>().isPlaying) {
        song_time_current+=Time.deltaTime * 0.94f;
        song_time_current1+=Time.deltaTime * 0.94f;
        LEVEL_SONG.GetComponent<Image> ().fillAmount = song_time_current1 / song_time_all;
             if(song_time_current>60) {song_cur_minute+=1;song_time_current=0;}
        }
        // The cap keeps the minute at one digit after its leading "0".
        if (song_cur_minute>9) {song_cur_minute=9;}
        if(song_cur_minute<1) {
        if(song_time_current<10) {SONG_TIME_.text="00:0"+(int)song_time_current;} else SONG_TIME_.text="00:"+(int)song_time_current;
        }
        else {
        if(song_time_current<10) {SONG_TIME_.text="0"+song_cur_minute+":0"+(int)song_time_current;} else SONG_TIME_.text="0"+song_cur_minute+":"+(int)song_time_current;
        }
        }
    }

  }
  public void ResetSongTime () {
      song_time_current=0;
      song_cur_minute=0;
      song_time_current1=0;
      LEVEL_SONG.GetComponent<Image> ().fillAmount = song_time_current / song_time_all;
    }
    /// <summary>
    /// The length is cut to whole seconds: 135.7 becomes 135, which gives 2 minutes and 15 seconds
    /// and the text "02:15", while 125 gives "02:05".
    /// </summary>
    void SONG_TIME_SETUP(float song_lenght) {
        song_time_current=0;
        song_time_current1=0;
        SONG_TIME_SET=true;
        song_time_all = (int)song_lenght;
        song_minutes = 0;
        song_cur_minute=0;

        if(song_time_all<60) {SONG_TIME_END.text="00:"+song_time_all;
        song_time_type=false;}
        else {
        song_minutes=(int)song_time_all/60;
        int song_int = (int)song_time_all-(song_minutes*60);
        song_time_type=true;
        if (song_minutes>0) {
        if(song_int>9) {SONG_TIME_END.text="0"+song_minutes+":"+song_int;}
        else SONG_TIME_END.text="0"+song_minutes+":0"+song_int;

        if (song_minutes>9) {song_minutes=9;}
        }
        }
    }
    void Start () {
        LEVEL_SONG.GetComponent<Image> ().fillAmount = 0;
        // In the editor a project folder is used; on a device the folder is created if missing so
        // that GetFiles below finds a directory.
        if (Application.isEditor) {
            absolutePath = "Assets/RADIO_MUSIC1";
        } else {
            if (!Directory.Exists (absolutePath)) {
                Directory.CreateDirectory(absolutePath);
            }
        }

        ReloadSounds();

        // The coroutines may not have added any clip yet, so this can be 0 even when files exist;
        // Update clears alert once ALL is above 0.
        if(clips.Count==0) {
            alert=1;
        }
    }
    void Update() {
        UPDATE_SONG_TIME();

        if (RADIO_.RADIO_STATION == 5) {
            if (ALL>0 & alert==1) {
                alert=0;
            }
            if(alert==1) {
                HENRE.GetComponent<Text>().text = "0/0";
                SONG.GetComponent<Text>().text = "Музыка в папке не найдена!";
                if (GAME.LANGUAGE != "RUSSIAN") {SONG.GetComponent<Text>().text = "Music in folder not found!";}
                RADIO_.PLAY_PLEER=0;
            }
            // With no clips there is nothing to seek, play or count.
            if (clips.Count == 0) return;
            // Seek runs before the first play, so with three clips the order is index 1, 2, 0.
            if(!this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
            Seek (MusicPlayer.SeekDirection.Forward);
            PlayCurrent();
           SONG.GetComponent<Text>().text = "" + this.gameObject.GetComponent<AudioSource>().clip.name;
            }
            ALL = clips.Count;
            CURRENT = currentIndex + 1;

            // PLAY_PLEER works as a one-shot request: it skips a track and is reset to 0.
            if(RADIO_.PLAY_PLEER == 1) {
                Seek (MusicPlayer.SeekDirection.Forward);
                PlayCurrent();
              SONG.GetComponent<Text>().text = "" + this.gameObject.GetComponent<AudioSource>().clip.name;
                RADIO_.PLAY_PLEER = 0;
                }
            HENRE.GetComponent<Text>().text = "" + CURRENT + " / " + ALL;
        }
    }
    public void NEXT () {
                if (clips.Count == 0) return;
                Seek (MusicPlayer.SeekDirection.Forward);
                PlayCurrent();
              SONG.GetComponent<Text>().text = "" + this.gameObject.GetComponent<AudioSource>().clip.name;
                }
    public void PREV () {
                if (clips.Count == 0) return;
                Seek (MusicPlayer.SeekDirection.Backward);
                PlayCurrent();
              SONG.GetComponent<Text>().text = "" + this.gameObject.GetComponent<AudioSource>().clip.name;
                }
    /// <summary>
    /// Forward wraps by modulo and backward wraps by hand: with 3 clips, forward from 2 gives 0 and
    /// backward from 0 gives 2.
    /// </summary>
    private void Seek (MusicPlayer.SeekDirection d) {
        if (d == SeekDirection.Forward) {
            currentIndex = (currentIndex + 1) % clips.Count;
        } else {
            currentIndex--;
            if (currentIndex < 0)
                currentIndex = clips.Count - 1;
        }
    }

    public AudioSource source;
    public Text HENRE;
    public Text SONG;
    /// <summary>
    /// Length and name are read from this object's AudioSource, so source is expected to be that
    /// same component.
    /// </summary>
    void PlayCurrent() {
        source.clip = clips[currentIndex];
        source.Play();
        SONG_TIME_SETUP(this.gameObject.GetComponent<AudioSource>().clip.length);
        if(!GAME.BLUR_UI && !RADIO.gameObject.activeInHierarchy) {SONGNAME_UI.SetActive(true);
        string song = this.gameObject.GetComponent<AudioSource>().clip.name;
        // Drops the last four characters, the ".mp3" that LoadFile leaves in the clip name.
        SONG_.text=""+song.Substring(0, song.Length - 4);
        }
    }

    /// <summary>
    /// Resets alert and empties clips, then starts one load per matching file; the clips arrive
    /// over later frames.
    /// </summary>
    void ReloadSounds() {
        alert=0;
        clips.Clear ();
        var info = new DirectoryInfo(absolutePath);
        soundFiles = info.GetFiles()
            .Where(f => IsValidFileType(f.Name)).ToArray();


        foreach (var file in soundFiles) {
            StartCoroutine (LoadFile (file.FullName));
        }
    }

    bool IsValidFileType(string fileName) {
        return validExtensions.Contains(Path.GetExtension(fileName));
    }

    /// <summary>
    /// Streams the file through a file URL and yields until the clip is ready, so clips are added
    /// as they become ready, an order that may differ from the folder listing.
    /// </summary>
    IEnumerator LoadFile (string path) {
        var www = new WWW ("file://" + path);
        AudioClip clip = www.GetAudioClip (true, true);
        while (!clip.isReadyToPlay){
            yield return www;
        }
        clip.name = Path.GetFileName (path);
        clips.Add (clip);
    }

}
