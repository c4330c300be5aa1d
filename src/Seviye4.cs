/*
 * Runs the truck-loading level. Instances whose NesneKimligi is "Kamyon1" to "Kamyon4" act as
 * truck-bed triggers: they count rocks named "Kaya" as they come in or leave, and each one marks
 * its truck done at three rocks. The "YOK" instance resets the shared statics, shows the
 * loaded-rock total and opens the congratulations dialog when the rocks reach 12 or four trucks
 * are done. The chunk-detach handlers play breaking sounds and show the game-over dialog.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Seviye4 : MonoBehaviour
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
  public AudioClip OlmaSesi;
  public GameObject Kamyon;
  [NonSerialized]
  public static int ToplamParca;
  [NonSerialized]
  public static int YuklenenKayalar;
  [NonSerialized]
  public static int BitenKamyon;
  public GUITexture OyunBittiDLG;
  public GUITexture OyunBittiExit;
  public GUITexture Kontak;
  /// <summary>
  /// Rocks counted in this truck's bed, capped at 4 by OnTriggerEnter.
  /// </summary>
  public int Tamperimdeki;
  // The rocks this truck counted, so that only they are taken off when they leave.
  private System.Collections.Generic.HashSet<Collider> Sayilanlar = new System.Collections.Generic.HashSet<Collider>();

  public Seviye4()
  {
    this.TebrikIzni = true;
    this.NesneKimligi = "YOK";
  }

  static Seviye4()
  {
  }

  public virtual void Start()
  {
    if (!(this.NesneKimligi == "YOK"))
      return;
    Seviye4.ToplamParca = 0;
    Seviye4.YuklenenKayalar = 0;
    this.Tamperimdeki = 0;
    Seviye4.BitenKamyon = 0;
  }

  public virtual void FixedUpdate()
  {
    if (!(this.NesneKimligi == "YOK"))
      return;
    this.BilgiYazisi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Loaded Rocks: ", (object) Seviye4.YuklenenKayalar), "/12");
    // The dialog opens when TebrikIzni is still set and exactly 12 rocks are loaded, or when four
    // trucks are done, whatever TebrikIzni is. Four trucks times three rocks also makes 12.
    if ((!this.TebrikIzni || Seviye4.YuklenenKayalar != 12) && Seviye4.BitenKamyon != 4)
      return;
    PlayerPrefs.SetInt("ExcavatorSimulatorScore", AnaMenu.Skor);
    this.TebriklerDialog.enabled = true;
    this.TebriklerOK.enabled = true;
    this.PauseButonu.enabled = false;
    this.TebrikIzni = false;
    Time.timeScale = 0.0f;
  }

  public virtual IEnumerator OnTriggerEnter(Collider Nesne)
  {
    if (this.NesneKimligi == "Kamyon1" || this.NesneKimligi == "Kamyon2" || this.NesneKimligi == "Kamyon3" || this.NesneKimligi == "Kamyon4")
    {
      // A rock is only counted and stored in Sayilanlar while fewer than four are counted, so a
      // rock past the cap has no entry to undo later.
      if (Nesne.collider.name == "Kaya" && this.Tamperimdeki < 4)
      {
        this.Tamperimdeki = this.Tamperimdeki + 1;
        this.Sayilanlar.Add(Nesne);
        Seviye4.YuklenenKayalar = Seviye4.YuklenenKayalar + 1;
        if (AnaMenu.SesVarmi == 1)
          this.audio.PlayOneShot(this.OlmaSesi);
      }
      // After three seconds the truck turns green, it counts as done, and this bed's GameObject is
      // destroyed. From then on this bed counts no more rocks and raises no exit events.
      if (this.Tamperimdeki == 3)
      {
        yield return new WaitForSeconds(3f);
        this.Kamyon.renderer.material.color = Color.green;
        Seviye4.BitenKamyon = Seviye4.BitenKamyon + 1;
        UnityEngine.Object.Destroy(this.gameObject);
      }
    }
  }

  /// <summary>
  /// Removing a counted rock undoes its count, so the totals reflect rocks currently in the beds.
  /// </summary>
  public virtual void OnTriggerExit(Collider Nesne)
  {
    // Remove returns false for a rock that was never counted, which stops an uncounted rock
    // leaving from driving the counters below their real value.
    if (!(this.NesneKimligi == "Kamyon1") && !(this.NesneKimligi == "Kamyon2") && !(this.NesneKimligi == "Kamyon3") && !(this.NesneKimligi == "Kamyon4") || !(Nesne.collider.name == "Kaya") || !this.Sayilanlar.Remove(Nesne))
      return;
    this.Tamperimdeki = this.Tamperimdeki - 1;
    Seviye4.YuklenenKayalar = Seviye4.YuklenenKayalar - 1;
  }

  public virtual void OnChunkDetach()
  {
    ++Seviye4.ToplamParca;
    if (AnaMenu.SesVarmi != 1)
      return;
    // The index runs from 0 to 6 because the integer overload of Random.Range excludes its
    // maximum, so each index picks one of the seven clips.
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

  /// <summary>
  /// Shows the game-over dialog after two seconds. Unlike Seviye2, it does not change the time
  /// scale or the Kepce flags, and it enables Kontak rather than hiding it.
  /// </summary>
  public virtual IEnumerator OnChunkDetach2()
  {
    yield return new WaitForSeconds(2f);
    this.OyunBittiDLG.enabled = true;
    this.OyunBittiExit.enabled = true;
    this.Kontak.enabled = true;
  }
}
