/*
 * Scrolls the texture of each tank-track piece so it looks as if it is moving, following the Kepce
 * direction flags. Each instance is one track piece, picked by its Kimlik. The scroll amount grows
 * with Time.time, and the sign of that amount decides which way the track runs. Only the
 * "SolPalet" instance reads the engine-power setting and plays or stops the engine sound, so it
 * drives the audio for the whole vehicle.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Palet : MonoBehaviour
{
  public string Kimlik;
  /// <summary>
  /// Scroll rate per second of game time. Only the "SolPalet" instance changes this at run time;
  /// every other piece keeps its constructor or Inspector value.
  /// </summary>
  public float AkisHizi;
  /// <summary>
  /// Audio pitch used by "SolPalet" when it starts the engine sound.
  /// </summary>
  public float hiz;

  public Palet()
  {
    this.Kimlik = "BOS";
    this.AkisHizi = 1f;
  }

  public virtual void FixedUpdate()
  {
    // The offset is worked out before AkisHizi is updated below, so a change of engine power first
    // shows on the next physics step. For example, at Time.time 10 with AkisHizi 1.5 the offset is
    // 15.
    float kaydirma = Time.time * this.AkisHizi;
    if (this.Kimlik == "SolPalet")
    {
      // Power 1, 2 and 3 map to pitch 0.8, 1 and 1.2 and scroll rate 0.7, 1 and 1.5. Any other
      // value leaves the previous settings in place.
      switch (AnaMenu.MotorGucu)
      {
        case 1:
          this.hiz = 0.8f;
          this.AkisHizi = 0.7f;
          break;
        case 2:
          this.hiz = 1f;
          this.AkisHizi = 1f;
          break;
        case 3:
          this.hiz = 1.2f;
          this.AkisHizi = 1.5f;
          break;
      }
      // If forward and back are both set, both offsets are written and the later backward one
      // wins. Turning only scrolls when neither forward nor back is held.
      if (Kepce.Ileri)
      {
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
        // Pitch is only set when playback starts, so a power change while the sound is already
        // playing takes effect the next time it restarts. Sound plays only when AnaMenu.SesVarmi
        // is 1.
        if (!this.audio.isPlaying && AnaMenu.SesVarmi == 1)
        {
          this.audio.Play();
          this.audio.pitch = this.hiz;
        }
      }
      if (Kepce.Geri)
      {
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
        if (!this.audio.isPlaying && AnaMenu.SesVarmi == 1)
        {
          this.audio.Play();
          this.audio.pitch = this.hiz;
        }
      }
      if (Kepce.Sol && !Kepce.Ileri && !Kepce.Geri)
      {
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
        if (!this.audio.isPlaying && AnaMenu.SesVarmi == 1)
        {
          this.audio.Play();
          this.audio.pitch = this.hiz;
        }
      }
      if (Kepce.Sag && !Kepce.Ileri && !Kepce.Geri)
      {
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
        if (!this.audio.isPlaying && AnaMenu.SesVarmi == 1)
        {
          this.audio.Play();
          this.audio.pitch = this.hiz;
        }
      }
      // Stops the engine sound once no direction flag is set, so the next key press goes through
      // the start-and-pitch path again.
      if (!Kepce.Ileri && !Kepce.Geri && !Kepce.Sol && !Kepce.Sag)
        this.audio.Stop();
    }
    else if (this.Kimlik == "SagPalet")
    {
      if (Kepce.Ileri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
      if (Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Sag && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Sol && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
    }
    else if (this.Kimlik == "SolAltPalet")
    {
      if (Kepce.Ileri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
      if (Kepce.Sag && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Sol && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
    }
    else if (this.Kimlik == "SagAltPalet")
    {
      if (Kepce.Ileri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
      if (Kepce.Sag && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
      if (Kepce.Sol && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
    }
    else if (this.Kimlik == "SolOnPalet")
    {
      if (Kepce.Ileri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
      if (Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Sag && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
      if (Kepce.Sol && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
    }
    else if (this.Kimlik == "SagOnPalet")
    {
      if (Kepce.Ileri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
      if (Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Sag && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Sol && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
    }
    else if (this.Kimlik == "SolArkaPalet")
    {
      if (Kepce.Ileri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
      if (Kepce.Sag && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Sol && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
    }
    else
    {
      // A Kimlik that matches none of the names, such as the default "BOS", leaves the texture
      // untouched.
      if (!(this.Kimlik == "SagArkaPalet"))
        return;
      if (Kepce.Ileri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
      if (Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
      if (Kepce.Sag && !Kepce.Ileri && !Kepce.Geri)
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, kaydirma));
      if (!Kepce.Sol || Kepce.Ileri || Kepce.Geri)
        return;
      this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, -kaydirma));
    }
  }
}
