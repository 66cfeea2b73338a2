using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh game: saved settings and the scripts' static fields cleared, the
/// host on its main menu. Tests press buttons and report contacts through the host's commands.
/// </summary>
public abstract class Game
{
    protected Game()
    {
        PlayerPrefs.DeleteAll();
        foreach (System.Type type in typeof(tiltscript).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? System.Activator.CreateInstance(field.FieldType) : null);
        PlayerManager.playerList = new System.Collections.Generic.List<string>();
        Host.Start();
    }

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines)
            Assert.Null(Host.Command(line));
    }

    /// <summary>Opens a race scene as the game does after its menus, with these choices saved.</summary>
    protected static void Race(int car = 1, int mode = 0, string scene = "level1")
    {
        PlayerPrefs.SetInt("selectedcar", car);
        PlayerPrefs.SetInt("gamemode", mode);
        Engine.Load(scene);
    }

    protected static GameObject Find(string name)
    {
        return Engine.Objects.First(go => go.name == name);
    }

    protected static bool Shown(string name)
    {
        return Find(name).activeSelf;
    }

    protected static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    protected static float Slider(string name)
    {
        return Find(name).GetComponent<Slider>().value;
    }

    protected static T Script<T>() where T : Component
    {
        return Engine.Objects.Select(go => go.GetComponent<T>()).First(s => s != null);
    }
}
