/*
 * Drives an in-car radio panel: opening and closing it, starting and stopping playback, stepping
 * through stations and refreshing the station readout. The current station is the static
 * RADIO_STATION. Values -1 to 4 are radio stations. Value 5 hands playback from the music
 * component on RADIO_MANAGER to its MusicPlayer component. Playback counts as on while
 * RADIO_MANAGER is active: PLAY_BUTTON activates it, the stop methods deactivate it, and
 * NEXT_BUTTON and PREV_BUTTON act only while it is active. Every station change ends in
 * UPDATE_INFO.
 */
using UnityEngine;
using UnityEngine.UI;

public class RADIO_ : MonoBehaviour {

	/// <summary>
	/// Current station index: -1 after Awake and after each start from PLAY_BUTTON, then cycling
	/// through -1..4, or -1..5 when MP3_FUNCTION is 1.
	/// </summary>
	public static int RADIO_STATION;	
	/// <summary>
	/// 0 while stopped; set to 1 by PLAY_BUTTON, NEXT_BUTTON and PREV_BUTTON.
	/// </summary>
	public static int RADIO_STATION_SEL;
	/// <summary>
	/// Set to 1 on each entry to station 5; only Awake sets it back to 0.
	/// </summary>
	public static int PLAY_PLEER;	
	/// <summary>
	/// Re-read from the stored upgrade flag on every OPEN_RADIO, and only the value 1 adds station
	/// 5 to the cycle; Awake does not reset it, so it keeps the last value read.
	/// </summary>
	public static int MP3_FUNCTION;
		
	public Material RADIO__;
	public Texture RADIO_oFF;
	public Texture RADIO_on;
	
	public GameObject LEVEL_SONG;
	public GameObject LEVEL_SONG_BKG;
	public GameObject PLAYER_WINDOW;
	
	public Sprite ROCK_IMG;
	public Sprite MY_IMG;
	public Sprite RAP_IMG;
	public Sprite POP_IMG;
	public Sprite SHANSON_IMG;
	public Sprite ELECTRO_IMG;
	public Sprite RUSSIA_IMG;
	public Sprite CLEAR_IMG;
	
	public GameObject RADIO_MANAGER;
	public GameObject SONG_NAME;
	public GameObject SONG_HENRE;
	public GameObject SONG_FM;
	public GameObject SONG_IMAGE;
	public GameObject RADIO_OBJ;
	public GameObject RADIO_BUTTON;
	public GameObject RACIA_BUTTON;
	
	public AudioClip CLICK;
	public AudioClip NOISE;
	public GameObject PLAY_BUTTON_OBJ;
	public GameObject STOP_BUTTON_OBJ;	
	public GameObject NEXT_BUTTON_OBJ;	
	public GameObject PREV_BUTTON_OBJ;	
	
	/// <summary>
	/// Static fields outlive this object, so Awake puts them and the UI back into the stopped
	/// state: panel hidden, placeholder readout, off texture on the radio material.
	/// </summary>
	void Awake (){
	
		RADIO_STATION = -1;
		RADIO_STATION_SEL = 0;
		PLAY_PLEER = 0;
		
		RADIO_OBJ.SetActive (false);
		STOP_BUTTON_OBJ.SetActive (false);
		SONG_NAME.GetComponent <Text>().text ="..........";
		SONG_FM.GetComponent <Text>().text ="000.0 FM";
		SONG_HENRE.GetComponent <Text>().text =string.Empty;
		SONG_IMAGE.GetComponent <Image>().sprite = CLEAR_IMG;
		PLAYER_WINDOW.SetActive(false);
		RADIO__.mainTexture =RADIO_oFF;	
		LEVEL_SONG.SetActive(false);
		LEVEL_SONG_BKG.SetActive(false);
	}
	
