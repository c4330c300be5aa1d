using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in a new scene with time running, no input and sound on, and reaches the
/// scripts only by the engine's messages.
/// </summary>
public abstract class SahneTesti
{
  protected SahneTesti()
  {
    Sahne.Yukle(-1);
    Time.timeScale = 1;
    Input.touches = new Touch[0];
    Input.keysDown.Clear();
    AnaMenu.SesVarmi = 1;
    AnaMenu.Skor = 42;
    PlayerPrefs.SetInt("ExcavatorSimulatorScore", 0);
  }

  protected static int Skor => PlayerPrefs.GetInt("ExcavatorSimulatorScore", 0);

  protected static void Mesaj(Component betik, string ad, object deger = null) => betik.gameObject.SendMessage(ad, deger);

  protected static void Carp(Component betik, string ad, string etiket = "Untagged") => Mesaj(betik, "OnCollisionEnter", new Collision { collider = Sahne.Govde(ad, etiket) });

  protected static Collider Gir(Component betik, string ad, string etiket = "Untagged")
  {
    var diger = Sahne.Govde(ad, etiket);
    Mesaj(betik, "OnTriggerEnter", diger);
    return diger;
  }

  protected static T Kur<T>(string kimlik) where T : Component, new()
  {
    var betik = Sahne.Kur<T>(kimlik);
    var alan = typeof(T).GetField("NesneKimligi") ?? typeof(T).GetField("Kimlik") ?? typeof(T).GetField("Tip") ?? typeof(T).GetField("NesneGorevi");
    alan?.SetValue(betik, kimlik);
    return betik;
  }
}
