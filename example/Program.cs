// The host: plays Unity's part. It starts in the splash scene, runs frames on the engine stand-in and takes
// a player's commands, one a line, from standard input: wait S, tap [NAME], tilt X, back, look.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Host.Builder = Scenes.Build;
        Host.Load("Cover");
        string line;
        while (!Host.Quitting && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 2);
            switch (words[0])
            {
                case "wait": Host.Run(float.Parse(words[1])); break;
                case "tap": Tap(words.Length > 1 ? words[1] : null); break;
                case "tilt": Host.Tilt(float.Parse(words[1])); break;
                case "back": Host.Press(KeyCode.Escape, true); Host.Press(KeyCode.Escape, false); break;
                case "look": Look(); break;
                case "": break;
                default: Console.WriteLine("commands: wait S, tap [NAME], tilt X, back, look"); break;
            }
        }
    }

    /// <summary>A touch that begins and ends, on an empty spot or on the named object.</summary>
    public static void Tap(string name)
    {
        Vector2? point = name == null ? new Vector2(1f, 1f) : ScreenPoint(name);
        if (point == null)
        {
            Console.WriteLine("no " + name + " to tap");
            return;
        }
        Host.Touch(point.Value, TouchPhase.Began);
        Host.Touch(point.Value, TouchPhase.Ended);
    }

    /// <summary>The centre of the named active object, at the screen point that CameraUI shows it at.</summary>
    public static Vector2? ScreenPoint(string name)
    {
        GameObject target = GameObject.Find(name), ui = GameObject.Find("CameraUI");
        if (target == null || ui == null) return null;
        Camera camera = ui.GetComponent<Camera>();
        Vector3 offset = target.transform.position - ui.transform.position;
        return new Vector2((offset.x / (camera.orthographicSize * Screen.width / Screen.height) + 1f) / 2f * Screen.width,
            (offset.y / camera.orthographicSize + 1f) / 2f * Screen.height);
    }

    static void Look()
    {
        Console.WriteLine("scene " + Application.loadedLevelName);
        foreach (GameObject g in Host.Active().Where(g => g.hideFlags == HideFlags.None))
        {
            Vector3 p = g.transform.position;
            TextMesh text = g.GetComponent<TextMesh>();
            SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
            Console.WriteLine(string.Format("  {0} ({1:0.00}, {2:0.00})", g.name, p.x, p.y)
                + (text != null ? " \"" + text.text + "\"" : "")
                + (sprite != null ? string.Format(" alpha {0:0.00}", sprite.color.a) : "")
                + (g.transform.eulerAngles.z != 0f ? string.Format(" turned {0:0}", g.transform.eulerAngles.z) : ""));
        }
    }
}
