/*
 * Tests of the late missions and bonus levels (Seviye6, Seviye7, Seviye8, Bonus01, Bonus02,
 * Varil), each built by Kur with a Kimlik-like name and driven by messages, touches and
 * Time.Advance. They check what shows on the screen: the info text, the win and game-over dialogs,
 * sounds and particles. Every win or loss sets Time.timeScale to 0, and Time.Advance passes no
 * time at 0. So each section resets timeScale to 1 before it uses timed steps again. The windows
 * asserted around each timed step, such as false at 2.9 s and true at 3.1 s, pin each delay
 * between those two points.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class LateMissionTests : SahneTesti
{
  [Fact]
  public void StoppedMinesCountAndGoWhileAMineTouchingTheMachineEndsTheGame()
  {
    var seviye = Kur<Seviye6>("YOK");
    // The count is set to 4 before Start. It reads 1 after the two touches, so Start's own value,
    // not this 4, is what the mine adds to.
    Seviye6.DurdurulanMayin = 4;
    Mesaj(seviye, "Start");
    var mayin = Kur<Seviye6>("MayinDur");
    Carp(mayin, "Plane");
    Carp(mayin, "KiricParca");
    Assert.Equal((1, true), (Seviye6.DurdurulanMayin, mayin.audio.isPlaying));
    // The stopped mine is still there at 0.4 s and gone at 0.6 s.
    Time.Advance(0.4f);
    Assert.True(mayin.gameObject);
    Time.Advance(0.2f);
    Assert.False(mayin.gameObject);
    Seviye6.DurdurulanMayin = 11;
    Mesaj(seviye, "FixedUpdate");
    // The mission needs 12 mines, so 11 only updates the text.
    Assert.Equal(("Stopped Green Mine: 11/12", false), (seviye.BilgiYazisi.text, seviye.TebriklerDialog.enabled));
    Seviye6.DurdurulanMayin = 12;
    Mesaj(seviye, "FixedUpdate");
    Assert.Equal((true, 0f, 42), (seviye.TebriklerDialog.enabled, Time.timeScale, Skor));

    // Reset after the win froze time; without it the Advance calls below would do nothing.
    Time.timeScale = 1;
    var patlayan = Kur<Seviye6>("Mayin");
    patlayan.Kontak.enabled = true;
    // A touch by Kaya sets off nothing; only TrackDis does.
    Carp(patlayan, "Kaya");
    Assert.False(patlayan.Ates.emit);
    Carp(patlayan, "TrackDis");
    Assert.True(patlayan.Ates.emit && patlayan.audio.isPlaying);
    Time.Advance(2.9f);
    Assert.False(patlayan.OyunBittiDLG.enabled);
    Time.Advance(0.2f);
    Assert.Equal((0f, true, false), (Time.timeScale, patlayan.OyunBittiDLG.enabled, patlayan.Kontak.enabled));

    var konteynir = Kur<Seviye6>("Konteynir");
    foreach (var ad in new[] { "Plane", "KonteynirBOS", "Kaya" }) Carp(konteynir, ad);
    // Of the three touches, only one plays the bucket sound, and it plays once.
    Assert.Equal(new[] { konteynir.KepceSesi }, konteynir.audio.oneShots);
  }

  [Fact]
  public void RocksAtTheSensorCountUntilTheTrainStartsAndContactsEndTheGame()
  {
    var seviye = Kur<Seviye7>("YOK");
    // Set to 9 before Start, and 1 after a single rock, as with the mines above.
    Seviye7.TemizlenenKaya = 9;
    Mesaj(seviye, "Start");
    var algilayici = Kur<Seviye7>("Algilayici");
    var kaya = Kur<Seviye7>("Rocklar");
    Gir(algilayici, "Kaya");
    // The rock is sent into the sensor and the sensor into the rock. Only one success sound is
    // expected for the pair.
    Mesaj(algilayici, "OnTriggerEnter", kaya.collider);
    Mesaj(kaya, "OnTriggerEnter", algilayici.collider);
    Assert.Equal(new[] { algilayici.BasariSesi }, algilayici.audio.oneShots);
    Mesaj(seviye, "FixedUpdate");
    Assert.Equal("Removed Rocks: 1/50", seviye.BilgiYazisi.text);
    Time.Advance(1.1f);
    Assert.False(kaya.gameObject);
    Seviye7.TemizlenenKaya = 50;
    Mesaj(seviye, "FixedUpdate");
    Assert.Equal((true, 0f, 42), (seviye.TebriklerDialog.enabled, Time.timeScale, Skor));

    Time.timeScale = 1;
    var tren = Kur<Seviye7>("Tren");
    Mesaj(tren, "FixedUpdate");
    Assert.Equal((0f, false), (tren.transform.position.z, tren.audio.isPlaying));
    // A long wait lets the train start: it moves to z = -1 and its sound plays.
    Time.Advance(1500);
    Mesaj(tren, "FixedUpdate");
    Assert.Equal((-1f, true), (tren.transform.position.z, tren.audio.isPlaying));
    // The count stays at 50 for a rock that arrives after that.
    Mesaj(algilayici, "OnTriggerEnter", Kur<Seviye7>("Rocklar").collider);
    Assert.Equal(50, Seviye7.TemizlenenKaya);

    Carp(tren, "Plane");
    Carp(tren, "Govde");
    Time.Advance(1.9f);
    Assert.False(tren.OyunBittiDLG.enabled);
    Time.Advance(0.2f);
    Assert.Equal((true, 0f), (tren.OyunBittiDLG.enabled, Time.timeScale));
    // The Yasak trigger ends the game at once, and a detach under YOK ends it 1.1 s later. Both
    // are touched by a body named Kepce.
    foreach (var (kimlik, mesaj, bekleme) in new[] { ("Yasak", "OnTriggerEnter", 0f), ("YOK", "OnChunkDetach", 1.1f) })
    {
      Time.timeScale = 1;
      var betik = Kur<Seviye7>(kimlik);
      Mesaj(betik, mesaj, Sahne.Govde("Kepce"));
      Time.Advance(bekleme);
      Assert.Equal((true, true, 0f), (betik.OyunBittiDLG.enabled, betik.Kontak.enabled, Time.timeScale));
    }
  }

  [Fact]
  public void TheContainerMayTouchOnlyWallsAndTheFinishWins()
  {
    var seviye = Kur<Seviye8>("YOK");
    Mesaj(seviye, "Start");
    Assert.Equal("Be Careful!", seviye.BilgiYazisi.text);
    var konteynir = Kur<Seviye8>("Konteynir");
    // A wall is allowed: even 3 s later, no game-over dialog.
    Carp(konteynir, "Duvar");
    Time.Advance(3);
    Assert.False(konteynir.OyunBittiDLG.enabled);
    Carp(konteynir, "Plane");
    // The ground ends the game between 1.9 s and 2.1 s after the touch.
    Time.Advance(1.9f);
    Assert.False(konteynir.OyunBittiDLG.enabled);
    Time.Advance(0.2f);
    Assert.Equal((true, 0f), (konteynir.OyunBittiDLG.enabled, Time.timeScale));

    Time.timeScale = 1;
    var bitis = Kur<Seviye8>("Finish");
    // Finish wins on a touch by anything at all.
    Carp(bitis, "Herhangi");
    Assert.Equal((true, true, 0f, 42), (bitis.TebriklerDialog.enabled, bitis.TebriklerOK.enabled, Time.timeScale, Skor));
  }

  [Fact]
  public void BonusPiecesCountThreeSecondsAfterDetachingUntilAllWin()
  {
    // Fixes the decimal point so that the text reads 2.5 and not 2,5.
    CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
    var duvar = Kur<Bonus01>("YOK");
    Bonus01.ToplamDuvarParcasi = 7;
    Mesaj(duvar, "Start");
    var parca = Kur<Bonus01>("Parca");
    // Two one-shot sounds at the detach, the second the bucket sound. The piece is counted only
    // after 3 s: the total is still 0 at 2.9 s and reads 1 by 3.1 s.
    Mesaj(parca, "OnChunkDetach");
    Assert.Equal(2, parca.audio.oneShots.Count);
    Assert.Same(parca.KepceSesi, parca.audio.oneShots[1]);
    Time.Advance(2.9f);
    Assert.Equal(0, Bonus01.ToplamDuvarParcasi);
    Time.Advance(0.2f);
    Mesaj(duvar, "FixedUpdate");
    Assert.Equal(("Completed: 1/205", false), (duvar.BilgiYazisi.text, duvar.TebriklerDialog.enabled));
    Bonus01.ToplamDuvarParcasi = 205;
    Mesaj(duvar, "FixedUpdate");
    Assert.Equal((true, 0f, 42), (duvar.TebriklerDialog.enabled, Time.timeScale, Skor));
    // A dialog closed after the win stays closed on the next FixedUpdate.
    duvar.TebriklerDialog.enabled = false;
    Mesaj(duvar, "FixedUpdate");
    Assert.False(duvar.TebriklerDialog.enabled);

    Time.timeScale = 1;
    var vazo = Kur<Bonus02>("YOK");
    Bonus02.VazoParcasi = 7;
    Mesaj(vazo, "Start");
    AnaMenu.SesVarmi = 0;
    var kirik = Kur<Bonus02>("Vazo");
    // Ten detaches show as 2.5 of 20, so the text shows the piece count divided by 4. Winning
    // takes 80 pieces: 79 is not enough.
    foreach (var kopan in Enumerable.Range(0, 10)) Mesaj(kirik, "OnChunkDetach");
    Time.Advance(3.1f);
    Mesaj(vazo, "FixedUpdate");
    Assert.Equal(("Destroyed Green Pot: 2.5/20", false), (vazo.BilgiYazisi.text, vazo.TebriklerDialog.enabled));
    // With sound off (SesVarmi 0), no one-shot sounds are made.
    Assert.Empty(kirik.audio.oneShots);
    Bonus02.VazoParcasi = 79;
    Mesaj(vazo, "FixedUpdate");
    Assert.False(vazo.TebriklerDialog.enabled);
    Bonus02.VazoParcasi = 80;
    Mesaj(vazo, "FixedUpdate");
    Assert.Equal((true, 0f), (vazo.TebriklerDialog.enabled, Time.timeScale));
    vazo.TebriklerDialog.enabled = false;
    Mesaj(vazo, "FixedUpdate");
    Assert.False(vazo.TebriklerDialog.enabled);

    Time.timeScale = 1;
    // The second detach message ends the game for both levels between 1.9 s and 2.1 s.
    Mesaj(parca, "OnChunkDetach2");
    Mesaj(kirik, "OnChunkDetach2");
    Time.Advance(1.9f);
    Assert.False(parca.OyunBittiDLG.enabled || kirik.OyunBittiDLG.enabled);
    Time.Advance(0.2f);
    Assert.True(parca.OyunBittiDLG.enabled && kirik.OyunBittiDLG.enabled);
  }

  [Fact]
  public void TheBarrelSoundsOnGroundBucketOrTrackWithSoundOn()
  {
    var varil = Kur<Varil>("Varil");
    // The Duvar and Kaya tags never start the barrel's sound.
    foreach (var etiket in new[] { "Duvar", "Kaya" }) Carp(varil, "Nesne", etiket);
    Assert.False(varil.audio.isPlaying);
    foreach (var etiket in new[] { "Zemin", "Kepce", "Palet" })
    {
      // Stopped first, since isPlaying stays true once Play has set it.
      varil.audio.Stop();
      AnaMenu.SesVarmi = 0;
      Carp(varil, "Nesne", etiket);
      Assert.False(varil.audio.isPlaying);
      AnaMenu.SesVarmi = 1;
      Carp(varil, "Nesne", etiket);
      Assert.True(varil.audio.isPlaying);
    }
  }
}
