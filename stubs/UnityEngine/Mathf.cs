// Stand-in for Unity's Mathf.
namespace UnityEngine;

public static class Mathf
{
    public static float Lerp(float a, float b, float t)
    {
        return a + (b - a) * System.Math.Clamp(t, 0f, 1f);
    }

    public static float Abs(float f)
    {
        return System.Math.Abs(f);
    }
}
