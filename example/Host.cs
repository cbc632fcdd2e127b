// The start: a short console host that does the engine's part. It registers the scenes, loads
// "main menu", then reads commands from standard input, one a line, runs a frame after each and
// prints the scene and each object that the player sees. It ends at the end of input or at
// Application.Quit.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    public static void Main()
    {
        Scenes.Register();
        Load("main menu");
        Print();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "")
            {
                continue;
            }
            try
            {
                Do(line);
            }
            catch (Exception ex)
            {
                Console.WriteLine("error: " + (ex.InnerException ?? ex).Message);
                continue;
            }
            Print();
        }
    }

    // Loads the scene at once and runs its first frame.
    public static void Load(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    // Carries out one command, then runs a frame (or, for wait, that many seconds of frames).
    public static void Do(string line)
    {
        string[] w = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        switch (w[0])
        {
            case "press":
            case "release":
                Find(w[1]).GetComponent<UIButtonColor>().OnPress(w[0] == "press");
                break;
            case "key":
                Engine.Key(Enum.Parse<KeyCode>(w[1]));
                break;
            case "set":
                Set(w[1], w[2]);
                break;
            case "wait":
                frames = Math.Max(1, (int)Math.Round(double.Parse(w[1], CultureInfo.InvariantCulture) / Engine.frameTime));
                break;
            default:
                // A click: Type.method, with the UIButton on the named object where the method takes one.
                string[] tm = w[0].Split('.');
                Component c = Script(tm[0]);
                MethodInfo m = c.GetType().GetMethod(tm[1]) ?? throw new ArgumentException("no method " + w[0]);
                m.Invoke(c, m.GetParameters().Length == 1 ? new object[] { Find(w[1]).GetComponent<UIButton>() } : null);
                break;
        }
        for (int i = 0; i < frames && !Engine.quit; i++)
        {
            int loaded = Engine.loaded;
            Engine.Frame();
            // A scene that has just loaded runs its first frame before it is shown.
            if (i == frames - 1 && Engine.loaded != loaded)
            {
                Engine.Frame();
            }
        }
    }

    // The inspector: a public field of the scene's component, or a static one such as
    // GlovalScripts.fish_num. A Vector3 is given as x,y,z.
    static void Set(string target, string value)
    {
        string[] tf = target.Split('.');
        Component c = Script(tf[0], false);
        FieldInfo f = (c != null ? c.GetType() : typeof(main).Assembly.GetType(tf[0], true)).GetField(tf[1]);
        object v;
        if (f.FieldType == typeof(Vector3))
        {
            float[] p = value.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            v = new Vector3(p[0], p[1], p[2]);
        }
        else
        {
            v = Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture);
        }
        f.SetValue(f.IsStatic ? null : c, v);
    }

    public static Component Script(string type, bool required = true)
    {
        Component c = Engine.objects.SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(s => s.GetType().Name == type);
        if (c == null && required)
        {
            throw new ArgumentException("no " + type + " in this scene");
        }
        return c;
    }

    public static GameObject Find(string name)
    {
        return Engine.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);
    }

    static void Print()
    {
        Console.WriteLine("[" + Engine.scene + "]");
        foreach (GameObject o in Engine.objects.Where(Scenes.Shown))
        {
            string s = "  " + o.name;
            foreach (Component c in o.GetComponents<Component>())
            {
                if (c is UILabel label && label.text != "")
                {
                    s += " \"" + label.text + "\"";
                }
                if (c is UISprite sprite)
                {
                    s += (sprite.spriteName != null ? " sprite " + sprite.spriteName : "") + (sprite.fillAmount < 1 ? " fill " + F(sprite.fillAmount) : "");
                }
                if (c is UISlider slider)
                {
                    s += " slider " + F(slider.value);
                }
                if (c is TweenFOV fov)
                {
                    s += " fov " + F(fov.fieldOfView);
                }
            }
            if (o.GetComponent<UILabel>() != null && s == "  " + o.name)
            {
                continue;
            }
            string pos = V(o.transform.position, false), rot = V(o.transform.eulerAngles, true);
            s += (pos != "(0.00, 0.00, 0.00)" ? " pos " + pos : "") + (rot != "(0.00, 0.00, 0.00)" ? " rot " + rot : "");
            Console.WriteLine(s);
        }
    }

    static string V(Vector3 v, bool angles)
    {
        return "(" + F(v.x, angles) + ", " + F(v.y, angles) + ", " + F(v.z, angles) + ")";
    }

    static string F(float value, bool angle = false)
    {
        double r = Math.Round(value, 2);
        if (angle && r >= 360 || r == 0)
        {
            r = 0;
        }
        return r.ToString("0.00", CultureInfo.InvariantCulture);
    }
}
