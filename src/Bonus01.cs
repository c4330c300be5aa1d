/*
 * Counts broken wall chunks in a shared static total and ends the level once all 205 are in. Only
 * the instance left with NesneKimligi "YOK" resets the total in Start, writes the progress text
 * and checks for completion each physics step. OnChunkDetach plays break sounds and adds one chunk
 * after a 3-second wait, while OnChunkDetach2 shows the game-over dialog.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable] public class Bonus01 : MonoBehaviour {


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
 public static  int ToplamDuvarParcasi;

public virtual void Start ()
{
if (NesneKimligi  ==  "YOK") {
ToplamDuvarParcasi  =  0;
}
}

public void FixedUpdate ()
{

if (NesneKimligi  ==  "YOK") {

BilgiYazisi.text  =  "Completed: " + ToplamDuvarParcasi + "/205";

// Greater than 204 means all 205 chunks are in. Clearing TebrikIzni makes the score save and the
// dialog happen once, and timeScale 0 pauses the game behind the dialog.
if (TebrikIzni && ToplamDuvarParcasi  >  204) {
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
// The int overload of Range excludes 7, so the index runs from 0 to 6 and every case picks one of
// the seven clips.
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
ToplamDuvarParcasi++;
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
