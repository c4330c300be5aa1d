using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part of a scene, made in code: objects with the game's scripts on them, wired as a
/// scene wires them.
/// </summary>
public static class Sahne
{
  public static readonly List<GameObject> Nesneler = new List<GameObject>();

  /// <summary>
  /// A new scene of that level: the objects of the one before are let go.
  /// </summary>
  public static void Yukle(int seviye)
  {
    Nesneler.Clear();
    Application.LoadLevel(seviye);
  }

  /// <summary>
  /// An object with a collider, a sound and a renderer, as the scripts' objects have, and the
  /// script on it. Each reference the script holds that is still empty gets an object of its
  /// own, named after the field; the textures, texts, lights and cameras among them start hidden,
  /// for the host to show those that its scene shows.
  /// </summary>
  public static T Kur<T>(string ad, string etiket = "Untagged") where T : Component, new()
  {
    var nesne = Govde(ad, etiket).gameObject;
    nesne.AddComponent<AudioSource>();
    nesne.AddComponent<Renderer>();
    var betik = nesne.AddComponent<T>();
    foreach (var alan in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
      if (alan.GetValue(betik) == null && typeof(UnityEngine.Object).IsAssignableFrom(alan.FieldType))
        alan.SetValue(betik, Yap(alan.FieldType, alan.Name));
    return betik;
  }

  /// <summary>
  /// A plain object that can be touched: the ground, a wall, a rock.
  /// </summary>
  public static Collider Govde(string ad, string etiket = "Untagged")
  {
    var nesne = new GameObject(ad) { tag = etiket };
    Nesneler.Add(nesne);
    return nesne.AddComponent<Collider>();
  }

  /// <summary>
  /// Another object with the same script and the same references, as a scene's buttons share the
  /// menu's textures.
  /// </summary>
  public static T Kopya<T>(T betik) where T : Component
  {
    var kopya = (GameObject)UnityEngine.Object.Instantiate(betik.gameObject, betik.transform.position, betik.transform.rotation);
    Nesneler.Add(kopya);
    return kopya.GetComponent<T>();
  }

  static object Yap(Type tur, string ad)
  {
    if (tur == typeof(GameObject) || typeof(Component).IsAssignableFrom(tur))
    {
      var nesne = new GameObject(ad);
      Nesneler.Add(nesne);
      if (tur == typeof(GameObject)) return nesne.AddComponent<Renderer>().gameObject;
      if (tur == typeof(Transform)) return nesne.transform;
      var parca = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tur).Invoke(nesne, null);
      if (parca is Behaviour davranis) davranis.enabled = false;
      return parca;
    }
    var varlik = (UnityEngine.Object)Activator.CreateInstance(tur);
    varlik.name = ad;
    return varlik;
  }
}
