/*
 * Drives the menu, settings preview, mission screen and in-game button scripts only through engine
 * messages. It then checks the loaded level, time scale, saved prefs and AnaMenu statics those
 * messages leave behind. Kur builds a script and writes its identifier into whichever identity
 * field the type has. Dokun turns one menu into many buttons: it makes an instance from the menu,
 * gives it a task and sends OnMouseDown. Asserts then read dialogs and buttons through the
 * original menu, so those references must be shared with every instance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SahneTesti
{
  /// <summary>
  /// Returns the pressed instance so a test can send it a second message, as the sound toggle and
  /// the Escape check do.
  /// </summary>
  static AnaMenu Dokun(AnaMenu menu, string gorev)
  {
    var dugme = Sahne.Kopya(menu);
    dugme.NesneGorevi = gorev;
    Mesaj(dugme, "OnMouseDown");
    return dugme;
  }

  /// <summary>
  /// The five main buttons that the exit and about dialogs hide and restore; ExitBn is appended
  /// only where the test expects it to change too.
  /// </summary>
  static GUITexture[] Dugmeler(AnaMenu menu) => new[] { menu.PlayBn, menu.AboutBn, menu.ShareBn, menu.ScoreBn, menu.SettingsBn };

  [Fact]
  public void MainMenuStartReadsPrefsAndSetsTheResolutionFromTheNativeSizeOnce()
  {
    // Clearing CozunurlugeBak before the first Start is what lets that Start apply the saved
    // resolution type.
    AnaMenu.CozunurlugeBak = false;
    Screen.SetResolution(1280, 720, true);
    PlayerPrefs.SetInt("ExcavatorSimulatorScore", 7);
    PlayerPrefs.SetInt("ExcavatorSimulatorSes", 2);
    PlayerPrefs.SetString("ExcavatorSimulatorUc", "Makas");
    PlayerPrefs.SetString("ExcavatorSimulatorBody", "Mavi");
    PlayerPrefs.SetString("ExcavatorSimulatorCozunurlukTipi", "SD");
    Time.timeScale = 0;
    var menu = Kur<AnaMenu>("YOK");
    menu.SesVar.enabled = true;
    Mesaj(menu, "Start");
    // Start copies the saved score, sound value, attachment and body into AnaMenu's statics and
    // restarts time from 0 to 1.
    Assert.Equal((7, 2, "Makas", "Mavi", 1f), (AnaMenu.Skor, AnaMenu.SesVarmi, AnaMenu.Aparat, AnaMenu.Body, Time.timeScale));
    // With the saved sound value 2, Start shows SesYok and hides SesVar, even though SesVar was
    // enabled beforehand.
    Assert.True(menu.SesYok.enabled);
    Assert.False(menu.SesVar.enabled);
    // SD takes 1280x720 down to 960x540, three quarters of each side.
    Assert.Equal((960, 540), (Screen.width, Screen.height));
    Mesaj(menu, "Start");
    // A second SD Start still gives 960x540, not 720x405, so the size is taken from the native
    // 1280x720 each time rather than from the reduced screen.
    Assert.Equal((960, 540), (Screen.width, Screen.height));
    PlayerPrefs.SetString("ExcavatorSimulatorCozunurlukTipi", "HD");
    Mesaj(menu, "Start");
    Assert.Equal((1280, 720), (Screen.width, Screen.height));

    // A button's own instance loads nothing.
    PlayerPrefs.SetInt("ExcavatorSimulatorScore", 9);
    // An instance whose task is a button name does not load prefs, so Skor stays 7 although 9 was
    // saved.
    Mesaj(Kur<AnaMenu>("Play"), "Start");
    Assert.Equal(7, AnaMenu.Skor);
  }

  [Fact]
  public void MainMenuButtonsLoadTheirLevelsAndTheSoundButtonSavesEachChange()
  {
    var menu = Kur<AnaMenu>("YOK");
    Time.timeScale = 0;
    Dokun(menu, "Play");
    // Play loads level 4 and also resets the stopped clock to 1.
    Assert.Equal((4, 1f), (Application.loadedLevel, Time.timeScale));
    Dokun(menu, "Settings");
    Assert.Equal(2, Application.loadedLevel);
    Dokun(menu, "About");
    Assert.Equal(11, Application.loadedLevel);
    Dokun(menu, "FB");
    Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);

    // The base class starts with sound on, so this first press turns it off. Each GetInt default
    // is the opposite of the expected value, so a missing save would fail the assert.
    var ses = Dokun(menu, "Ses");
    Assert.Equal((0, 0), (AnaMenu.SesVarmi, PlayerPrefs.GetInt("ExcavatorSimulatorSes", 1)));
    Assert.Equal((true, false), (menu.SesYok.enabled, menu.SesVar.enabled));
    Mesaj(ses, "OnMouseDown");
    Assert.Equal((1, 1), (AnaMenu.SesVarmi, PlayerPrefs.GetInt("ExcavatorSimulatorSes", 0)));
    Assert.Equal((false, true), (menu.SesYok.enabled, menu.SesVar.enabled));

    // An unknown task leaves both the last loaded level and the sound flag unchanged.
    Dokun(menu, "Bilinmeyen");
    Assert.Equal((11, 1), (Application.loadedLevel, AnaMenu.SesVarmi));
  }

  [Fact]
  public void ExitDialogOpensByButtonOrBackKeyAndClosesOrQuits()
  {
    var menu = Kur<AnaMenu>("YOK");
    // The buttons are enabled first so that the exit dialog visibly hides them.
    foreach (var dugme in Dugmeler(menu)) dugme.enabled = true;
    Dokun(menu, "Exit");
    Assert.All(Dugmeler(menu).Append(menu.ExitBn), d => Assert.False(d.enabled));
    Assert.True(menu.KapatDlg.enabled && menu.KapatYes.enabled && menu.KapatNo.enabled);
    Dokun(menu, "ExitNO");
    Assert.All(Dugmeler(menu).Append(menu.ExitBn), d => Assert.True(d.enabled));
    Assert.False(menu.KapatDlg.enabled || menu.KapatYes.enabled || menu.KapatNo.enabled);

    // While Escape is held, Update on a button instance (Play) does nothing; only the YOK instance
    // opens the dialog, and a second Update closes it again.
    Input.keysDown.Add(KeyCode.Escape);
    Mesaj(Dokun(menu, "Play"), "Update");
    Assert.False(menu.KapatDlg.enabled);
    Mesaj(menu, "Update");
    Assert.True(menu.KapatDlg.enabled);
    Assert.All(Dugmeler(menu), d => Assert.False(d.enabled));
    Mesaj(menu, "Update");
    Assert.False(menu.KapatDlg.enabled);
    Assert.All(Dugmeler(menu).Append(menu.ExitBn), d => Assert.True(d.enabled));
    Input.keysDown.Clear();

    Dokun(menu, "Exit");
    // Cleared first so the assert shows that ExitYES itself requested the quit.
    Application.quitRequested = false;
    Dokun(menu, "ExitYES");
    Assert.True(Application.quitRequested);
    Assert.False(menu.KapatDlg.enabled);

    // The about dialog is opened by hand; AboutOK closes it and re-enables the main buttons.
    menu.AboutDlg.enabled = menu.AboutOK.enabled = true;
    Dokun(menu, "AboutOK");
    Assert.All(Dugmeler(menu), d => Assert.True(d.enabled));
    Assert.False(menu.AboutDlg.enabled || menu.AboutOK.enabled);
  }

  [Fact]
  public void SettingsPreviewTurnsTenDegreesPerHorizontalSwipeWithTheCameraOn()
  {
    Screen.SetResolution(1280, 720, true);
    var model = Kur<AyarlarDonder>("Model");
    model.DisKamera.enabled = true;
    model.transform.localEulerAngles = new Vector3(0, 90, 0);
    // Each swipe is a Began touch at (600, 300), then a Moved touch offset by (x, y), with one
    // FixedUpdate per phase.
    void Kaydir(float x, float y)
    {
      Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(600, 300) } };
      Mesaj(model, "FixedUpdate");
      Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(600 + x, 300 + y) } };
      Mesaj(model, "FixedUpdate");
    }
    Kaydir(100, 20);
    // A 100-pixel swipe to the right lowers y from 90 to 80.
    Assert.Equal(80, model.transform.localEulerAngles.y, 3);
    Kaydir(-100, 20);
    Kaydir(-300, 20);
    // Leftward swipes of 100 and 300 each add exactly ten, 80 to 90 to 100, so the swipe's length
    // does not matter.
    Assert.Equal(100, model.transform.localEulerAngles.y, 3);
    Kaydir(20, 100);
    // A mostly vertical swipe (20 across, 100 down) leaves the angle at 100.
    Assert.Equal(100, model.transform.localEulerAngles.y, 3);
    model.DisKamera.enabled = false;
    Kaydir(100, 0);
    // With DisKamera disabled even a purely horizontal swipe is ignored.
    Assert.Equal(100, model.transform.localEulerAngles.y, 3);
  }

  [Fact]
  public void MissionScreenShowsLoadingThenSetsTheAttachmentAndLoadsTheMission()
  {
    // Each mission button id is paired with the level it must load and the attachment it must set.
    var gorevler = new[] { ("Gorev1", 1, "Kepce"), ("Gorev2", 3, "Kepce"), ("Gorev3", 5, "Kirici"), ("Gorev4", 6, "Kepce"), ("Gorev5", 7, "Makas"),
      ("Gorev6", 9, "Kirici"), ("Gorev7", 10, "Kepce"), ("Gorev8", 8, "Makas"), ("Bonus01", 12, "Kepce"), ("Bonus02", 13, "Kepce") };
    foreach (var (kimlik, seviye, aparat) in gorevler)
    {
      Sahne.Yukle(4);
      AnaMenu.Aparat = "YOK";
      var dugme = Kur<GUISistem>(kimlik);
      Mesaj(dugme, "OnMouseDown");
      Assert.True(dugme.LoadingResmi.enabled);
      // At 0.3 s the loading picture is shown but nothing has changed; by 0.6 s the level and
      // attachment are set.
      Time.Advance(0.3f);
      Assert.Equal((4, "YOK"), (Application.loadedLevel, AnaMenu.Aparat));
      Time.Advance(0.3f);
      Assert.Equal((seviye, aparat), (Application.loadedLevel, AnaMenu.Aparat));
    }

    var cikis = Kur<GUISistem>("GorevEkraniExit");
    Mesaj(cikis, "OnMouseDown");
    Time.Advance(0.6f);
    Assert.Equal(0, Application.loadedLevel);
    Sahne.Yukle(4);
    // With Escape held only the GorevEkraniExit instance reacts, returning to level 0; Gorev1
    // stays on level 4.
    Input.keysDown.Add(KeyCode.Escape);
    Mesaj(Kur<GUISistem>("Gorev1"), "Update");
    Assert.Equal(4, Application.loadedLevel);
    Mesaj(cikis, "Update");
    Assert.Equal(0, Application.loadedLevel);
  }

  [Fact]
  public void InGameButtonsSetPowerSoundTheHornAndSwitchTheLights()
  {
    var guc = Kur<GUISistem>("GucDugmesi");
    var panel = new[] { guc.GucPaneli, guc.Salyangoz, guc.Kaplumbaga, guc.Tavsan };
    Mesaj(guc, "OnMouseDown");
    Assert.All(panel, p => Assert.True(p.enabled));
    Mesaj(guc, "OnMouseDown");
    Assert.All(panel, p => Assert.False(p.enabled));
    foreach (var (kimlik, simge, motorGucu) in new[] { ("Salyangoz", guc.Salyangoz, 1), ("Kaplumbaga", guc.Kaplumbaga, 2), ("Tavsan", guc.Tavsan, 3) })
    {
      // A fresh texture for each icon lets the assert prove that the power button took that icon's
      // texture.
      simge.texture = new Texture2D();
      // Reopen the panel, then press a copy whose id is the icon name; it sets MotorGucu to 1, 2
      // or 3 and closes the panel.
      Mesaj(guc, "OnMouseDown");
      var secim = Sahne.Kopya(guc);
      secim.NesneKimligi = kimlik;
      Mesaj(secim, "OnMouseDown");
      Assert.Equal((motorGucu, simge.texture), (AnaMenu.MotorGucu, guc.GucDugmesi.texture));
      Assert.All(panel, p => Assert.False(p.enabled));
    }

    var korna = Kur<GUISistem>("Korna");
    Mesaj(korna, "OnMouseDown");
    // While held, the horn shows BnKornaB and plays; OnMouseUp restores BnKornaA.
    Assert.Equal((korna.BnKornaB, true), (korna.KornaButonu.texture, korna.audio.isPlaying));
    Mesaj(korna, "OnMouseUp");
    Assert.Same(korna.BnKornaA, korna.KornaButonu.texture);
    korna.audio.Stop();
    // With sound off, pressing the horn plays nothing.
    AnaMenu.SesVarmi = 0;
    Mesaj(korna, "OnMouseDown");
    Assert.False(korna.audio.isPlaying);

    var isik = Kur<GUISistem>("Isik");
    var isiklar = new[] { isik.SolIsik, isik.SagIsik, isik.BomSolIsik, isik.BomSagIsik };
    // The light button toggles all four lights and swaps its own texture between BnIsikB and
    // BnIsikA, through the KornaButonu field.
    Mesaj(isik, "OnMouseDown");
    Assert.All(isiklar, i => Assert.True(i.enabled));
    Assert.Same(isik.BnIsikB, isik.KornaButonu.texture);
    Mesaj(isik, "OnMouseDown");
    Assert.All(isiklar, i => Assert.False(i.enabled));
    Assert.Same(isik.BnIsikA, isik.KornaButonu.texture);
  }
}