	/// <summary>
	/// Reading the flag on every open means a change to the stored value takes effect the next time
	/// the panel opens.
	/// </summary>
	public void OPEN_RADIO (){
	
		// Station 5 (MusicPlayer) is offered only with the tape-recorder add-on bought in CTO_UPGRADE.
		MP3_FUNCTION = PlayerPrefs.GetInt("UPG_ITEM10");
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		RADIO_OBJ.SetActive (true);
		RADIO_BUTTON.SetActive (false);
		RACIA_BUTTON.SetActive (false);
	}
	
	public void CLOSE_RADIO (){
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		RADIO_OBJ.SetActive (false);
		RADIO_BUTTON.SetActive (true);
		// The second button comes back only when the stored FIRST_GRUZ value is 1.
		if(PlayerPrefs.GetInt("FIRST_GRUZ")==1){RACIA_BUTTON.SetActive (true);}
	}
	
	/// <summary>
	/// When RADIO_MANAGER is already active, the call only switches the texture on and, on station
	/// 5, shows the level bars.
	/// </summary>
	public void PLAY_BUTTON (){
	if (RADIO_STATION ==5) {
			LEVEL_SONG.SetActive(true);
			LEVEL_SONG_BKG.SetActive(true);
		}	
		
		RADIO__.mainTexture =RADIO_on;		
		
		if(RADIO_MANAGER.activeInHierarchy ==false){
			RADIO_MANAGER.GetComponent<music>().enabled = true;
			RADIO_STATION_SEL = 1;
			// Every start begins at station -1, whatever was tuned before the stop, so UPDATE_INFO
			// shows 98.5 FM Electro and hides the level bars shown above.
			RADIO_STATION = -1;
			AudioSource.PlayClipAtPoint(NOISE, Camera.main.transform.position);
			RADIO_MANAGER.SetActive (true);
			PLAY_BUTTON_OBJ.SetActive (false);
			STOP_BUTTON_OBJ.SetActive (true);
			UPDATE_INFO();
		}
		
	}
	
	/// <summary>
	/// Full stop from any station. RADIO_STATION is left unchanged, because PLAY_BUTTON resets it
	/// anyway.
	/// </summary>
	public void STOP_BUTTON_B (){
		LEVEL_SONG.SetActive(false);
		LEVEL_SONG_BKG.SetActive(false);
		RADIO_STATION_SEL = 0;
		
		RADIO__.mainTexture =RADIO_oFF;	
		
		// In this class MusicPlayer is enabled only for station 5, so only that station needs it
		// switched off.
		if (RADIO_STATION ==5) {			
			PLAYER_WINDOW.SetActive(false);
			RADIO_MANAGER.gameObject.GetComponent<MusicPlayer>().enabled = false;
		}
		
		SONG_NAME.GetComponent <Text>().text ="..........";
		SONG_FM.GetComponent <Text>().text ="000.0 FM";
		SONG_HENRE.GetComponent <Text>().text =string.Empty;
		SONG_IMAGE.GetComponent <Image>().sprite = CLEAR_IMG;
		
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		RADIO_MANAGER.SetActive (false);
		PLAY_BUTTON_OBJ.SetActive (true);
		STOP_BUTTON_OBJ.SetActive (false);
	}
	
	/// <summary>
	/// Same steps as STOP_BUTTON_B, but only while station 5 is tuned; on any other station the
	/// call does nothing.
	/// </summary>
	public void STOP_BUTTON (){	
		if (RADIO_STATION ==5) {
			LEVEL_SONG.SetActive(false);
			LEVEL_SONG_BKG.SetActive(false);
			RADIO_STATION_SEL = 0;
			
			RADIO__.mainTexture =RADIO_oFF;	
			
			PLAYER_WINDOW.SetActive(false);
			RADIO_MANAGER.gameObject.GetComponent<MusicPlayer>().enabled = false;
			
			SONG_NAME.GetComponent <Text>().text ="..........";
			SONG_FM.GetComponent <Text>().text ="000.0 FM";
			SONG_HENRE.GetComponent <Text>().text =string.Empty;
			SONG_IMAGE.GetComponent <Image>().sprite = CLEAR_IMG;
			
			AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
			RADIO_MANAGER.SetActive (false);
			PLAY_BUTTON_OBJ.SetActive (true);
			STOP_BUTTON_OBJ.SetActive (false);
		}
	}
	
