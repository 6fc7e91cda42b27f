// Stand-in for Unity's Input: the keys the host holds this frame and held the frame before.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
    internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
    internal static HashSet<KeyCode> before = new HashSet<KeyCode>();

    public static bool GetKey(KeyCode key)
    {
        return held.Contains(key);
    }

    public static bool GetKeyDown(KeyCode key)
    {
        return held.Contains(key) && !before.Contains(key);
    }
}
