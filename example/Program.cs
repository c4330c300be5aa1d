// The start: one short walk through the game's scripts, with this program doing the engine's part
// on the stand-in of stubs/UnityEngine. It prints what the player would see after each step.
using System;
using System.Linq;
using UnityEngine;

static void Goster(string adim)
{
  Console.WriteLine("== " + adim);
  // Where(n => n) uses the engine's bool test, so destroyed objects drop out of the listing.
  foreach (var yazi in Sahne.Nesneler.Where(n => n).Select(n => n.GetComponent<GUIText>()).Where(y => y != null && y.text != null))
    Console.WriteLine("  " + yazi.name + ": " + yazi.text);
  // Kur starts every made texture hidden, so only those that the scripts or this program enable
  // are listed.
  var gorunen = Sahne.Nesneler.Where(n => n).Select(n => n.GetComponent<GUITexture>()).Where(t => t != null && t.enabled).Select(t => t.name);
  Console.WriteLine("  showing: " + string.Join(", ", gorunen));
  Console.WriteLine("  level: " + Application.loadedLevel + ", time scale: " + Time.timeScale + ", screen: " + Screen.width + "x" + Screen.height);
  Console.WriteLine("  saved: score " + PlayerPrefs.GetInt("ExcavatorSimulatorScore", 0) + ", sound " + PlayerPrefs.GetInt("ExcavatorSimulatorSes", 1));
}

// 1. Main menu (level 0), on a device whose native screen is 1280x720.
Screen.width = 1280;
Screen.height = 720;
Sahne.Yukle(0);
var menu = Sahne.Kur<AnaMenu>("AnaMenu");
// Shown by hand, as the scene would show them, since Kur left them hidden.
foreach (var dugme in new[] { menu.PlayBn, menu.AboutBn, menu.ShareBn, menu.ScoreBn, menu.SettingsBn, menu.ExitBn, menu.SesVar })
  dugme.enabled = true;
menu.gameObject.SendMessage("Start");
Goster("main menu");
// The copy shares the menu's references, so what its tap changes shows on the menu's own textures
// and texts.
var sesBn = Sahne.Kopya(menu);
sesBn.NesneGorevi = "Ses";
sesBn.gameObject.SendMessage("OnMouseDown");
Goster("sound button tapped");
var playBn = Sahne.Kopya(menu);
playBn.NesneGorevi = "Play";
playBn.gameObject.SendMessage("OnMouseDown");
Goster("Play tapped");

// 2. Mission screen (level 4).
Sahne.Yukle(Application.loadedLevel);
var gorev3 = Sahne.Kur<GUISistem>("Gorev3Bn");
gorev3.NesneKimligi = "Gorev3";
gorev3.gameObject.SendMessage("OnMouseDown");
Goster("mission 3 tapped");
// Any waits that the tap started fall due only once game time passes.
Time.Advance(0.5f);
Goster("half a second later, attachment " + AnaMenu.Aparat);

// 3. Mission 3 (level 5).
Sahne.Yukle(Application.loadedLevel);
var seviye = Sahne.Kur<Seviye3>("Seviye3");
seviye.PauseButonu.enabled = true;
seviye.gameObject.SendMessage("Start");
// All three attachments are made, and Start keeps only the chosen one, as the closing listing
// shows.
var aparatlar = new[] { "Kepce", "Kirici", "Makas" }.Select(ad => Sahne.Kur<Carpismalar>(ad)).ToArray();
foreach (var aparat in aparatlar)
{
  aparat.Kimlik = aparat.name;
  aparat.gameObject.SendMessage("Start");
}
var palet = Sahne.Kur<Palet>("SolPalet");
palet.Kimlik = "SolPalet";
var ileri = Sahne.Kur<Kepce>("IleriBn");
ileri.Kimlik = "Ileri";
ileri.gameObject.SendMessage("OnMouseDown");
Time.Advance(1);
palet.gameObject.SendMessage("FixedUpdate");
Console.WriteLine("  forward held: track offset " + palet.renderer.material.GetTextureOffset("_MainTex").y + ", engine sound " + palet.audio.isPlaying);
ileri.gameObject.SendMessage("OnMouseUp");
Time.Advance(1);
palet.gameObject.SendMessage("FixedUpdate");
Console.WriteLine("  forward released a second ago: track offset " + palet.renderer.material.GetTextureOffset("_MainTex").y + ", engine sound " + palet.audio.isPlaying);

var kirici = aparatlar[1];
kirici.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = Sahne.Govde("Kaya", "Kaya") });
// The breaker's pile starts moving only after a wait, so time passes before it is stepped.
Time.Advance(1);
foreach (var adim in Enumerable.Range(0, 2))
{
  kirici.gameObject.SendMessage("FixedUpdate");
  Console.WriteLine("  breaker on rock: pile at " + kirici.KiriciKazik.transform.localPosition.y);
}
var tas = Sahne.Kur<Seviye3>("Tas");
tas.NesneKimligi = "Tas";
// Each pass breaks one more stone and lets the level recount. The loop ends only when the win
// dialog shows.
while (!seviye.TebriklerDialog.enabled)
{
  tas.gameObject.SendMessage("OnChunkDetach");
  seviye.gameObject.SendMessage("FixedUpdate");
}
Goster("mission 3, stones broken; attachments left: " + string.Join(", ", aparatlar.Where(a => a.gameObject).Select(a => a.name)));

// 4. The pause menu's exit button.
var cikis = Sahne.Kur<NesneTaniyici>("PauseExitBn");
cikis.Tip = "PauseExit";
cikis.gameObject.SendMessage("OnMouseDown");
Goster("pause exit tapped");
