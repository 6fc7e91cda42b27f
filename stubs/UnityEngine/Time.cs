// Stand-in for Unity's Time.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime { get; internal set; }
    public static float timeScale = 1;
}
