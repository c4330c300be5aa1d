/// <summary>
/// Holds a serializable pair of 2D points, min and max, both starting at zero.
/// </summary>
[System.Serializable]
public class Boundary
{
    public UnityEngine.Vector2 min;
    public UnityEngine.Vector2 max;

    public Boundary()
    {
        min = UnityEngine.Vector2.zero;
        max = UnityEngine.Vector2.zero;
    }
}
