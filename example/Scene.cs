/*
 * Makes level objects as Unity's inspector would set them up: plain objects, tagged collider
 * boxes, hidden panels, named sprite lists, sound sources, tinted renderers and handler buttons.
 * Bug, DashBar and Animation combine the simpler helpers, and Animation returns a template kept
 * out of the running level.
 */
using UnityEngine;
using UnityEngine.UI;

// What Unity's scene files hold: helpers that make a level's objects as the inspector would.
public static class Scene
{
    public static GameObject Make(string name, float x, float y, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        // The parent is set before the position, so x and y are local to it, and z is always 0.
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    public static GameObject Box(string name, float x, float y, float width, float height, bool trigger, string tag = "Untagged", Transform parent = null)
    {
        GameObject go = Make(name, x, y, parent);
        go.tag = tag;
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(width, height, 2);
        box.isTrigger = trigger;
        return go;
    }

    public static GameObject Hidden(string name, Transform parent = null)
    {
        GameObject go = Make(name, 0, 0, parent);
        // Children of a hidden object are inactive in hierarchy too, so buttons under it can't be
        // clicked.
        go.SetActive(false);
        return go;
    }

    public static Sprite[] Sprites(string name, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            // Names start at name1, so Sprites("pump", 4) gives pump1 to pump4; the sprites carry
            // no image.
            sprites[i] = new Sprite { name = name + (i + 1) };
        }
        return sprites;
    }

    public static AudioSource Sound(string name, bool loop)
    {
        AudioSource sound = Make(name, 0, 0).AddComponent<AudioSource>();
        sound.loop = loop;
        return sound;
    }

    public static SpriteRenderer Sprite(GameObject go, float alpha = 1)
    {
        SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
        renderer.color = new Color(1, 1, 1, alpha);
        return renderer;
    }

    public static Button Button(string handler, MonoBehaviour target, Transform parent, bool toggle = false)
    {
        // The object is named after its handler, so show lists a button under the name that click
        // takes.
        Button button = Make(handler, 0, 0, parent).AddComponent<Button>();
        button.handler = handler;
        button.target = target;
        if (toggle)
        {
            // A toggle button's Click flips this Toggle before it calls the handler.
            button.toggle = button.gameObject.AddComponent<Toggle>();
        }
        return button;
    }

    // A blinking dash bar (CarDashBar) over its owner.
    public static GameObject DashBar(Transform owner)
    {
        GameObject bar = Make(owner.name + "DashBar", 0, 1, owner);
        Sprite(bar);
        bar.AddComponent<CarDashBar>();
        return bar;
    }

    // A bug's Bug_Movement with the kinematic Rigidbody, lights, tail, sound and dash bar it uses.
    public static Bug_Movement Bug(GameObject bug)
    {
        bug.AddComponent<Rigidbody>().isKinematic = true;
        Bug_Movement move = bug.AddComponent<Bug_Movement>();
        move.light1 = Make("BugLight1", -0.2f, 0.3f, bug.transform).AddComponent<Light>();
        move.light2 = Make("BugLight2", 0.2f, 0.3f, bug.transform).AddComponent<Light>();
        move.light1.intensity = 8;
        move.light2.intensity = 8;
        // The tail starts hidden; the lights sit at local (±0.2, 0.3).
        move.tail = Hidden("BugTail", bug.transform);
        move.bugMusic = Sound("BugMusic", false);
        move.DashBar = DashBar(bug.transform);
        return move;
    }

    // An animation that plays its frames once and is gone: an explosion, a bounce, the ground breaking.
    public static GameObject Animation(string name)
    {
        // Prefab runs first, so the DoAnimation added next is not registered on the template; only
        // Instantiate copies register and start it.
        GameObject go = Engine.Prefab(Make(name, 0, 0));
        Sprite(go);
        go.AddComponent<DoAnimation>().explosion = Sprites(name, 4);
        return go;
    }
}
