using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: plays a scene of the game on the stand-in engine at 60 frames a second, one typed
/// command a line (wait S, key K, click X Y, touch X Y, move NAME X Y Z, fire S), and prints the
/// scene after each command.
/// </summary>
public static class Game
{
    public static void Main(string[] args)
    {
        Play(args[0]);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            try
            {
                Do(line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            Show();
        }
    }

    public static void Play(string scene)
    {
        Engine.buildScene = Scenes.Build;
        Engine.Load(scene);
    }

    public static void Do(string line)
    {
        var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float At(int i) => float.Parse(word[i], CultureInfo.InvariantCulture);
        switch (word[0])
        {
            case "wait":
                Frames(At(1), null);
                return;
            case "fire":
                Frames(At(1), () => GameObject.Find("PlayerTOP")?.GetComponent<OBVOVANDemo_Weapon>()?.Shooting());
                return;
            case "key":
                Input.keys.Add(Enum.Parse<KeyCode>(word[1]));
                break;
            case "click":
                (Input.mouseDown, Input.mousePosition) = (true, new Vector3(At(1), At(2), 0));
                break;
            case "touch":
                Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector3(At(1), At(2), 0) });
                break;
            case "move":
                GameObject.Find(word[1]).transform.position = new Vector3(At(2), At(3), At(4));
                break;
            default:
                throw new ArgumentException("unknown command: " + line);
        }
        Engine.Frame();
    }

    static void Frames(float seconds, Action eachFrame)
    {
        for (int i = 0; i < (int)MathF.Round(seconds * 60); i++)
        {
            eachFrame?.Invoke();
            Engine.Frame();
        }
    }

    // What a renderer would show: each active object, its position and texture, and the round.
    static void Show()
    {
        Console.WriteLine(FormattableString.Invariant($"t={Engine.time:0.00}"));
        foreach (var o in Engine.objects.Where(o => o.activeSelf).ToList())
        {
            Console.WriteLine($"  {o.name} {o.transform.position} {o.renderer?.material.mainTexture?.name}".TrimEnd());
            foreach (var f in o.GetComponent<MonoBehaviour>()?.GetType().GetFields(BindingFlags.Public | BindingFlags.Static) ?? [])
                Console.WriteLine($"    {f.DeclaringType.Name}.{f.Name} = {f.GetValue(null)}");
        }
    }
}
