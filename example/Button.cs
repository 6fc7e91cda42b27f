using UnityEngine;
using UnityEngine.UI;

// The UI button or toggle of a scene: a click flips the toggle, then calls the script method handler on target.
public class Button : MonoBehaviour
{
    public string handler;
    public MonoBehaviour target;
    public Toggle toggle;

    public void Click()
    {
        if (toggle != null)
        {
            toggle.isOn = !toggle.isOn;
        }
        target.GetType().GetMethod(handler).Invoke(target, null);
    }
}
