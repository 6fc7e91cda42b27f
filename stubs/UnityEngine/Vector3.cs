// Stand-in for Unity's Vector3.
namespace UnityEngine;

/// <summary>
/// A three-float vector with Unity-style arithmetic and helpers.
/// </summary>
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

    public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
    public static Vector3 up { get { return new Vector3(0, 1, 0); } }
    public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
    public static Vector3 right { get { return new Vector3(1, 0, 0); } }
    public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

    /// <summary>
    /// Indexes other than 0 or 1 reach z here; Unity throws outside 0 to 2.
    /// </summary>
    internal float this[int i]
    {
        get { return i == 0 ? x : i == 1 ? y : z; }
        set
        {
            if (i == 0) x = value;
            else if (i == 1) y = value;
            else z = value;
        }
    }

    public float magnitude { get { return System.MathF.Sqrt(x * x + y * y + z * z); } }
    public Vector3 normalized { get { return magnitude > 1e-5f ? this / magnitude : zero; } }

    public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
    public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    public static Vector3 operator *(float d, Vector3 a) { return a * d; }
    public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

    public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
    public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
    public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

    /// <summary>
    /// A zero vector gives 90 degrees here, unlike Unity, which returns 0.
    /// </summary>
    public static float Angle(Vector3 from, Vector3 to)
    {
        float cos = System.Math.Clamp(Dot(from.normalized, to.normalized), -1f, 1f);
        return System.MathF.Acos(cos) * 180f / System.MathF.PI;
    }

    public override string ToString()
    {
        return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
    }
}
