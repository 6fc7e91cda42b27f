/*
 * Runs the game from text. Start installs the three level builders, switches to invariant culture
 * so numbers print with dots, and loads level 0. Main feeds each input line to Command until input
 * ends or Application.Quit sets Engine.quit. Command either runs frames with keys held, clicks a
 * shown button by handler, or prints object names or one object's component fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// The host: loads level 0 and runs frames, clicks and looks from the commands typed on standard input.
public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Start()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.levels = new Action[] { Menu.Build, Game.Build, Board.Build };
        Engine.quit = false;
        Engine.Load(0);
    }

    public static void Command(string line)
    {
        // Runs of spaces are ignored, so "  30   D " reads as 30 frames holding D.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames;
        if (words.Length == 0)
        {
            return;
        }
        if (words[0] == "click" && words.Length == 2)
        {
            Click(words[1]);
        }
        else if (words[0] == "show")
        {
            Show(words.Length > 1 ? words[1] : null);
        }
        else if (int.TryParse(words[0], out frames))
        {
            // An integer leads, so "30 D Space" runs 30 frames holding D and Space; zero or a
            // negative count runs none.
            Run(frames, words);
        }
        else
        {
            Console.WriteLine("commands: N KEY..., click NAME, show, show NAME");
        }
    }

    static void Run(int frames, string[] words)
    {
        HashSet<KeyCode> keys = new HashSet<KeyCode>();
        for (int i = 1; i < words.Length; i++)
        {
            KeyCode key;
            // Every key is checked before any frame runs, so one unknown name cancels the whole
            // command. Enum.TryParse is case-sensitive and also accepts plain numbers.
            if (!Enum.TryParse(words[i], out key))
            {
                Console.WriteLine("no key " + words[i]);
                return;
            }
            keys.Add(key);
        }
        for (int i = 0; i < frames && !Engine.quit; i++)
        {
            // Each frame lasts 1/60 s with the same keys held. Engine.Frame keeps the previous set
            // in Input.before, so held keys carry over from one command to the next.
            Engine.Frame(1 / 60f, keys);
        }
    }

    static void Click(string handler)
    {
        // A level loaded since the last frame gets its Start calls before any handler runs.
        Engine.StartScripts();
        foreach (GameObject go in Engine.objects)
        {
            Button button = go.GetComponent<Button>();
            // Only the first active button with this handler, in creation order, is clicked.
            if (button != null && button.handler == handler && go.activeInHierarchy)
            {
                button.Click();
                Engine.LoadPending();
                return;
            }
        }
        Console.WriteLine("no button " + handler + " shown");
    }

    static void Show(string name)
    {
        List<string> names = new List<string>();
        foreach (GameObject go in Engine.objects)
        {
            names.Add(go.name);
            if (go.name == name)
            {
                Console.WriteLine(Describe(go));
                return;
            }
        }
        Console.WriteLine(name == null ? string.Join(", ", names) : "no " + name);
    }

    static string Describe(GameObject go)
    {
        string line = go.name + " " + (go.activeSelf ? "active" : "inactive") + " " + go.transform.position;
        foreach (Component c in go.GetComponents())
        {
            line += " | " + c.GetType().Name;
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (MemberInfo member in t.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (member is FieldInfo field)
                    {
                        line += " " + field.Name + "=" + Text(field.GetValue(c));
                    }
                    else if (member is PropertyInfo property && property.GetIndexParameters().Length == 0)
                    {
                        line += " " + property.Name + "=" + Text(property.GetValue(c));
                    }
                }
            }
        }
        return line;
    }

    static string Text(object value)
    {
        if (value == null)
        {
            return "null";
        }
        if (value is UnityEngine.Object obj)
        {
            return obj.name;
        }
        // Collections show their count, and floats show at most three decimals: 0.3333 prints as
        // 0.333, and 5 as 5.
        if (value is ICollection list)
        {
            return list.Count.ToString();
        }
        if (value is float number)
        {
            return number.ToString("0.###");
        }
        return value.ToString();
    }
}
