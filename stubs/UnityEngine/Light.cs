// Stand-in for Unity's Light: nothing is lit, the intensity is kept.
namespace UnityEngine;

public class Light : Behaviour
{
    public float intensity = 1;
}
