/*
 * Runs the loading level: it shows AnaMenu.MolozKamyondaki as a percentage, and once it goes above
 * 99 it saves the score and shows the congratulations dialog a single time. A separate coroutine
 * ends the game after a short delay by freezing time, clearing every Kepce movement flag and
 * showing the game-over dialog.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Seviye2 : MonoBehaviour
{
  public GUIText BilgiYazisi;
  public GUITexture PauseButonu;
  public GUITexture TebriklerDialog;
  public GUITexture TebriklerOK;
  public bool TebrikIzni;
  public GUITexture OyunBittiDLG;
  public GUITexture OyunBittiExit;
  public GUITexture Kontak;
  /// <summary>
  /// Only an instance with "YOK" runs the HUD and completion logic in FixedUpdate; any other value
  /// turns that off.
  /// </summary>
  public string NesneKimligi;

  public Seviye2()
  {
    this.TebrikIzni = true;
    this.NesneKimligi = "YOK";
  }

  public virtual void FixedUpdate()
  {
    if (!(this.NesneKimligi == "YOK"))
      return;
    this.BilgiYazisi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Loaded: ", AnaMenu.MolozKamyondaki.ToString()), "%");
    // TebrikIzni is cleared after the first success, so the score is saved and the dialog opened
    // once rather than every step.
    if (!this.TebrikIzni || AnaMenu.MolozKamyondaki <= 99)
      return;
    PlayerPrefs.SetInt("ExcavatorSimulatorScore", AnaMenu.Skor);
    this.TebriklerDialog.enabled = true;
    this.TebriklerOK.enabled = true;
    this.PauseButonu.enabled = false;
    this.TebrikIzni = false;
    Time.timeScale = 0.0f;
  }

  /// <summary>
  /// The Kepce flags are cleared so that the tracks and other systems reading them stop once the
  /// game-over dialog is up.
  /// </summary>
  public virtual IEnumerator OnChunkDetach()
  {
    yield return new WaitForSeconds(2f);
    Time.timeScale = 0.0f;
    Kepce.Ileri = false;
    Kepce.Geri = false;
    Kepce.Sol = false;
    Kepce.Sag = false;
    this.OyunBittiDLG.enabled = true;
    this.OyunBittiExit.enabled = true;
    this.Kontak.enabled = false;
  }
}
