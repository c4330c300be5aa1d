/*
 * Runs the bulb-breaking level. Each chunk detach increases a shared static count and plays a
 * random breaking clip and then the bucket sound. The "YOK" controller instance shows "Completed:
 * n/6" and, at six, saves the score and opens the congratulations dialog once with time frozen. A
 * separate coroutine plays the bucket sound and shows the game-over dialog two seconds later.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Seviye5 : MonoBehaviour
{
  public GUIText BilgiYazisi;
  public GUITexture PauseButonu;
  public GUITexture TebriklerDialog;
  public GUITexture TebriklerOK;
  public bool TebrikIzni;
  public string NesneKimligi;
  public AudioClip Kirilma1;
  public AudioClip Kirilma2;
  public AudioClip Kirilma3;
  public AudioClip Kirilma4;
  public AudioClip Kirilma5;
  public AudioClip Kirilma6;
  public AudioClip Kirilma7;
  public AudioClip KepceSesi;
  [NonSerialized]
  public static int ToplamAmpul;
  public GUITexture OyunBittiDLG;
  public GUITexture OyunBittiExit;
  public GUITexture Kontak;

  public Seviye5()
  {
    this.TebrikIzni = true;
    this.NesneKimligi = "YOK";
  }

  static Seviye5()
  {
  }

  public virtual void Start()
  {
    // Only the controller instance resets the shared static count, which would otherwise carry
    // over from an earlier run of the level.
    if (!(this.NesneKimligi == "YOK"))
      return;
    Seviye5.ToplamAmpul = 0;
  }

  public virtual void FixedUpdate()
  {
    if (!(this.NesneKimligi == "YOK"))
      return;
    this.BilgiYazisi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Completed: ", (object) Seviye5.ToplamAmpul), "/6");
    // The dialog opens at 6 or more. TebrikIzni is then cleared, so it does not open again.
    if (!this.TebrikIzni || Seviye5.ToplamAmpul <= 5)
      return;
    PlayerPrefs.SetInt("ExcavatorSimulatorScore", AnaMenu.Skor);
    this.TebriklerDialog.enabled = true;
    this.TebriklerOK.enabled = true;
    this.PauseButonu.enabled = false;
    this.TebrikIzni = false;
    Time.timeScale = 0.0f;
  }

  public virtual void OnChunkDetach()
  {
    // The count goes up on every detach, including when sound is off, because the sound check
    // comes after it.
    ++Seviye5.ToplamAmpul;
    if (AnaMenu.SesVarmi != 1)
      return;
    // The index runs from 0 to 6 because the integer overload of Random.Range excludes its
    // maximum.
    int index = (int) Mathf.Round(UnityEngine.Random.Range(0, 7));
    switch (index)
    {
      case 0:
        this.audio.PlayOneShot(this.Kirilma1);
        break;
      case 1:
        this.audio.PlayOneShot(this.Kirilma2);
        break;
      case 2:
        this.audio.PlayOneShot(this.Kirilma3);
        break;
      case 3:
        this.audio.PlayOneShot(this.Kirilma4);
        break;
      case 4:
        this.audio.PlayOneShot(this.Kirilma5);
        break;
      case 5:
        this.audio.PlayOneShot(this.Kirilma6);
        break;
      case 6:
        this.audio.PlayOneShot(this.Kirilma7);
        break;
    }
    this.audio.PlayOneShot(this.KepceSesi);
  }

  public virtual IEnumerator OnChunkDetach2()
  {
    // The bucket sound plays at once, before the wait, so it is heard before the game-over dialog
    // appears.
    this.audio.PlayOneShot(this.KepceSesi);
    yield return new WaitForSeconds(2f);
    this.OyunBittiDLG.enabled = true;
    this.OyunBittiExit.enabled = true;
    this.Kontak.enabled = true;
  }
}
