// Stand-in of the engine's built-in components and assets (UnityEngine 4.x script API): they keep
// what the scripts set on them where the host can read it, and draw or play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
  public class Texture : Object { }

  public class Texture2D : Texture { }

  public class AudioClip : Object { }

  public class GUITexture : Behaviour
  {
    public Texture texture;
  }

  public class GUIText : Behaviour
  {
    public string text;
  }

  public class Light : Behaviour { }

  public class Camera : Behaviour { }

  public class Collider : Component { }

  public class Collision
  {
    public Collider collider;
  }

  public class ParticleEmitter : Component
  {
    public bool emit;
  }

  public class Renderer : Component
  {
    public Material material = new Material();
  }

  public class Material : Object
  {
    readonly Dictionary<string, Vector2> kaydirmalar = new Dictionary<string, Vector2>();
    public Color color;

    public void SetTextureOffset(string propertyName, Vector2 offset) => kaydirmalar[propertyName] = offset;

    public Vector2 GetTextureOffset(string propertyName) => kaydirmalar.TryGetValue(propertyName, out var offset) ? offset : Vector2.zero;
  }

  public class AudioSource : Behaviour
  {
    // The clips given to PlayOneShot, in order, for the host to read.
    public readonly List<AudioClip> oneShots = new List<AudioClip>();
    public float pitch = 1;

    public bool isPlaying { get; private set; }

    public void Play() => isPlaying = true;

    public void Stop() => isPlaying = false;

    public void PlayOneShot(AudioClip clip) => oneShots.Add(clip);
  }

  public sealed class AddComponentMenu : System.Attribute
  {
    public AddComponentMenu(string menuName) { }
  }
}
