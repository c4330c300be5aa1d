/*
 * Follows the same flow as the wall bonus, but the shared static counter tallies pot chunks, with
 * twenty pots of four chunks each as the goal. Only the instance with NesneKimligi "YOK" resets
 * the counter and drives the label and the completion check. Each OnChunkDetach adds one chunk
 * three seconds after its sounds.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable] public class Bonus02 : MonoBehaviour {


 public  GUIText BilgiYazisi;
 public  GUITexture PauseButonu;
 public  GUITexture TebriklerDialog;
 public  GUITexture TebriklerOK;
 public bool TebrikIzni = true;
 public  string NesneKimligi = "YOK";
 public  AudioClip Kirilma1;
 public  AudioClip Kirilma2;
 public  AudioClip Kirilma3;
 public  AudioClip Kirilma4;
 public  AudioClip Kirilma5;
 public  AudioClip Kirilma6;
 public  AudioClip Kirilma7;
 public  AudioClip KepceSesi;
 public  GUITexture OyunBittiDLG;
 public  GUITexture OyunBittiExit;
 public  GUITexture Kontak;
 public static  float VazoParcasi;

public virtual void Start ()
{
if (NesneKimligi  ==  "YOK") {
VazoParcasi  =  0;
}
}

public void FixedUpdate ()
{

if (NesneKimligi  ==  "YOK") {

// The label shows the counter divided by four, so 37 chunks reads 9.25/20.
BilgiYazisi.text  =  "Destroyed Green Pot: " + (VazoParcasi/4) + "/20";

// Fires at 80 chunks, which is twenty full pots; TebrikIzni keeps the save and the dialog to a
// single time.
if (TebrikIzni &&  !(VazoParcasi  <=  79)) {
PlayerPrefs.SetInt("ExcavatorSimulatorScore",AnaMenu.Skor);
TebriklerDialog.enabled = true;
TebriklerOK.enabled = true;
PauseButonu.enabled = false;
TebrikIzni = false;
Time.timeScale  =  0;
}
}
}

public virtual IEnumerator OnChunkDetach ()
{
if (AnaMenu.SesVarmi  ==  1) {
// The index runs from 0 to 6, so one of the seven clips always plays.
var SIRALAMA  =  (int)Mathf.Round(UnityEngine.Random.Range(0,7));
switch (SIRALAMA) {

case 0:
audio.PlayOneShot(Kirilma1);
break;

case 1:
audio.PlayOneShot(Kirilma2);
break;

case 2:
audio.PlayOneShot(Kirilma3);
break;

case 3:
audio.PlayOneShot(Kirilma4);
break;

case 4:
audio.PlayOneShot(Kirilma5);
break;

case 5:
audio.PlayOneShot(Kirilma6);
break;

case 6:
audio.PlayOneShot(Kirilma7);
break;
}

audio.PlayOneShot(KepceSesi);
}

yield return new WaitForSeconds(3);
VazoParcasi += 1;
}

public virtual IEnumerator OnChunkDetach2 ()
{
audio.PlayOneShot(KepceSesi);
yield return new WaitForSeconds(2);
OyunBittiDLG.enabled = true;
OyunBittiExit.enabled = true;
Kontak.enabled = true;
}

}
