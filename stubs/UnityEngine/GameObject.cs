// Stand-in for Unity's GameObject: name, tag, layer, active state and components.
using System.Collections.Generic;

namespace UnityEngine;

public class GameObject : Object
{
    public string tag = "Untagged";
    public int layer;
    public Transform transform;
    internal List<Component> components = new List<Component>();
    internal bool destroyed;
    bool active = true;

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public GameObject gameObject { get { return this; } }
    public bool activeSelf { get { return active; } }
    public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

    /// <summary>
    /// Only sets the flag, while Unity also calls OnEnable or OnDisable on the scripts.
    /// </summary>
    public void SetActive(bool value)
    {
        active = value;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        if (component is Transform t)
        {
            components.Remove(transform);
            components.Insert(0, t);
            transform = t;
        }
        else
        {
            components.Add(component);
        }
        if (component is MonoBehaviour m && Engine.objects.Contains(this))
        {
            Engine.behaviours.Add(m);
        }
        return component;
    }

    public T GetComponent<T>()
    {
        foreach (Component c in components)
        {
            if (c is T found)
            {
                return found;
            }
        }
        return default(T);
    }

    public Component[] GetComponents()
    {
        return components.ToArray();
    }

    /// <summary>
    /// An undefined tag gives null here, while Unity throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag)
    {
        foreach (GameObject go in Engine.objects)
        {
            if (go.tag == tag && go.activeInHierarchy)
            {
                return go;
            }
        }
        return null;
    }
}
