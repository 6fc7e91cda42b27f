// Stand-in for Unity's Random.
namespace UnityEngine;

public static class Random
{
    static System.Random random = new System.Random();

    /// <summary>
    /// NextDouble never returns 1, while Unity's Random.value can.
    /// </summary>
    public static float value { get { return (float)random.NextDouble(); } }

    public static int Range(int min, int max)
    {
        return random.Next(min, max);
    }

    public static float Range(float min, float max)
    {
        return min + (max - min) * value;
    }
}
