using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine, PlayerPrefs and the game's singletons are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part, as a scene does it: objects are built inactive, their scripts' fields set, then
// they are activated.
static class Scene
{
    public static GameObject Object(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        go.transform.parent = parent;
        return go;
    }

    public static T Add<T>(GameObject go, Action<T> setUp = null) where T : Component
    {
        T component = go.AddComponent<T>();
        if (setUp != null) setUp(component);
        return component;
    }

    // An object of its own carrying the script T, set up and activated.
    public static T Script<T>(string name, Action<T> setUp = null) where T : Component
    {
        return LunchBoxScreens.Make(name, setUp);
    }

    public static GameObject Active(string name, Transform parent = null)
    {
        GameObject go = Object(name, parent);
        go.SetActive(true);
        return go;
    }

    // What the scripts and stand-ins log while run runs.
    public static string Logged(Action run)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    // A new round with nothing bought and the store answering unpaid.
    public static void NewRound()
    {
        GameManager.Instance.SetShouldDisableChipsItem(false);
        GameManager.Instance.SetShouldDisableMainItems(false);
        GameManager.Instance.SetSelectedMilkItemPath(string.Empty);
        GameIDs.Instance.Lunchbox = false;
        GameIDs.Instance.Drink = false;
        IABAndroid.SetPaying(false);
    }
}
