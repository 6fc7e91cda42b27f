// Stand-in for Unity's Application: level loading and quitting.
namespace UnityEngine;

public static class Application
{
    public static void LoadLevel(int index)
    {
        Engine.loading = index;
    }

    public static void Quit()
    {
        Engine.quit = true;
        System.Console.WriteLine("quit");
    }
}
