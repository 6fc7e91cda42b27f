// Stand-in for Unity's MonoBehaviour: the scripts' base, whose messages the engine sends by name.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    static Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
    internal bool started;

    /// <summary>
    /// Writes straight to the console, where Unity's print logs through Debug.Log.
    /// </summary>
    public static void print(object message)
    {
        System.Console.WriteLine(message);
    }

    internal void Call(string message, params object[] args)
    {
        MethodInfo method;
        if (!methods.TryGetValue((GetType(), message), out method))
        {
            method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            methods[(GetType(), message)] = method;
        }
        if (method != null)
        {
            method.Invoke(this, args);
        }
    }
}
