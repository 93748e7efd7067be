// The start: does Unity's part, building the scenes in code and turning typed commands into input and frames.
using System;
using System.Globalization;
using UnityEngine;

public class Program
{
    public static void Main()
    {
        // Makes float.Parse of command numbers and the 0.00 formats in Show use a dot, whatever
        // the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Do(line);
    }

    public static void Start()
    {
        // Application.LoadLevel(int) indexes this array, so the order matters; build must be set
        // before Load, because Load calls it.
        Engine.levels = new[] { "Title", "SceneWin", "LevelSelect", "level1", "level2", "level3", "level4", "FreeMode" };
        Engine.build = Build;
        Engine.Load(Engine.levels[0]);
    }

    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Keeps multiword keys whole, so "hold left ctrl" gives "left ctrl"; with no space,
        // IndexOf gives -1 and the whole line is taken.
        var key = line.Substring(line.IndexOf(' ') + 1).Trim();
        if (words.Length == 0) return;
        if (words[0] == "hold") Input.keys.Add(key);
        // The key stays in Input.up only until the end of the frame run below, so GetKeyUp sees it
        // once.
        if (words[0] == "release")
        {
            Input.keys.Remove(key);
            Input.up.Add(key);
        }

        if (words[0] == "click")
        {
            // Screen pixels, with y up from the bottom; Engine.Frame resets clicked after one
            // frame.
            Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
            Input.clicked = true;
        }

        if (words[0] == "send") GameObject.Find(words[1]).SendMessage(words[2], words.Length > 3 ? float.Parse(words[3]) : null);
        // Every other command runs one 1/60 s frame; wait N runs frames while the count is below
        // N*60, so "wait 0.01" (0.6) still runs one.
        if (words[0] == "wait")
            for (var i = 0; i < float.Parse(words[1]) * 60; i++) Engine.Frame(1f / 60);
        else if (words[0] == "show") Show(GameObject.Find(words[1]));
        else Engine.Frame(1f / 60);
    }

    static void Show(GameObject o)
    {
        Console.WriteLine($"{o.name} active={o.active} position={o.transform.position} rotation={o.transform.eulerAngles}");
        foreach (var component in o.components)
            foreach (var field in component.GetType().GetFields())
            {
                var value = field.GetValue(component);
                Console.WriteLine($"{component.GetType().Name}.{field.Name}={(value is float f ? f.ToString("0.00") : value)}");
            }

        Console.WriteLine($"timeScale={Time.timeScale:0.00} volume={AudioListener.volume:0.00}");
    }

    static void Build(string name)
    {
        Console.WriteLine("level " + name);
        var camera = new GameObject("Camera");
        // Engine.Frame casts the mouse ray from Camera.main each frame, so every scene needs this
        // camera.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        if (name == "Title")
        {
            new GameObject("StartButton").AddComponent<StartButton>();
            new GameObject("Options").AddComponent<Option>();
            new GameObject("Hint").AddComponent<PopUpHint>().popUp = new GameObject("HintPanel") { active = false };
            // A click at (640, 173) aims (173 - 360) * tan 30° / 360 ≈ -0.30 up per unit forward,
            // so at the face z = 9 it is at y ≈ -2.7, inside the box's -4 to -2.
            var button = Box("Button", 0, -3, 10, new Vector3(2, 2, 2));
            button.AddComponent<GUITexture>();
            var hover = button.AddComponent<mouseClickButton>();
            hover.normalTex = Resources.Load("Button_Start_Default") as Texture2D;
            hover.hoverTex = Resources.Load("Button_Start_Hover") as Texture2D;
        }

        if (name == "LevelSelect")
        {
            var levels = new GameObject[5];
            // The boxes are 2 wide, at x = -6, -3, 0, 3 and 6; a click at x pixel p meets z = 9
            // near (p - 640) * 0.0144, so 266 gives -5.4, on Level1Collider.
            for (var i = 0; i < 5; i++) levels[i] = Box("Level" + (i + 1) + "Collider", i * 3 - 6, 0, 10, new Vector3(2, 2, 2));
            var menu = new GameObject("Menu");
            var menuLock = menu.AddComponent<MenuLevelLock>();
            menuLock.level1Collider = levels[0];
            menuLock.level2Collider = levels[1];
            menuLock.level3Collider = levels[2];
            menuLock.level4Collider = levels[3];
            menu.AddComponent<MenuLevelLockX>().level5Collider = levels[4];
        }

        if (name.StartsWith("level") || name == "FreeMode")
        {
            var plane = Box("Airplane", 0, 1.67f, 0, new Vector3(2, 2, 2));
            plane.AddComponent<moveairplane>().crashforce = 100;
            // Engine.Frame tests touches only for active objects with a Rigidbody, so this is what
            // lets the plane get trigger and collision messages.
            plane.AddComponent<Rigidbody>();
            if (name == "level1") plane.AddComponent<Level1_Unlocker>();
            if (name == "level2") plane.AddComponent<Level2_Unlocker>();
            if (name == "level3") plane.AddComponent<Level3_Unlocker>();
            if (name == "level4") plane.AddComponent<Level4_Unlocker>();
            camera.AddComponent<SmoothFollow>().target = plane.transform;
            new GameObject("Timer").AddComponent<ScriptPlayer>();
            var pause = new GameObject("Pause").AddComponent<Pause>();
            pause.pauseGUI = new GameObject("PauseMenu");
            pause.pauseGUI1 = new GameObject("PauseMenu1");
            pause.pauseGUI2 = new GameObject("PauseMenu2");
            // The top face is at y = 0, so the plane's box, y 0.67 to 2.67 at the start, does not
            // touch it.
            Box("Ground", 0, -50, 1000, new Vector3(2000, 100, 1960));
            // Spans x -50 to 50, y 150 to 250 and z 290 to 310.
            var finish = Box("Finish", 0, 200, 300, new Vector3(100, 100, 20));
            finish.tag = "EndFinish";
            finish.GetComponent<Collider>().isTrigger = true;
        }
    }

    // An object at (x, y, z) with a box collider of the given size.
    static GameObject Box(string name, float x, float y, float z, Vector3 size)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        o.AddComponent<Collider>().size = size;
        return o;
    }
}
