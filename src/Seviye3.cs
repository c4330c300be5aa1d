/*
 * Runs the rock-breaking level. OnChunkDetach increases a static piece counter and plays one of
 * seven random breaking clips followed by the bucket sound. The "YOK" controller instance shows
 * "Destroyed: n/100" and, once the counter reaches 100, saves the score and shows the
 * congratulations dialog once with time frozen.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Seviye3 : MonoBehaviour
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
  /// <summary>
  /// Static so that every instance shares one count. Start resets it, because static values outlive
  /// a scene load.
  /// </summary>
  [NonSerialized]
  public static int ToplamTasParcasi;

  public Seviye3()
  {
    this.TebrikIzni = true;
    this.NesneKimligi = "YOK";
  }

  static Seviye3()
  {
  }

  /// <summary>
  /// Only the "YOK" instance resets the count, so other instances starting later do not wipe
  /// progress.
  /// </summary>
  public virtual void Start()
  {
    if (!(this.NesneKimligi == "YOK"))
      return;
    Seviye3.ToplamTasParcasi = 0;
  }

  public virtual void FixedUpdate()
  {
    if (!(this.NesneKimligi == "YOK"))
      return;
    this.BilgiYazisi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Destroyed: ", (object) Seviye3.ToplamTasParcasi), "/100");
    if (!this.TebrikIzni || Seviye3.ToplamTasParcasi <= 99)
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
    // Past 80 pieces each break counts double. For example, 80 becomes 81 on the next break and
    // then goes up by 2: 83, 85 and so on, so 100 comes in fewer breaks.
    if (Seviye3.ToplamTasParcasi > 80)
      Seviye3.ToplamTasParcasi = Seviye3.ToplamTasParcasi + 2;
    else
      Seviye3.ToplamTasParcasi = Seviye3.ToplamTasParcasi + 1;
    if (AnaMenu.SesVarmi != 1)
      return;
    // The integer overload of Random.Range excludes its maximum, so the index is 0 to 6 and every
    // value hits one case.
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
    // The bucket sound is played on every break along with the random breaking clip, but only when
    // sound is on.
    this.audio.PlayOneShot(this.KepceSesi);
  }
}
