// Stand-in for Unity's UI Toggle: on or off.
namespace UnityEngine.UI;

public class Toggle : Behaviour
{
    public bool isOn = true;
}
