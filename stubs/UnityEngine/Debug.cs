// Stand-in for Unity's Debug: there is no renderer, so a ray draws nothing.
namespace UnityEngine;

public static class Debug
{
    public static void DrawRay(Vector3 start, Vector3 dir)
    {
    }
}
