/*
 * Adjusts a wheel collider's vertical center for back or front wheels. CHANGE previews a slider
 * value live through the static CTO_UPGRADE heights, APPY saves those heights to PlayerPrefs, and
 * EXIT restores the saved values. Start applies the saved height, and PlayerPrefs returns 0 for a
 * missing key.
 */
using UnityEngine;
using UnityEngine.UI;

public class PODVES_CHANGE : MonoBehaviour
{
public bool BACK,FRONT;
public Slider BACK_SLIDER, FRONT_SLIDER;

/// <summary>
/// Zeroes both shared heights whatever BACK and FRONT are. Nothing is written to PlayerPrefs, so a
/// later APPY saves zeros and EXIT returns to the old saved values.
/// </summary>
public void RESET(){
CTO_UPGRADE.BACK_WHEELS_HEIGHT = 0;
CTO_UPGRADE.FRONT_WHEELS_HEIGHT = 0;

if(BACK){
gameObject.GetComponent<WheelCollider>().center = new Vector3 (0, 0f, 0);}

if(FRONT){
gameObject.GetComponent<WheelCollider>().center = new Vector3 (0, 0f, 0);}
}

/// <summary>
/// Discards unsaved slider changes by reloading both heights and the collider center from
/// PlayerPrefs.
/// </summary>
public void EXIT(){
CTO_UPGRADE.BACK_WHEELS_HEIGHT = PlayerPrefs.GetFloat("BACK_WHEELS");
CTO_UPGRADE.FRONT_WHEELS_HEIGHT = PlayerPrefs.GetFloat("FRONT_WHEELS");
if(BACK){
gameObject.GetComponent<WheelCollider>().center = new Vector3 (0, PlayerPrefs.GetFloat("BACK_WHEELS"), 0);}
if(FRONT){
gameObject.GetComponent<WheelCollider>().center = new Vector3 (0, PlayerPrefs.GetFloat("FRONT_WHEELS"), 0);}
}

/// <summary>
/// Saves first and then reads back, so the center matches what was stored.
/// </summary>
public void APPY(){
PlayerPrefs.SetFloat("BACK_WHEELS",CTO_UPGRADE.BACK_WHEELS_HEIGHT);
PlayerPrefs.SetFloat("FRONT_WHEELS",CTO_UPGRADE.FRONT_WHEELS_HEIGHT);
PlayerPrefs.Save();

if(BACK){
gameObject.GetComponent<WheelCollider>().center = new Vector3 (0, PlayerPrefs.GetFloat("BACK_WHEELS"), 0);}

if(FRONT){
gameObject.GetComponent<WheelCollider>().center = new Vector3 (0, PlayerPrefs.GetFloat("FRONT_WHEELS"), 0);}
}

/// <summary>
/// For example, a back slider at 0.2 moves the center to (0, 0.2, 0) immediately, without saving.
/// </summary>
public void CHANGE(){
if(BACK){
CTO_UPGRADE.BACK_WHEELS_HEIGHT = BACK_SLIDER.value;
gameObject.GetComponent<WheelCollider>().center = new Vector3 (0, CTO_UPGRADE.BACK_WHEELS_HEIGHT, 0);}

if(FRONT){
CTO_UPGRADE.FRONT_WHEELS_HEIGHT = FRONT_SLIDER.value;
gameObject.GetComponent<WheelCollider>().center = new Vector3 (0, CTO_UPGRADE.FRONT_WHEELS_HEIGHT, 0);}
}

void Start(){
if(BACK){
gameObject.GetComponent<WheelCollider>().center = new Vector3 (0, PlayerPrefs.GetFloat("BACK_WHEELS"), 0);}

if(FRONT){
gameObject.GetComponent<WheelCollider>().center = new Vector3 (0, PlayerPrefs.GetFloat("FRONT_WHEELS"), 0);}
}
}
