// Stand-in for Unity's Component: a part of a GameObject.
namespace UnityEngine;

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform { get { return gameObject.transform; } }
    public string tag { get { return gameObject.tag; } }
    public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }

    /// <summary>
    /// Lists and arrays stay shared; Unity's Instantiate copies them.
    /// </summary>
    internal Component Copy(GameObject owner)
    {
        Component copy = (Component)MemberwiseClone();
        copy.gameObject = owner;
        return copy;
    }
}