	/// <summary>
	/// Example without the upgrade: from 4 the index becomes 5, which is over the bound of 4, so it
	/// wraps to -1. With MP3_FUNCTION 1 it stays at 5: the player window opens and the music
	/// component is disabled so that MusicPlayer takes over.
	/// </summary>
	public void NEXT_BUTTON (){
	

		SONG_NAME.GetComponent <Text>().text ="..........";
		if(RADIO_MANAGER.activeInHierarchy & RADIO_MANAGER.GetComponent<music>().name !=string.Empty ){
			RADIO_MANAGER.GetComponent<music>().enabled = true;
			AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
			RADIO_STATION_SEL = 1;
			// Leaving station 5 disables MusicPlayer before the index moves; UPDATE_INFO enables
			// it again only when 5 is reached.
			if (RADIO_STATION ==5) {RADIO_MANAGER.gameObject.GetComponent<MusicPlayer>().enabled = false;}
			RADIO_STATION = RADIO_STATION+1;
			PLAYER_WINDOW.SetActive(false);
			if (MP3_FUNCTION ==1) {
				if(RADIO_STATION >5){RADIO_STATION =-1;}
			} else {
				if(RADIO_STATION >4){RADIO_STATION =-1;}
			}
			
			if (RADIO_STATION ==5) {
				PLAY_PLEER = 1;
				PLAYER_WINDOW.SetActive(true);
				RADIO_MANAGER.GetComponent<music>().enabled = false;
			}
			
			UPDATE_INFO();
		}
	}
	
	/// <summary>
	/// Mirror of NEXT_BUTTON: from -1 the index drops to -2 and wraps to the top station, which is
	/// 5 with the upgrade and 4 without it.
	/// </summary>
	public void PREV_BUTTON (){
	
		
		SONG_NAME.GetComponent <Text>().text ="..........";
		if(RADIO_MANAGER.activeInHierarchy & RADIO_MANAGER.GetComponent<music>().name !=string.Empty ){
			RADIO_MANAGER.GetComponent<music>().enabled = true;
			AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
			RADIO_STATION_SEL = 1;
			if (RADIO_STATION ==5) {RADIO_MANAGER.gameObject.GetComponent<MusicPlayer>().enabled = false;}
			RADIO_STATION = RADIO_STATION-1;
			PLAYER_WINDOW.SetActive(false);
			if (MP3_FUNCTION ==1) {
				if(RADIO_STATION <-1){RADIO_STATION =5;}
			} else {
				if(RADIO_STATION <-1){RADIO_STATION =4;}
			}
			
			if (RADIO_STATION ==5) {
				PLAY_PLEER = 1;
				PLAYER_WINDOW.SetActive(true);
				RADIO_MANAGER.GetComponent<music>().enabled = false;
			}
			UPDATE_INFO();
		}

	}
	
