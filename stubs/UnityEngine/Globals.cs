// Stand-in of the engine's static services (UnityEngine 4.x script API): game time, input, screen,
// saved prefs (in memory) and the application, set and read by the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  public static class Time
  {
    static readonly List<(float zaman, Action yapilacak)> bekleyenler = new List<(float, Action)>();
    public static float timeScale = 1;
    public static float time;
    public static float timeSinceLevelLoad;

    internal static void Schedule(float gecikme, Action yapilacak) => bekleyenler.Add((time + gecikme, yapilacak));

    internal static void EndScene() => bekleyenler.Clear();

    // The host lets game time pass: waits and timed destroys fall due in their order, and
    // nothing passes while timeScale is 0.
    public static void Advance(float seconds)
    {
      float hedef = time + seconds * timeScale;
      while (timeScale > 0)
      {
        var siradaki = bekleyenler.Where(b => b.zaman <= hedef).OrderBy(b => b.zaman).FirstOrDefault();
        if (siradaki.yapilacak == null) break;
        bekleyenler.Remove(siradaki);
        timeSinceLevelLoad += siradaki.zaman - time;
        time = siradaki.zaman;
        siradaki.yapilacak();
      }
      if (timeScale > 0)
      {
        timeSinceLevelLoad += hedef - time;
        time = hedef;
      }
    }
  }

  public class WaitForSeconds
  {
    internal readonly float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
  }

  public enum KeyCode { Escape = 27 }

  public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

  public struct Touch
  {
    public TouchPhase phase;
    public Vector2 position;
    public Vector2 deltaPosition;
  }

  public static class Input
  {
    // Set by the host: the fingers on the screen and the keys down this frame.
    public static Touch[] touches = new Touch[0];
    public static readonly List<KeyCode> keysDown = new List<KeyCode>();

    public static int touchCount => touches.Length;

    public static Touch GetTouch(int index) => touches[index];

    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

    public static bool GetKeyDown(string name) => Enum.TryParse(name, true, out KeyCode key) && GetKeyDown(key);
  }

  public static class Screen
  {
    public static int width;
    public static int height;

    public static void SetResolution(int width, int height, bool fullscreen)
    {
      Screen.width = width;
      Screen.height = height;
    }
  }

  public static class PlayerPrefs
  {
    static readonly Dictionary<string, object> kayitlar = new Dictionary<string, object>();

    public static int GetInt(string key, int defaultValue) => kayitlar.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

    public static void SetInt(string key, int value) => kayitlar[key] = value;

    public static string GetString(string key, string defaultValue) => kayitlar.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

    public static void SetString(string key, string value) => kayitlar[key] = value;
  }

  public static class Application
  {
    // What the scripts asked of the world outside them, for the host to read.
    public static int loadedLevel;
    public static string openedURL;
    public static bool quitRequested;

    // The level asked for becomes the loaded one: its clock starts at 0, and the waits of the
    // scene before it end.
    public static void LoadLevel(int index)
    {
      loadedLevel = index;
      Time.timeSinceLevelLoad = 0;
      Time.EndScene();
    }

    public static void OpenURL(string url) => openedURL = url;

    public static void Quit() => quitRequested = true;
  }
}
