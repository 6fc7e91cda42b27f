// Stand-in for Unity's Object: a name, Instantiate and Destroy.
namespace UnityEngine;

public class Object
{
    string objectName = "";

    public virtual string name { get { return objectName; } set { objectName = value; } }

    /// <summary>
    /// Unity also clones components; this stub clones GameObjects only.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        GameObject clone = Engine.Instantiate(original as GameObject);
        clone.transform.position = position;
        clone.transform.rotation = rotation;
        return clone as T;
    }

    public static void Destroy(Object obj, float t = 0)
    {
        Engine.destroys.Add(new Engine.Pending { obj = obj as GameObject, time = t });
    }
}
