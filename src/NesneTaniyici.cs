/*
 * Counts tagged objects resting inside trigger zones and handles clicks on on-screen buttons, with
 * each instance's behaviour chosen by its Tip string. The trigger handlers raise or lower the
 * static counters on Seviye1 when a matching tagged collider enters or leaves. Once all four
 * counters reach 3, the score is saved and a congratulations dialog is shown with time frozen.
 * OnMouseDown switches between the pause, mission-dialog and exit states by toggling the
 * GUITexture fields and Time.timeScale.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class NesneTaniyici : MonoBehaviour
{
  public string Tip;
  public GUITexture Tebrikler;
  public GUITexture TebriklerOK;
  public GUITexture Anahtar;
  public GUITexture PauseRes;
  public GUITexture PauseEx;
  public GUITexture PauseCn;
  public GUITexture GorevBn;
  public GUITexture Kamera;
  public GUITexture MissionDlg;
  public GUITexture MissionStart;

  /// <summary>
  /// "Tipsiz" matches none of the branches below, so an instance whose Tip is never set in the
  /// Inspector does nothing.
  /// </summary>
  public NesneTaniyici() => this.Tip = "Tipsiz";

  /// <summary>
  /// Runs as a coroutine so the completion dialog can wait. A zone only counts its own colour, so a
  /// blue box dropped in the green zone leaves every counter unchanged.
  /// </summary>
  public virtual IEnumerator OnTriggerEnter(Collider Nesne)
  {
    if (Nesne.collider.tag == "MaviKutu" && this.Tip == "Mavi")
    {
      Seviye1.MaviKup = Seviye1.MaviKup + 1;
      this.audio.Play();
    }
    if (Nesne.collider.tag == "YesilKutu" && this.Tip == "Yesil")
    {
      Seviye1.YesilKup = Seviye1.YesilKup + 1;
      this.audio.Play();
    }
    if (Nesne.collider.tag == "KirmiziKutu" && this.Tip == "Kirmizi")
    {
      Seviye1.KirmiziKup = Seviye1.KirmiziKup + 1;
      this.audio.Play();
    }
    if (Nesne.collider.tag == "Varil" && this.Tip == "Varil")
    {
      Seviye1.Varil = Seviye1.Varil + 1;
      this.audio.Play();
    }
    // This check runs on every trigger entry, matched or not. Three of each kind makes 12, which
    // is the total Seviye1 shows as "/12".
    if (Seviye1.MaviKup == 3 && Seviye1.YesilKup == 3 && Seviye1.KirmiziKup == 3 && Seviye1.Varil == 3)
    {
      PlayerPrefs.SetInt("ExcavatorSimulatorScore", AnaMenu.Skor);
      // The score is saved first and the dialog appears two seconds later, so the last object is
      // visible settling before time is frozen.
      yield return new WaitForSeconds(2f);
      this.Tebrikler.enabled = true;
      this.TebriklerOK.enabled = true;
      this.Anahtar.enabled = false;
      this.Kamera.enabled = false;
      Time.timeScale = 0.0f;
    }
  }

  /// <summary>
  /// Mirrors OnTriggerEnter, so a counter holds the number of matching objects inside the zone
  /// right now, not the number that ever entered.
  /// </summary>
  public virtual void OnTriggerExit(Collider Nesne)
  {
    if (Nesne.collider.tag == "MaviKutu" && this.Tip == "Mavi")
      Seviye1.MaviKup = Seviye1.MaviKup - 1;
    if (Nesne.collider.tag == "YesilKutu" && this.Tip == "Yesil")
      Seviye1.YesilKup = Seviye1.YesilKup - 1;
    if (Nesne.collider.tag == "KirmiziKutu" && this.Tip == "Kirmizi")
      Seviye1.KirmiziKup = Seviye1.KirmiziKup - 1;
    if (!(Nesne.collider.tag == "Varil") || !(this.Tip == "Varil"))
      return;
    Seviye1.Varil = Seviye1.Varil - 1;
  }

  /// <summary>
  /// Only one branch runs per click. Exit and game-over restore Time.timeScale before loading scene
  /// 0, because the timescale is global and would otherwise stay at 0 in the menu.
  /// </summary>
  public virtual void OnMouseDown()
  {
    if (this.Tip == "PauseExit")
    {
      Time.timeScale = 1f;
      Application.LoadLevel(0);
    }
    else if (this.Tip == "PauseContinue")
    {
      // Resuming shows the gameplay controls again and hides all three pause textures.
      Time.timeScale = 1f;
      this.Anahtar.enabled = true;
      this.GorevBn.enabled = true;
      this.Kamera.enabled = true;
      this.PauseRes.enabled = false;
      this.PauseEx.enabled = false;
      this.PauseCn.enabled = false;
    }
    else if (this.Tip == "GameOverBn")
    {
      Time.timeScale = 1f;
      Application.LoadLevel(0);
    }
    else if (this.Tip == "MissionStart")
    {
      Time.timeScale = 1f;
      this.MissionDlg.enabled = false;
      this.MissionStart.enabled = false;
      this.Kamera.enabled = true;
      this.Anahtar.enabled = true;
      this.GorevBn.enabled = true;
    }
    else
    {
      if (!(this.Tip == "Gorevim"))
        return;
      // Opening the mission dialog freezes time and hides the gameplay controls. The MissionStart
      // branch above reverses exactly these steps.
      Time.timeScale = 0.0f;
      this.MissionDlg.enabled = true;
      this.MissionStart.enabled = true;
      this.Kamera.enabled = false;
      this.Anahtar.enabled = false;
      this.GorevBn.enabled = false;
    }
  }
}
