// Stand-in of the engine's math types (UnityEngine 4.x script API): the vector, rotation and
// number helpers that the scripts call, with real math.
namespace UnityEngine
{
  public struct Vector2
  {
    public float x;
    public float y;

    public Vector2(float x, float y)
    {
      this.x = x;
      this.y = y;
    }

    public static Vector2 zero => new Vector2(0, 0);

    public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
  }

  public struct Vector3
  {
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public static Vector3 up => new Vector3(0, 1, 0);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
  }

  public struct Quaternion
  {
    public float x;
    public float y;
    public float z;
    public float w;

    // Degrees, turned about z, then x, then y, as the engine orders them.
    public static Quaternion Euler(float x, float y, float z)
    {
      float yari = (float)System.Math.PI / 360;
      float sx = (float)System.Math.Sin(x * yari), cx = (float)System.Math.Cos(x * yari);
      float sy = (float)System.Math.Sin(y * yari), cy = (float)System.Math.Cos(y * yari);
      float sz = (float)System.Math.Sin(z * yari), cz = (float)System.Math.Cos(z * yari);
      return new Quaternion
      {
        x = cy * sx * cz + sy * cx * sz,
        y = sy * cx * cz - cy * sx * sz,
        z = cy * cx * sz - sy * sx * cz,
        w = cy * cx * cz + sy * sx * sz,
      };
    }

    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
      // v + 2w(q×v) + 2q×(q×v), the vector turned by the unit quaternion q.
      float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
      return new Vector3(
        v.x + q.w * tx + q.y * tz - q.z * ty,
        v.y + q.w * ty + q.z * tx - q.x * tz,
        v.z + q.w * tz + q.x * ty - q.y * tx);
    }
  }

  public struct Color
  {
    public float r;
    public float g;
    public float b;
    public float a;

    public static Color green => new Color { g = 1, a = 1 };
  }

  public static class Mathf
  {
    public static float Round(float f) => (float)System.Math.Round(f);

    public static float Abs(float f) => System.Math.Abs(f);
  }

  public static class Random
  {
    static readonly System.Random kaynak = new System.Random();

    // The upper bound is left out: Range(0, 7) gives 0 to 6.
    public static int Range(int min, int max) => kaynak.Next(min, max);
  }
}
