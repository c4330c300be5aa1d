/*
 * Tests of the machine's scripts: drive buttons with track scrolling and engine sound, the
 * swappable attachments, the orbiting camera and the rock spawner. Kepce holds its static drive
 * flag from press to release. Palet reads those flags on each FixedUpdate, so every check sends
 * FixedUpdate after changing them. Time.Advance moves game time for the dust, the game-over delays
 * and the breaker's vibration.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MachineTests : SahneTesti
{
  [Fact]
  public void DriveButtonsHoldTheirFlagWhileEachTrackScrollsItsOwnWayAndTheEngineSounds()
  {
    // The eight tracks, in the order that the sign strings below follow.
    var paletler = new[] { "SolPalet", "SagPalet", "SolAltPalet", "SagAltPalet", "SolOnPalet", "SagOnPalet", "SolArkaPalet", "SagArkaPalet" }.Select(Kur<Palet>).ToArray();
    // One sign per track, in the order above. A plus means the texture offset equals Time.time and
    // a minus means -Time.time. For example, Sol gives the left track minus and the right track
    // plus, so the machine turns in place.
    var yonler = new[] { ("Ileri", "++--++--"), ("Geri", "--++--++"), ("Sol", "-++--++-"), ("Sag", "+--++--+") };
    AnaMenu.MotorGucu = 2;
    foreach (var (kimlik, isaretler) in yonler)
    {
      var dugme = Kur<Kepce>(kimlik);
      Mesaj(dugme, "OnMouseDown");
      Time.Advance(1);
      foreach (var palet in paletler) Mesaj(palet, "FixedUpdate");
      Assert.Equal(isaretler.Select(i => i == '+' ? Time.time : -Time.time), paletler.Select(p => p.renderer.material.GetTextureOffset("_MainTex").y));
      Mesaj(dugme, "OnMouseUp");
      // Release clears the button's flag, so no flag carries into the next direction.
      Assert.False(Kepce.Ileri || Kepce.Geri || Kepce.Sol || Kepce.Sag);
    }

    var ileri = Kur<Kepce>("Ileri");
    // One FixedUpdate with no button held, before the power loop.
    Mesaj(paletler[0], "FixedUpdate");
    // Engine pitch follows the power: 1 gives 0.8, 2 gives 1 and 3 gives 1.2. The sound stops once
    // the button is released.
    foreach (var (motorGucu, perde) in new[] { (1, 0.8f), (2, 1f), (3, 1.2f) })
    {
      AnaMenu.MotorGucu = motorGucu;
      Mesaj(ileri, "OnMouseDown");
      Mesaj(paletler[0], "FixedUpdate");
      Assert.Equal((true, perde), (paletler[0].audio.isPlaying, paletler[0].audio.pitch));
      Mesaj(ileri, "OnMouseUp");
      Mesaj(paletler[0], "FixedUpdate");
      Assert.False(paletler[0].audio.isPlaying);
    }

    Kepce.Ileri = Kepce.Geri = Kepce.Sol = Kepce.Sag = true;
    // All four flags held, yet a Seviye2 detach clears them within 2 s.
    Mesaj(Kur<Seviye2>("Seviye2"), "OnChunkDetach");
    Time.Advance(2);
    Assert.False(Kepce.Ileri || Kepce.Geri || Kepce.Sol || Kepce.Sag);
  }

  [Fact]
  public void AttachmentsKeepTheChosenOneRaiseDustEndOnWallsAndShakeTheBreakerOnRock()
  {
    foreach (var secilen in new[] { "Kepce", "Kirici", "Makas" })
    {
      AnaMenu.Aparat = secilen;
      var aparatlar = new[] { "Kepce", "Kirici", "Makas" }.Select(Kur<Carpismalar>).ToArray();
      foreach (var aparat in aparatlar) Mesaj(aparat, "Start");
      // After Start, only the attachment that AnaMenu.Aparat names is left; the other two are
      // destroyed.
      Assert.Equal(new[] { secilen }, aparatlar.Where(a => a.gameObject).Select(a => a.Kimlik));
    }

    var kepce = Kur<Carpismalar>("Kepce");
    // Each of these grounds sets Engel, raises dust and plays one of the three bucket sounds. The
    // dust stops within 1 s.
    foreach (var (ad, etiket) in new[] { ("Plane", "Zemin"), ("Duvar", "Untagged"), ("Topraklar", "Untagged") })
    {
      Carpismalar.Engel = false;
      kepce.audio.oneShots.Clear();
      Carp(kepce, ad, etiket);
      Assert.True(Carpismalar.Engel && kepce.Toz.emit);
      Assert.Contains(Assert.Single(kepce.audio.oneShots), new[] { kepce.Kepce1, kepce.Kepce2, kepce.Kepce3 });
      Time.Advance(1);
      Assert.False(kepce.Toz.emit);
    }
    // None of those touches ended the game.
    Assert.Equal(1f, Time.timeScale);
    AnaMenu.SesVarmi = 0;
    kepce.audio.oneShots.Clear();
    // With OyunBitir set, a wall ends the game after 1 s with no sound, since sound is off. It
    // shows the dialog and the exit button and hides Kontak.
    kepce.OyunBitir = true;
    kepce.Kontak.enabled = true;
    Carp(kepce, "Duvar");
    Assert.Empty(kepce.audio.oneShots);
    Time.Advance(1);
    Assert.Equal((0f, true, true, false), (Time.timeScale, kepce.OyunBittiDLG.enabled, kepce.OyunBittiExit.enabled, kepce.Kontak.enabled));

    Time.timeScale = 1;
    AnaMenu.SesVarmi = 1;
    var kirici = Kur<Carpismalar>("Kirici");
    var kaya = Sahne.Govde("Kaya", "Kaya");
    Mesaj(kirici, "OnCollisionEnter", new Collision { collider = kaya });
    // Nothing moves at once. After 1 s the breaker sounds and the pile's height goes 0.005, then
    // 0, on alternate steps, until the rock is left.
    Mesaj(kirici, "FixedUpdate");
    Assert.Equal(0, kirici.KiriciKazik.transform.localPosition.y);
    Time.Advance(1);
    Assert.True(kirici.audio.isPlaying);
    Mesaj(kirici, "FixedUpdate");
    Assert.Equal(0.005f, kirici.KiriciKazik.transform.localPosition.y);
    Mesaj(kirici, "FixedUpdate");
    Assert.Equal(0, kirici.KiriciKazik.transform.localPosition.y);
    Mesaj(kirici, "OnCollisionExit", new Collision { collider = kaya });
    Mesaj(kirici, "FixedUpdate");
    Assert.Equal((0f, false, false), (kirici.KiriciKazik.transform.localPosition.y, Carpismalar.Engel, kirici.audio.isPlaying));
  }

  [Fact]
  public void CameraOrbitsItsTargetWithThreeMovingFingersAndKeepsThePitchAboveFive()
  {
    var kamera = Kur<Kamera>("Kamera");
    kamera.target.position = new Vector3(1, 2, 3);
    kamera.transform.eulerAngles = new Vector3(30, 0, 0);
    Mesaj(kamera, "Start");
    // The camera starts 10 units from the target at a pitch of 30 degrees: 10 × sin 30 = 5 up, to
    // y 7, and 10 × cos 30 ≈ 8.66 back, to z 3 - 8.66.
    Assert.Equal(new[] { 1, 7, 3 - 8.66f }, new[] { kamera.transform.position.x, kamera.transform.position.y, kamera.transform.position.z }, Yakin);

    Touch Parmak(TouchPhase faz, float dx, float dy) => new Touch { phase = faz, deltaPosition = new Vector2(dx, dy) };
    // Two moving fingers do not turn the camera.
    Input.touches = new[] { Parmak(TouchPhase.Moved, 1, 0), Parmak(TouchPhase.Moved, 1, 0) };
    Mesaj(kamera, "FixedUpdate");
    Assert.Equal(0, kamera.transform.eulerAngles.y, 3);
    // Three fingers turn it, even with one of them stationary: a sideways delta of 1 gives a yaw
    // of 10.
    Input.touches = new[] { Parmak(TouchPhase.Moved, 1, 0), Parmak(TouchPhase.Moved, 1, 0), Parmak(TouchPhase.Stationary, 1, 0) };
    Mesaj(kamera, "FixedUpdate");
    Assert.Equal(new[] { 30f, 10f }, new[] { kamera.transform.eulerAngles.x, kamera.transform.eulerAngles.y }, Yakin);
    // A large upward drag would push the pitch lower. The second step checks that it stays at 5.5,
    // above five.
    Input.touches = new[] { Parmak(TouchPhase.Moved, 0, 5), Parmak(TouchPhase.Moved, 0, 5), Parmak(TouchPhase.Moved, 0, 5) };
    Mesaj(kamera, "FixedUpdate");
    Input.touches = new[] { Parmak(TouchPhase.Moved, 0, 0), Parmak(TouchPhase.Moved, 0, 0), Parmak(TouchPhase.Moved, 0, 0) };
    Mesaj(kamera, "FixedUpdate");
    Assert.Equal(5.5f, kamera.transform.eulerAngles.x, 3);
  }

  /// <summary>
  /// Tolerance for the float rounding in the rotation math.
  /// </summary>
  static bool Yakin(float a, float b) => System.Math.Abs(a - b) < 0.01f;

  [Fact]
  public void RockSpawnerCopiesARockWhenTheLevelBucketTouchesTheEarth()
  {
    var musluk = Kur<KayaMuslugu>("KayaMuslugu");
    musluk.transform.position = new Vector3(4, 5, 6);
    // Cleared so that a copy made here can be told from an empty one.
    musluk.KopyaNesnem = null;
    var kayalar = new[] { musluk.Kaya1, musluk.Kaya2, musluk.Kaya3, musluk.Kaya4, musluk.Kaya5 };
    // None of these touches makes a rock: a tilt of -70 or 20 degrees, or a touch by a wall at 0.
    foreach (var (aci, degdigi) in new[] { (-70f, "Topraklar"), (20f, "Topraklar"), (0f, "Duvar") })
    {
      musluk.Kova.transform.localRotation = Quaternion.Euler(aci, 0, 0);
      Carp(musluk, degdigi);
      Time.Advance(0.3f);
      Assert.Null(musluk.KopyaNesnem);
    }
    musluk.Kova.transform.localRotation = Quaternion.Euler(-30, 0, 0);
    Carp(musluk, "Topraklar");
    // The copy is not made at the touch, only after the 0.3 s wait.
    Assert.Null(musluk.KopyaNesnem);
    Time.Advance(0.3f);
    // The copy has one of the five rocks' names but is a new object, placed at the spawner's
    // position.
    Assert.Contains(musluk.KopyaNesnem.name, kayalar.Select(k => k.name));
    Assert.DoesNotContain(musluk.KopyaNesnem, kayalar);
    Assert.Equal((4f, 5f, 6f), (musluk.KopyaNesnem.transform.position.x, musluk.KopyaNesnem.transform.position.y, musluk.KopyaNesnem.transform.position.z));
  }
}
