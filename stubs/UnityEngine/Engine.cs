// Stand-in for Unity's player loop, not part of Unity's API: the running level, its frames, and the levels the host hands in.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static System.Action[] levels;
    public static List<GameObject> objects = new List<GameObject>();
    public static bool quit;
    public static int frames;
    internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    internal static List<Pending> destroys = new List<Pending>();
    internal static int loading = -1;

    internal class Pending
    {
        public GameObject obj;
        public float time;
    }

    public static void Load(int level)
    {
        objects.Clear();
        behaviours.Clear();
        destroys.Clear();
        Physics.Clear();
        loading = -1;
        System.Console.WriteLine("level " + level);
        levels[level]();
    }

    /// <summary>
    /// This loop calls only Start and Update, then steps physics once per frame with the frame
    /// time. Unity also runs Awake, FixedUpdate and LateUpdate, and steps physics on a fixed
    /// timestep.
    /// </summary>
    public static void Frame(float seconds, HashSet<KeyCode> keys)
    {
        frames++;
        Input.before = Input.held;
        Input.held = keys;
        Time.deltaTime = seconds * Time.timeScale;
        StartScripts();
        foreach (MonoBehaviour script in behaviours.ToArray())
        {
            if (script.started && Runs(script))
            {
                script.Call("Update");
            }
        }
        Physics.Step();
        // A due object is only marked and detached, while Unity also calls OnDestroy on its
        // scripts.
        foreach (Pending pending in destroys.ToArray())
        {
            pending.time -= Time.deltaTime;
            if (pending.time <= 0)
            {
                destroys.Remove(pending);
                pending.obj.destroyed = true;
                pending.obj.transform.parent = null;
                Prefab(pending.obj);
            }
        }
        LoadPending();
    }

    public static void StartScripts()
    {
        foreach (MonoBehaviour script in behaviours.ToArray())
        {
            if (!script.started && Runs(script))
            {
                script.started = true;
                script.Call("Start");
            }
        }
    }

    public static void LoadPending()
    {
        if (loading >= 0)
        {
            Load(loading);
        }
    }

    static bool Runs(MonoBehaviour script)
    {
        return script.enabled && script.gameObject.activeInHierarchy;
    }

    // Keeps an object and its children out of the running level, as a prefab or once destroyed.
    public static GameObject Prefab(GameObject go)
    {
        objects.Remove(go);
        foreach (Component c in go.components)
        {
            if (c is MonoBehaviour script)
            {
                behaviours.Remove(script);
            }
        }
        foreach (Transform child in go.transform.children)
        {
            Prefab(child.gameObject);
        }
        return go;
    }

    internal static GameObject Instantiate(GameObject original)
    {
        Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
        GameObject clone = Copy(original, null, copies);
        foreach (Object copy in copies.Values)
        {
            for (System.Type t = copy.GetType(); copy is Component && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(copy) is Object part && copies.ContainsKey(part))
                    {
                        field.SetValue(copy, copies[part]);
                    }
                }
            }
        }
        return clone;
    }

    static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
    {
        GameObject go = new GameObject(original.name);
        go.tag = original.tag;
        go.layer = original.layer;
        go.SetActive(original.activeSelf);
        go.components.Clear();
        copies[original] = go;
        foreach (Component c in original.components)
        {
            Component copy = c.Copy(go);
            copies[c] = copy;
            go.components.Add(copy);
            if (copy is MonoBehaviour script)
            {
                script.started = false;
                behaviours.Add(script);
            }
        }
        go.transform = (Transform)copies[original.transform];
        go.transform.parentTransform = null;
        go.transform.children = new List<Transform>();
        go.transform.parent = parent;
        foreach (Transform child in original.transform.children)
        {
            Copy(child.gameObject, go.transform, copies);
        }
        return go;
    }
}
