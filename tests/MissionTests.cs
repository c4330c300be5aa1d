/*
 * Checks how each mission level counts progress and ends. Trigger and chunk messages change static
 * counters, and each level's FixedUpdate turns those counters into info text. At the target,
 * FixedUpdate also opens a win dialog, stops the clock and saves a score. The asserted score 42 is
 * the value the base class puts in AnaMenu.Skor, so a win writes that static to the prefs. Delays
 * are driven with Time.Advance. Counters are static and persist across instances, so each test
 * sets them before relying on them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : SahneTesti
{
  [Fact]
  public void SortingZonesCountTheirOwnColourAndTwelveWinAfterTwoSeconds()
  {
    var seviye = Kur<Seviye1>("Seviye1");
    Seviye1.MaviKup = 5;
    Mesaj(seviye, "Start");
    var bolgeler = new[] { ("Mavi", "MaviKutu"), ("Yesil", "YesilKutu"), ("Kirmizi", "KirmiziKutu"), ("Varil", "Varil") };
    var mavi = Kur<NesneTaniyici>("Mavi");
    // A blue object entering the green box counts nothing, and entering then leaving the blue box
    // nets zero, so the 5 set before Start ends at 0.
    Gir(mavi, "Kutu", "YesilKutu");
    Mesaj(mavi, "OnTriggerExit", Gir(mavi, "Kutu", "MaviKutu"));
    Assert.Equal(0, Seviye1.MaviKup);

    NesneTaniyici son = null;
    foreach (var (tip, etiket) in bolgeler)
    {
      son = Kur<NesneTaniyici>(tip);
      // Three objects into each of four zones, each zone tagged to match its type, give 12 of 12.
      foreach (var kutu in Enumerable.Range(0, 3)) Gir(son, "Kutu", etiket);
    }
    Mesaj(seviye, "FixedUpdate");
    Assert.Equal("Objects: 12/12", seviye.BilgiYazisi.text);
    Assert.Equal(42, Skor);
    // The score is saved at once, but the congratulations dialog, which belongs to the zone script
    // rather than the level, waits two seconds.
    Assert.False(son.Tebrikler.enabled);
    Time.Advance(2);
    Assert.Equal((true, true, 0f), (son.Tebrikler.enabled, son.TebriklerOK.enabled, Time.timeScale));
  }

  [Fact]
  public void PauseAndMissionDialogsStopAndStartTimeAndLeaveForTheMenu()
  {
    var gorevim = Kur<NesneTaniyici>("Gorevim");
    var kontroller = new[] { gorevim.Kamera, gorevim.Anahtar, gorevim.GorevBn };
    // Copies gorevim and sets its Tip so one script can act as each dialog button while sharing
    // the same dialogs and controls.
    NesneTaniyici Dokun(string tip)
    {
      var dugme = Sahne.Kopya(gorevim);
      dugme.Tip = tip;
      Mesaj(dugme, "OnMouseDown");
      return dugme;
    }
    // Pressing the mission button stops time, opens the mission dialog and hides the camera, key
    // and mission button.
    Mesaj(gorevim, "OnMouseDown");
    Assert.Equal((0f, true, true), (Time.timeScale, gorevim.MissionDlg.enabled, gorevim.MissionStart.enabled));
    Assert.All(kontroller, k => Assert.False(k.enabled));
    Dokun("MissionStart");
    Assert.Equal((1f, false, false), (Time.timeScale, gorevim.MissionDlg.enabled, gorevim.MissionStart.enabled));
    Assert.All(kontroller, k => Assert.True(k.enabled));

    Time.timeScale = 0;
    gorevim.PauseRes.enabled = gorevim.PauseEx.enabled = gorevim.PauseCn.enabled = true;
    foreach (var k in kontroller) k.enabled = false;
    Dokun("PauseContinue");
    Assert.Equal((1f, false, false, false), (Time.timeScale, gorevim.PauseRes.enabled, gorevim.PauseEx.enabled, gorevim.PauseCn.enabled));
    Assert.All(kontroller, k => Assert.True(k.enabled));

    Time.timeScale = 0;
    Dokun("Tipsiz");
    // An unknown type leaves time stopped and the scene still at the base class's -1.
    Assert.Equal((0f, -1), (Time.timeScale, Application.loadedLevel));
    foreach (var tip in new[] { "PauseExit", "GameOverBn" })
    {
      // From level 5, both exit paths restart time and load menu level 0.
      Sahne.Yukle(5);
      Time.timeScale = 0;
      Dokun(tip);
      Assert.Equal((1f, 0), (Time.timeScale, Application.loadedLevel));
    }
  }

  [Fact]
  public void DebrisOnTheTamperLoadsTheTruckUntilFullAndABreakEndsTheGame()
  {
    AnaMenu.Moloz = 200;
    AnaMenu.MolozKamyondaki = 0;
    var fazla = Kur<Taslar>("Tas");
    Mesaj(fazla, "Start");
    Assert.Equal(200, AnaMenu.Moloz);
    // With 200 debris already counted, a new stone is removed at Start and not counted.
    Assert.False(fazla.gameObject);

    AnaMenu.Moloz = 0;
    var tas = Kur<Taslar>("Tas");
    Mesaj(tas, "Start");
    Assert.Equal(1, AnaMenu.Moloz);
    Gir(tas, "Tamper");
    // Touching the tamper moves the stone from Moloz to the truck count and plays its sound; the
    // stone is removed two seconds later.
    Assert.Equal((0, 1, true), (AnaMenu.Moloz, AnaMenu.MolozKamyondaki, tas.audio.isPlaying));
    Time.Advance(2);
    Assert.False(tas.gameObject);
    Assert.Equal(0, AnaMenu.Moloz);

    var seviye = Kur<Seviye2>("YOK");
    seviye.PauseButonu.enabled = true;
    Mesaj(seviye, "FixedUpdate");
    Assert.Equal("Loaded: 1%", seviye.BilgiYazisi.text);
    Assert.False(seviye.TebriklerDialog.enabled);
    AnaMenu.MolozKamyondaki = 100;
    // One piece in the truck reads 1%; at 100 the level wins, hiding pause, stopping time and
    // saving the score.
    Mesaj(seviye, "FixedUpdate");
    Assert.Equal((true, true, false, 0f, 42), (seviye.TebriklerDialog.enabled, seviye.TebriklerOK.enabled, seviye.PauseButonu.enabled, Time.timeScale, Skor));
    Time.timeScale = 1;
    seviye.TebriklerDialog.enabled = false;
    // With the dialog closed by hand, another FixedUpdate does not reopen it, so the win happens
    // once.
    Mesaj(seviye, "FixedUpdate");
    Assert.False(seviye.TebriklerDialog.enabled);

    seviye.Kontak.enabled = true;
    Mesaj(seviye, "OnChunkDetach");
    // Game over opens between 1.9 s and 2.1 s after the break, hiding the ignition and stopping
    // time.
    Time.Advance(1.9f);
    Assert.False(seviye.OyunBittiDLG.enabled);
    Time.Advance(0.2f);
    Assert.Equal((true, true, false, 0f), (seviye.OyunBittiDLG.enabled, seviye.OyunBittiExit.enabled, seviye.Kontak.enabled, Time.timeScale));
  }

  [Fact]
  public void BrokenStonesCountDoublePastEightyAndAHundredWinsOnce()
  {
    var seviye = Kur<Seviye3>("YOK");
    var tas = Kur<Seviye3>("Tas");
    Seviye3.ToplamTasParcasi = 50;
    Mesaj(seviye, "Start");
    Mesaj(tas, "Start");
    // Start on the level instance resets the total from 50 to 0.
    Assert.Equal(0, Seviye3.ToplamTasParcasi);
    Mesaj(tas, "OnChunkDetach");
    // The first detach plays two one-shots, the second being KepceSesi; with sound off, later
    // detaches add none.
    Assert.Equal(2, tas.audio.oneShots.Count);
    Assert.Same(tas.KepceSesi, tas.audio.oneShots[1]);
    AnaMenu.SesVarmi = 0;
    foreach (var parca in Enumerable.Range(0, 81)) Mesaj(tas, "OnChunkDetach");
    Assert.Equal(2, tas.audio.oneShots.Count);
    Mesaj(seviye, "FixedUpdate");
    // The first detach plus 81 more is 82 detaches, but the display reads 83, so one detach past
    // eighty counted twice.
    Assert.Equal("Destroyed: 83/100", seviye.BilgiYazisi.text);
    Assert.False(seviye.TebriklerDialog.enabled);

    Seviye3.ToplamTasParcasi = 99;
    // From 99 one detach gives 101, again a double step, which passes 100 and wins.
    Mesaj(tas, "OnChunkDetach");
    Mesaj(seviye, "FixedUpdate");
    Assert.Equal("Destroyed: 101/100", seviye.BilgiYazisi.text);
    Assert.Equal((true, true, 0f, 42), (seviye.TebriklerDialog.enabled, seviye.TebriklerOK.enabled, Time.timeScale, Skor));
    seviye.TebriklerDialog.enabled = false;
    Mesaj(seviye, "FixedUpdate");
    Assert.False(seviye.TebriklerDialog.enabled);
  }

  [Fact]
  public void TrucksCountRocksFinishAtThreeAndTwelveRocksOrFourTrucksWin()
  {
    var seviye = Kur<Seviye4>("YOK");
    Seviye4.YuklenenKayalar = Seviye4.BitenKamyon = 3;
    Mesaj(seviye, "Start");
    var kamyon = Kur<Seviye4>("Kamyon1");
    Gir(kamyon, "Tas");
    Mesaj(kamyon, "OnTriggerExit", Gir(kamyon, "Kaya"));
    // A Tas entering is ignored, and a Kaya entering then leaving nets zero for the truck and the
    // global count.
    Assert.Equal((0, 0), (kamyon.Tamperimdeki, Seviye4.YuklenenKayalar));
    foreach (var kaya in Enumerable.Range(0, 3)) Gir(kamyon, "Kaya");
    Mesaj(seviye, "FixedUpdate");
    Assert.Equal("Loaded Rocks: 3/12", seviye.BilgiYazisi.text);
    // A truck with three rocks stays until 2.9 s, then by 3.1 s turns green, is counted as
    // finished and is removed.
    Time.Advance(2.9f);
    Assert.True(kamyon.gameObject);
    Time.Advance(0.2f);
    Assert.Equal((Color.green, 1), (kamyon.Kamyon.renderer.material.color, Seviye4.BitenKamyon));
    Assert.False(kamyon.gameObject);

    var dolu = Kur<Seviye4>("Kamyon2");
    // A truck already holding 4 takes no more rocks, and the global count stays 3.
    dolu.Tamperimdeki = 4;
    Gir(dolu, "Kaya");
    Assert.Equal((4, 3), (dolu.Tamperimdeki, Seviye4.YuklenenKayalar));
    Mesaj(seviye, "FixedUpdate");
    Assert.False(seviye.TebriklerDialog.enabled);
    // Either 12 loaded rocks or 4 finished trucks wins on its own, each checked on a fresh
    // instance.
    foreach (var (yuklenen, biten) in new[] { (12, 0), (0, 4) })
    {
      var denetci = Kur<Seviye4>("YOK");
      (Seviye4.YuklenenKayalar, Seviye4.BitenKamyon) = (yuklenen, biten);
      Mesaj(denetci, "FixedUpdate");
      Assert.Equal((true, 0f, 42), (denetci.TebriklerDialog.enabled, Time.timeScale, Skor));
      Time.timeScale = 1;
    }

    Mesaj(seviye, "OnChunkDetach2");
    Time.Advance(1.9f);
    Assert.False(seviye.OyunBittiDLG.enabled);
    Time.Advance(0.2f);
    // OnChunkDetach2 opens game over after two seconds, and here the ignition stays enabled.
    Assert.Equal((true, true, true), (seviye.OyunBittiDLG.enabled, seviye.OyunBittiExit.enabled, seviye.Kontak.enabled));
  }

  [Fact]
  public void CutLampsCountAndSixWinOnceWhileABreakEndsTheGame()
  {
    var seviye = Kur<Seviye5>("YOK");
    var lamba = Kur<Seviye5>("Lamba");
    // Start resets the lamp count from 3; sound is then turned off so the cuts play nothing.
    Seviye5.ToplamAmpul = 3;
    Mesaj(seviye, "Start");
    AnaMenu.SesVarmi = 0;
    foreach (var kesilen in Enumerable.Range(0, 5)) Mesaj(lamba, "OnChunkDetach");
    Mesaj(seviye, "FixedUpdate");
    Assert.Equal(("Completed: 5/6", false), (seviye.BilgiYazisi.text, seviye.TebriklerDialog.enabled));
    Mesaj(lamba, "OnChunkDetach");
    Mesaj(seviye, "FixedUpdate");
    Assert.Equal(("Completed: 6/6", true, 0f, 42), (seviye.BilgiYazisi.text, seviye.TebriklerDialog.enabled, Time.timeScale, Skor));
    seviye.TebriklerDialog.enabled = false;
    // Closing the dialog and running FixedUpdate again does not reopen it.
    Mesaj(seviye, "FixedUpdate");
    Assert.False(seviye.TebriklerDialog.enabled);

    // Time is restarted after the win stopped it, before the break and its two-second wait.
    Time.timeScale = 1;
    Mesaj(lamba, "OnChunkDetach2");
    Assert.Equal(new[] { lamba.KepceSesi }, lamba.audio.oneShots);
    Time.Advance(2);
    Assert.Equal((true, true, true), (lamba.OyunBittiDLG.enabled, lamba.OyunBittiExit.enabled, lamba.Kontak.enabled));
  }
}
