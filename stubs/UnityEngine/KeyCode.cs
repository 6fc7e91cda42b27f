// Stand-in for Unity's KeyCode: the keys the game reads.
namespace UnityEngine;

public enum KeyCode
{
    A,
    D,
    Space,
    LeftArrow,
    RightArrow,
    KeypadEnter,
    Escape
}
