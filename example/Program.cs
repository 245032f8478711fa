// The host's part of the game: loads a scene, then reads commands from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    static void Main(string[] args)
    {
        // Must come before the first LoadLevel, which calls buildScene directly to rebuild the
        // scene.
        Application.buildScene = Scenes.Build;
        Application.LoadLevel(args.Length > 0 ? args[0] : "Menu");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Methods run through reflection come wrapped in TargetInvocationException, so the
            // inner message is shown; a bad line, such as one with a missing argument, only prints
            // an error and reading goes on.
            try { Command(line); }
            catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
        }
    }

    public static void Command(string line)
    {
        // Null separators split on any whitespace; an empty or blank line gives no words and falls
        // to the help text.
        string[] word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        switch (word.Length > 0 ? word[0] : string.Empty)
        {
            case "frames":
                // With a deltaTime of 0.05, frames 20 moves Time.time on by 1.0; word[1] is parsed
                // again on every pass.
                for (int i = 0; i < int.Parse(word[1]); i++) PlayerLoop.Frame();
                break;
            case "click":
                // Each MonoBehaviour on the object that has a method of that name runs it, e.g.
                // click Shop StartGame; nothing runs on an object that is not active in the
                // hierarchy.
                Find(word[1]).SendMessage(word[2]);
                break;
            case "touch":
                // A finger down on one frame and up on the next.
                Vector2 position = new Vector2(float.Parse(word[1], CultureInfo.InvariantCulture), float.Parse(word[2], CultureInfo.InvariantCulture));
                foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
                {
                    Input.touches = new[] { new Touch { phase = phase, position = position } };
                    PlayerLoop.Frame();
                }
                // Cleared afterwards so that later frames see no finger still down.
                Input.touches = new Touch[0];
                break;
            case "set":
                // What the inspector does.
                Component component = Find(word[1]).components.First(c => c.GetType().Name == word[2]);
                // Public instance fields only; an unknown name gives null, and the next line then
                // throws, which is printed as an error.
                FieldInfo field = component.GetType().GetField(word[3]);
                // The value is the rest of the line joined again with single spaces, so a label
                // text may hold spaces; set Streamer_0 ZTextureMove speed 1.5 stores the float
                // 1.5, while a field type that Convert cannot reach, such as Vector3, throws.
                field.SetValue(component, Convert.ChangeType(string.Join(" ", word.Skip(4)), field.FieldType, CultureInfo.InvariantCulture));
                break;
            case "load":
                Application.LoadLevel(word[1]);
                break;
            case "show":
                Console.WriteLine("scene " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
                foreach (GameObject root in PlayerLoop.objects.Where(o => o.transform.parent == null)) Show(root.transform, string.Empty);
                break;
            default:
                Console.WriteLine("commands: frames N | click NAME METHOD | touch X Y | set NAME COMPONENT FIELD VALUE | load SCENE | show");
                break;
        }
    }

    static GameObject Find(string name)
    {
        // Searches every object, active or not, and throws when none matches; where names repeat,
        // as with the Menu scene's 24 objects called Button, the first one created is used.
        return PlayerLoop.objects.First(o => o.name == name);
    }

    // Each active object with its labels, shown sprites, renderers, animation and sounds.
    static void Show(Transform transform, string indent)
    {
        GameObject gameObject = transform.gameObject;
        // Returning here also skips the whole subtree, so the children of a hidden object are
        // never printed.
        if (!gameObject.active) return;
        string line = indent + gameObject.name + " " + transform.position;
        foreach (Component component in gameObject.components)
        {
            if (component is UILabel label && label.enabled) line += " | label \"" + label.text + "\"";
            if (component is UISprite sprite && sprite.enabled) line += " | sprite " + sprite.color;
            if (component is ZSprite zSprite) line += " | sprite " + zSprite.spriteName;
            if (component is Animation animation) line += " | animation " + animation.playing;
            if (component is AudioSource audio && audio.isPlaying) line += " | sound " + audio.clip?.name;
            if (component is Renderer renderer)
            {
                Material material = renderer.material;
                // A texture is named only when one is set; each float on the material is printed
                // with up to three decimals, e.g. 0.5 as 0.5 and 1/3 as 0.333.
                line += " | renderer " + (renderer.enabled ? "on" : "off") + (material.mainTexture ? " texture " + material.mainTexture.name : string.Empty) + " scale " + material.mainTextureScale
                    + string.Concat(material.floats.Select(f => " " + f.Key + "=" + f.Value.ToString("0.###", CultureInfo.InvariantCulture)));
            }
        }
        Console.WriteLine(line);
        for (int i = 0; i < transform.childCount; i++) Show(transform.GetChild(i), indent + "  ");
    }
}
