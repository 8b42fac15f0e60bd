using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The station player on RADIO_MANAGER. RADIO_ enables it and sets RADIO_.RADIO_STATION_SEL to 1
/// whenever a station is tuned (PLAY, NEXT, PREV); this then plays a song of station
/// RADIO_.RADIO_STATION (-1..4) on the object's AudioSource and writes the song's name in place of
/// the dots RADIO_ leaves in SONG_NAME. Station 5 is MusicPlayer's: RADIO_ turns this off there.
/// </summary>
public class music : MonoBehaviour {

	// One clip list per station, in RADIO_STATION order: -1 Electro, 0 Rock, 1 Rap, 2 Pop,
	// 3 Instr., 4 Misc.
	public Clips[] STATIONS;
	public Text SONG;

	void Update () {
		// The tune request is taken once; STOP_BUTTON_B clears it too when the radio is turned off.
		if (RADIO_.RADIO_STATION_SEL == 1) {
			RADIO_.RADIO_STATION_SEL = 0;
			// A freshly tuned station is heard somewhere in its playlist, as a live radio would be.
			PLAY_SONG (true);
		} else if (!GetComponent<AudioSource>().isPlaying) {
			// When a song ends the station goes on with its next one.
			PLAY_SONG (false);
		}
	}

	void PLAY_SONG (bool random) {
		if (RADIO_.RADIO_STATION < -1 | RADIO_.RADIO_STATION > 4) {
			return;
		}
		AudioSource source = GetComponent<AudioSource>();
		source.clip = STATIONS[RADIO_.RADIO_STATION + 1].GetClip(random);
		source.Play ();
		SONG.text = source.clip.name;
	}

	// Turned off for station 5 or with RADIO_MANAGER by STOP: the station's song stops with it,
	// so MusicPlayer gets the AudioSource to itself.
	void OnDisable () {
		GetComponent<AudioSource>().Stop ();
	}
}