	/// <summary>
	/// One separate block per index, so an index outside -1..5 changes nothing. Labels are Russian
	/// only when GAME.LANGUAGE equals "RUSSIAN". Example: index 2 gives 105.2 FM, genre Pop and
	/// POP_IMG.
	/// </summary>
	public void UPDATE_INFO(){
	
		if (RADIO_STATION ==-1) {
			LEVEL_SONG.SetActive(false);
			LEVEL_SONG_BKG.SetActive(false);
			SONG_FM.GetComponent <Text>().text ="98.5 FM";
			if (GAME.LANGUAGE =="RUSSIAN") {
			SONG_HENRE.GetComponent <Text>().text ="Жанр: Электро";
			} else {
			SONG_HENRE.GetComponent <Text>().text ="Genre: Electro";
			}
			SONG_IMAGE.GetComponent <Image>().sprite = ELECTRO_IMG;
		}
		
		if (RADIO_STATION ==0) {
			LEVEL_SONG.SetActive(false);
			LEVEL_SONG_BKG.SetActive(false);
			SONG_FM.GetComponent <Text>().text ="101.5 FM";
			if (GAME.LANGUAGE =="RUSSIAN") {
			SONG_HENRE.GetComponent <Text>().text ="Жанр: Рок";
			} else {
			SONG_HENRE.GetComponent <Text>().text ="Genre: Rock";
			}
			SONG_IMAGE.GetComponent <Image>().sprite = ROCK_IMG;
		}
		if (RADIO_STATION ==1) {
			LEVEL_SONG.SetActive(false);
			LEVEL_SONG_BKG.SetActive(false);
			SONG_FM.GetComponent <Text>().text ="104.0 FM";
			if (GAME.LANGUAGE =="RUSSIAN") {
			SONG_HENRE.GetComponent <Text>().text ="Жанр: Рэп";
			} else {
			SONG_HENRE.GetComponent <Text>().text ="Genre: Rap";
			}
			SONG_IMAGE.GetComponent <Image>().sprite = RAP_IMG;
		}
		
		if (RADIO_STATION ==2) {
			LEVEL_SONG.SetActive(false);
			LEVEL_SONG_BKG.SetActive(false);
			SONG_FM.GetComponent <Text>().text ="105.2 FM";
			if (GAME.LANGUAGE =="RUSSIAN") {
			SONG_HENRE.GetComponent <Text>().text ="Жанр: Поп";
			} else {
			SONG_HENRE.GetComponent <Text>().text ="Genre: Pop";
			}
			SONG_IMAGE.GetComponent <Image>().sprite = POP_IMG;
		}
		
		if (RADIO_STATION ==3) {
			LEVEL_SONG.SetActive(false);
			LEVEL_SONG_BKG.SetActive(false);
			SONG_FM.GetComponent <Text>().text ="107.4 FM";
			if (GAME.LANGUAGE =="RUSSIAN") {
			SONG_HENRE.GetComponent <Text>().text ="Жанр: Инстр.";
			} else {
			SONG_HENRE.GetComponent <Text>().text ="Genre: Instr.";
			}
			SONG_IMAGE.GetComponent <Image>().sprite = SHANSON_IMG;
		}
		
		if (RADIO_STATION ==4) {
			LEVEL_SONG.SetActive(false);
			LEVEL_SONG_BKG.SetActive(false);
			SONG_FM.GetComponent <Text>().text ="108.2 FM";
			if (GAME.LANGUAGE =="RUSSIAN") {
			SONG_HENRE.GetComponent <Text>().text ="Жанр: Разное";
			} else {
			SONG_HENRE.GetComponent <Text>().text ="Genre: Misc";
			}
			SONG_IMAGE.GetComponent <Image>().sprite = RUSSIA_IMG;
		}
		
		// Station 5 shows the level bars and enables MusicPlayer; when MusicPlayer.alert is 1, the
		// song name says that no music was found.
		if (RADIO_STATION ==5) {
			LEVEL_SONG.SetActive(true);
			LEVEL_SONG_BKG.SetActive(true);
			if (MusicPlayer.alert==1) {
			SONG_HENRE.GetComponent <Text>().text ="0/0";
				if (GAME.LANGUAGE =="RUSSIAN") {
				SONG_NAME.GetComponent <Text>().text ="Музыка в папке не найдена!";
				} else {
				SONG_NAME.GetComponent <Text>().text ="Music in folder not found!";
				}
			}
			RADIO_MANAGER.gameObject.GetComponent<MusicPlayer>().enabled = true;
			if (GAME.LANGUAGE =="RUSSIAN") {
			SONG_FM.GetComponent <Text>().text ="Магнитола";
			} else {
			SONG_FM.GetComponent <Text>().text ="MP3 Player";
			}
			SONG_HENRE.GetComponent <Text>().text =string.Empty;
			SONG_IMAGE.GetComponent <Image>().sprite = MY_IMG;
		}
	}
	
	public void PLAY_CLICK (){
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	}
	
}
