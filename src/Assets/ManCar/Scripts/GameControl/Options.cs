/*
 * Static sound switches shared across scenes: background music and sound effects.
 */
using UnityEngine;

public class Options : MonoBehaviour
{

    public static bool backMusic = true;
    public static bool efxMusic = true;
}
