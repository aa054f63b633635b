// The start: does Unity's part for the game's scripts. It registers the scenes in build order, builds each one in code,
// runs frames and turns typed commands, one a line on standard input, into a player's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every command handler below shares the one pending input action; a handler that returns true
/// leaves Command to run a single frame, and that frame delivers the action and lets scripts see
/// any changed Input state.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // The commands are parsed with float.Parse and numbers are printed through ToString, so
        // this makes "0.5" read with a dot and output use dots on any machine locale; a
        // comma-decimal locale would otherwise reject "wait 0.5" as bad arguments.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Start ends by running one frame, so scene 0 is already built and its scripts have run
        // before the first command is read.
        Start();
        string line;
        while (!PlayerLoop.quit && (line = Console.ReadLine()) != null) Command(line);
    }

    /// <summary>A new run: nothing loaded, no settings saved; then scene 0.</summary>
    public static void Start()
    {
        PlayerLoop.Reset();
        // The order of these calls fixes each scene's build index: PreAd is 0, PrePostAd 1, home
        // 2, SurpriseEgg 3, Album 4, the nine pages 5 to 13 and ScoreFlashDemo 14, which is what
        // "load N" and LoadScene(0) refer to.
        Scene("PreAd", PreAd);
        // Index 1 builds no objects.
        Scene("PrePostAd", () => { });
        Scene("home", Home);
        Scene("SurpriseEgg", SurpriseEgg);
        Scene("Album", Album);
        // Each page covers six item IDs; Gingerbread covers only 49 to 53, so all pages together
        // cover IDs 1 to 53, the same range home fills into ItemsList.
        Scene("baby_page", () => Page(1, 6));
        Scene("Birds_page", () => Page(7, 12));
        Scene("Diono_page", () => Page(13, 18));
        Scene("Fissh1_page", () => Page(19, 24));
        Scene("Dimoand_page", () => Page(25, 30));
        Scene("Dog_page", () => Page(31, 36));
        Scene("Car_page", () => Page(37, 42));
        Scene("squirrel", () => Page(43, 48));
        Scene("Gingerbread", () => Page(49, 53));
        Scene("ScoreFlashDemo", ScoreFlashDemo);
        SceneManager.LoadScene(0);
        PlayerLoop.Frame();
    }

    /// <summary>
    /// The build index of a scene is its position in buildList, so a scene registered twice would
    /// take two indices.
    /// </summary>
    static void Scene(string name, Action build) => SceneManager.buildList.Add(new KeyValuePair<string, Action>(name, build));

    /// <summary>A message or event from outside the scripts, delivered in the next frame after Start, as NGUI's camera and EasyTouch do.</summary>
    static Action input;

    /// <summary>Runs one command; an input command runs one frame after it.</summary>
    public static void Command(string line)
    {
        // Everything after '#' is dropped, and RemoveEmptyEntries collapses runs of spaces; "mouse
        // 100 200 # tap" gives the words mouse, 100, 200, and a blank or comment-only line gives
        // none and is skipped.
        string[] a = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (a.Length == 0) return;
        try
        {
            // Commands that run their own frames (frames, wait, gui) or only print return false,
            // so no extra frame is added after them.
            if (Run(a)) Frames(1);
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            // A missing argument raises IndexOutOfRangeException and an unparsable number raises
            // FormatException; both are reported and the run goes on, while any other exception is
            // not caught here.
            Console.WriteLine("bad arguments: " + line);
        }
    }

    static bool Run(string[] a)
    {
        switch (a[0])
        {
            case "frames":
                Frames(int.Parse(a[1]));
                return false;
            case "wait":
                // Seconds become frames at 60 a second: "wait 0.5" runs 30 frames, and "wait 0.01"
                // gives 0.6, which rounds to 1.
                Frames((int)Math.Round(float.Parse(a[1]) * 60));
                return false;
            case "mouse":
                // This only moves the pointer; the frame that Command adds afterwards is when
                // scripts can read the new position.
                Input.mousePosition = new Vector3(float.Parse(a[1]), float.Parse(a[2]), 0);
                return true;
            case "down":
            case "up":
                // A click is "down" and then "up", each followed by its own frame, so scripts see
                // the button held for at least one frame.
                Input.held = a[0] == "down";
                return true;
            case "drag":
                var from = new Vector3(float.Parse(a[1]), float.Parse(a[2]), 0);
                var to = new Vector3(float.Parse(a[3]), float.Parse(a[4]), 0);
                int n = int.Parse(a[5]);
                // The press starts at the first point, and one frame runs there before any
                // movement, so scripts see the press begin at "from".
                Input.mousePosition = from;
                Input.held = true;
                Frames(1);
                for (int i = 1; i <= n; i++)
                {
                    // With n = 4 the pointer visits 25%, 50%, 75% and 100% of the way, one frame
                    // each, so the last step lands exactly on "to"; with n = 0 the loop is skipped
                    // and the press is released where it began.
                    Input.mousePosition = Vector3.Lerp(from, to, (float)i / n);
                    Frames(1);
                }
                // The release is seen in the extra frame that Command runs after this case returns
                // true.
                Input.held = false;
                return true;
            case "touch":
                // Two coordinates give one touch at that point; "touch" with fewer than two
                // numbers clears all touches.
                Input.touches = a.Length > 2 ? new[] { new Touch { position = new Vector2(float.Parse(a[1]), float.Parse(a[2])) } } : new Touch[0];
                return true;
            case "key":
                // Enum.TryParse is case-sensitive here, so the key name must match the KeyCode
                // member exactly, for example "key Escape".
                if (!Enum.TryParse(a[1], out KeyCode key)) return Say("no key " + a[1]);
                Input.keysUp.Add(key);
                return true;
            case "tilt":
                Input.acceleration = new Vector3(float.Parse(a[1]), float.Parse(a[2]), float.Parse(a[3]));
                return true;
            case "gesture":
                // The object argument is optional; when it is named but not found, Find has
                // already printed the miss and no frame runs.
                GameObject picked = a.Length > 2 ? Find(a[2]) : null;
                if (a.Length > 2 && picked == null) return false;
                // The gesture name maps to an EasyTouch event "On_" + name, so "gesture SimpleTap
                // Egg" raises On_SimpleTap with Egg as the picked object.
                if (typeof(EasyTouch).GetEvent("On_" + a[1]) == null) return Say("no gesture " + a[1]);
                // The gesture's position is read from Input.mousePosition when the frame runs the
                // action, not when the command was typed.
                input = () => EasyTouch.Raise("On_" + a[1], new Gesture { position = Input.mousePosition, pickObject = picked });
                return true;
            case "send":
                return Send(a);
            case "hit":
                GameObject target = Find(a[1]), other = Find(a[2]);
                if (target == null || other == null) return false;
                // This models "other" striking "target": the speed argument becomes the z part of
                // the relative velocity, and the single contact point is other's position; a
                // missing speed raises IndexOutOfRangeException before anything is queued.
                var collision = new Collision
                {
                    collider = other.GetComponent<Collider>(),
                    relativeVelocity = new Vector3(0, 0, float.Parse(a[3])),
                    contacts = new[] { new ContactPoint { point = other.transform.position } }
                };
                input = () => PlayerLoop.Send(target, "OnCollisionEnter", collision);
                return true;
            case "gui":
                // Clearing first means a click left over from an earlier gui command cannot match
                // in this frame.
                GUI.Reset();
                // Exactly two numbers are taken as a screen point; any other text becomes a button
                // label, so "gui Play again" looks for a label while "gui 3 4" is always treated
                // as a point.
                if (a.Length == 3 && float.TryParse(a[1], out float x) && float.TryParse(a[2], out float y)) GUI.clickPoint = new Vector2(x, y);
                else GUI.clickLabel = string.Join(" ", a.Skip(1));
                Frames(1);
                // Whatever pending click is still set after the frame is reported as not matched.
                if (GUI.clickLabel != null || GUI.clickPoint != null) Console.WriteLine("no button " + string.Join(" ", a.Skip(1)));
                // Clearing again keeps an unmatched click from firing in a later frame.
                GUI.Reset();
                return false;
            case "load":
                // A number loads by build index and anything else loads by name, so "load 3" and
                // "load SurpriseEgg" pick the same scene.
                if (int.TryParse(a[1], out int index)) SceneManager.LoadScene(index);
                else SceneManager.LoadScene(a[1]);
                return true;
            case "platform":
                if (Enum.TryParse(a[1], out RuntimePlatform platform)) Application.platform = platform;
                else Console.WriteLine("no platform " + a[1]);
                return false;
            case "show":
                Console.WriteLine("screen " + Screen.width + "x" + Screen.height + " sleep " + Screen.sleepTimeout);
                // Only root objects start a walk, and Show descends into children; ToList takes a
                // snapshot of the roots before printing begins.
                foreach (GameObject g in PlayerLoop.objects.Where(g => g.transform.parent == null).ToList()) Show(g, "");
                return false;
            case "inspect":
                // The rest of the line is joined back into one name, so names that contain spaces,
                // such as "Main Camera", can be inspected.
                string name = string.Join(" ", a.Skip(1));
                GameObject found = PlayerLoop.objects.FirstOrDefault(g => g.name == name);
                if (found == null) return Say("no object " + name);
                foreach (Component c in found.components) Inspect(c);
                return false;
            case "prefs":
                foreach (var pref in PlayerPrefs.values) Console.WriteLine(pref.Key + "=" + pref.Value);
                return false;
            default:
                return Say("unknown command " + a[0]);
        }
    }

    /// <summary>
    /// Printing and returning false lets a case report a problem and skip the extra frame in a
    /// single return statement.
    /// </summary>
    static bool Say(string text)
    {
        Console.WriteLine(text);
        return false;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count && !PlayerLoop.quit; i++)
        {
            // The pending input is taken and cleared before the frame runs, so it is delivered in
            // the first frame of a batch only; a count of zero or less runs no frame.
            Action now = input;
            input = null;
            PlayerLoop.Frame(now);
        }
    }

    static GameObject Find(string name)
    {
        // Callers treat null as a miss and return false, so nothing is queued and no frame runs
        // after a name that is not found.
        GameObject g = GameObject.Find(name);
        if (g == null) Console.WriteLine("no object " + name);
        return g;
    }

    /// <summary>A message from outside the scripts, as SendMessage; prints what the method returns.</summary>
    static bool Send(string[] a)
    {
        GameObject g = Find(a[1]);
        if (g == null) return false;
        object arg = null;
        // The fourth word is typed by the first parse that succeeds, in the order bool, int,
        // float, then string: "true" becomes a bool, "3" an int 3, "3.5" a float and "Egg" stays a
        // string; any words after it are ignored.
        if (a.Length > 3) arg = bool.TryParse(a[3], out bool b) ? b : int.TryParse(a[3], out int i) ? i : float.TryParse(a[3], out float f) ? f : a[3];
        input = () =>
        {
            var results = PlayerLoop.Send(g, a[2], arg);
            // An empty result list means no component answered the message; null results are left
            // unprinted.
            if (results.Count == 0) Console.WriteLine("no method " + a[2] + " on " + a[1]);
            foreach (object r in results.Where(r => r != null)) Console.WriteLine(r);
        };
        return true;
    }

    static void Show(GameObject g, string indent)
    {
        // The first entry of the components list is left out of the printout; each nesting level
        // indents by two more spaces.
        Console.WriteLine(indent + g.name + (g.activeSelf ? "" : " inactive") + " " + g.transform.position + " " +
            string.Join(", ", g.components.Skip(1).Select(c => c.GetType().Name)));
        foreach (Transform child in g.transform.children) Show(child.gameObject, indent + "  ");
    }

    static void Inspect(Component c)
    {
        Console.WriteLine(c.GetType().Name);
        // The walk climbs from the component's own type and stops before Behaviour or Component,
        // so base-class fields of the engine are not listed; DeclaredOnly keeps an inherited field
        // from being printed twice.
        for (Type t = c.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                Console.WriteLine("  " + f.Name.Replace("k__BackingField", "").Trim('<', '>') + " = " + Text(f.GetValue(c)));
    }

    static string Text(object value)
    {
        if (value is string text) return text;
        // Unity objects print by name, or by their type name when they have no name.
        if (value is UnityEngine.Object o) return o == null ? "null" : o.name ?? o.GetType().Name;
        // A list of more than 10 elements prints only its count, for example "[53 items]"; shorter
        // lists print each element through Text.
        if (value is IList list) return list.Count > 10 ? "[" + list.Count + " items]" : "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]";
        // Classes marked Serializable print their public instance fields in braces, recursing
        // through Text for each value.
        if (value != null && value.GetType().IsClass && value.GetType().IsDefined(typeof(SerializableAttribute), false))
            return "{" + string.Join(", ", value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Select(f => f.Name + " " + Text(f.GetValue(value)))) + "}";
        return value?.ToString() ?? "null";
    }

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        // The world position is set before the parent is assigned.
        g.transform.parent = parent?.transform;
        return g;
    }

    static GameObject Inactive(GameObject g)
    {
        g.SetActive(false);
        return g;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    // ---------------- The scenes, in build order ----------------

    static void PreAd()
    {
        Obj("Example").AddComponent<example>();
        Obj("QualatraVideoAds").AddComponent<QualatraVideoAds>();
        Obj("QuitButton").AddComponent<QuitButtonController>();
        // DebugOn is switched on for the Windows Phone ad adapter.
        Obj("WindowsPhoneAds").AddComponent<QualatraWindowsPhoneAdapter>().DebugOn = true;
    }

    static void Home()
    {
        Obj("Play").AddComponent<LoadScene>().SceneName = "SurpriseEgg";
        Obj("AlbumButton").AddComponent<LoadAlbum>();
        Obj("Reset").AddComponent<ResetEggs>();
        Obj("EggsCheck").AddComponent<CheckAllScriptGone>();
        // Three eggs are created for the home scene, named HomeEgg1 to HomeEgg3.
        for (int i = 1; i <= 3; i++) Obj("HomeEgg" + i).AddComponent<EggSelection>();
        var music = Obj("Music").AddComponent<PlayBackgroundSound>();
        music.Clips.Add(new clsAudio { Ac = Clip("Music1"), Volume = 0.8f });
        music.Clips.Add(new clsAudio { Ac = Clip("Music2"), Volume = 0.6f });
        var items = Obj("ItemsList").AddComponent<ItemsLest>();
        // IDs 1 to 53 match the range covered by the album pages, each with its own sprite and
        // clip.
        for (int id = 1; id <= 53; id++)
            items.List.Add(new clsItemsList { ItemID = id, ItemTexture = new Sprite { name = "Sprite" + id }, Clip = Clip("Toy" + id) });
        Obj("ScreenOn").AddComponent<DontTurnOffScreen>();
        var banner = Obj("HouseAdBanner").AddComponent<QualatraTestBanner>();
        banner.houseAdBanner = new Texture2D(320, 50) { name = "Banner" };
        banner.MiddleBottom = true;
        banner.myGuiStyle = new GUIStyle();
    }

    /// <summary>The wrappers lie over the egg: Wrapper1 covers screen x 440 to 540, Wrapper2 540 to 640, both y 880 to 1040.</summary>
    static void SurpriseEgg()
    {
        // The camera sits at z -100 and is tagged MainCamera so Camera.main finds it; its rays
        // start at that z and run along +z.
        var camera = Obj("Main Camera", null, 0, 0, -100).AddComponent<Camera>();
        camera.gameObject.tag = "MainCamera";
        var flash = Obj("ScoreFlash").AddComponent<ScoreFlash>();
        var exploder = Obj("Exploder", null, 0, 100, 0).AddComponent<Exploder.ExploderObject>();
        var game = Obj("Game");

        var progress = Obj("Progress", game);
        var bar = progress.AddComponent<ScretchProgress>();
        progress.AddComponent<UIProgressBar>();
        progress.AddComponent<AudioSource>();

        // The summary's screen figures follow from a screen 1080 wide and 1920 high: Wrapper1's
        // box spans world x -100 to 0, and adding 540 gives screen x 440 to 540.
        ScratchIt Wrapper(string name, float x)
        {
            // At z -10 with a box 1 deep, a wrapper's front face is at z -10.5, nearer the camera
            // than the egg's face at -0.5, so a raycast through both hits the wrapper first.
            var w = Obj(name, game, x, 0, -10);
            w.AddComponent<Renderer>().material.SetTexture("_MainTex", new Texture2D(64, 64) { name = "Cover" });
            w.AddComponent<BoxCollider>().size = new Vector3(100, 160, 1);
            w.AddComponent<AudioSource>();
            var s = w.AddComponent<ScratchIt>();
            // A mask of -1 has every bit set, so a raycast with it accepts colliders on any layer.
            s.Mask = -1;
            s.Clips.Add(Clip("Scratch1"));
            s.Clips.Add(Clip("Scratch2"));
            return s;
        }
        bar.sT1 = Wrapper("Wrapper1", -50);
        bar.sT2 = Wrapper("Wrapper2", 50);
        // The brush starts inactive as a child of Wrapper1, and both wrappers share it as their
        // Effect.
        var brush = Inactive(Obj("Brush", bar.sT1.gameObject));
        brush.AddComponent<UnPlugParent>();
        bar.sT1.Effect = bar.sT2.Effect = brush;
        bar.partical = Obj("WrapperSparkles", game);

        var egg = Obj("Egg", game);
        egg.tag = "Egg";
        egg.AddComponent<Renderer>();
        egg.AddComponent<BoxCollider>().size = new Vector3(80, 120, 1);
        egg.AddComponent<Rigidbody>().isKinematic = true;
        var shakeEgg = egg.AddComponent<ShakEgg>();
        egg.AddComponent<Animator>();
        bar.egg = egg;

        // The surprise egg starts inactive and shares the "Egg" tag with the plain egg.
        var surprise = Inactive(Obj("SurpriseEgg", game));
        surprise.tag = "Egg";
        var popEgg = surprise.AddComponent<SuppriceEgg>();
        surprise.AddComponent<ShakEgg>();
        surprise.AddComponent<Rigidbody>().isKinematic = true;
        surprise.AddComponent<SphereCollider>().radius = 20;
        surprise.AddComponent<AudioSource>();
        surprise.AddComponent<Renderer>();
        Obj("SurpriseEggModel", surprise).AddComponent<Animator>();
        popEgg.SP = Obj("GiftSpot", surprise, 0, 10, 0);
        popEgg.DownPart = Obj("EggBottom", surprise, 0, -10, 0);
        popEgg.Partical = Inactive(Obj("Confetti", game));
        popEgg.Clip = Clip("Pop");
        bar.SuppriceEgg = surprise;

        bar.innerP1 = Obj("InnerPicture1", game);
        bar.innerP2 = Obj("InnerPicture2", game);
        GameObject Tutorial(int number)
        {
            var tutorial = Inactive(Obj("Tutorial" + number, game));
            var hint = Obj("Hint", tutorial).AddComponent<CloseToturials>();
            hint.Objs.Add(Obj("Hand", tutorial));
            // Only the fifth tutorial's hint has isLoadMain set.
            hint.isLoadMain = number == 5;
            return tutorial;
        }
        bar.Tutorial1 = Tutorial(1);
        bar.Tutorial2 = Tutorial(2);
        bar.Tutorial3 = Tutorial(3);
        bar.Tutorial4 = Tutorial(4);
        bar.Tutorial5 = Tutorial(5);
        bar.Stage1.AddRange(new[] { "Wrapper off!", "Chocolate!" });
        bar.Stage2.AddRange(new[] { "Cracked!", "Split!" });
        bar.Stage3.AddRange(new[] { "Surprise!", "A new toy!" });
        bar.MainCamera = camera;
        bar.CameraZoomValue = 40;

        GameObject Arrow(string name, float x, bool isLeft)
        {
            // The two arrows sit below the egg at y -600, 300 units to either side of it.
            var arrow = Obj(name, game, x, -600, 0);
            var rotate = arrow.AddComponent<RotateEgg>();
            rotate.isLeft = isLeft;
            rotate.Egg = egg;
            arrow.AddComponent<Animator>();
            return arrow;
        }
        bar.ObjectPulseButtonL = Arrow("ArrowLeft", -300, true);
        bar.ObjectPulseButtonR = Arrow("ArrowRight", 300, false);
        bar.ParticalWhentheChoclate = Inactive(Obj("ChocolateSparkles", game));
        bar.ClipStep1 = Clip("Step1");
        bar.ClipStep2 = Clip("Step2");
        bar.SF = flash;

        var shake = Obj("Shake", game, -300, -800, 0);
        // Shake and StopShake occupy the same spot, and StopShake starts inactive.
        var stopShake = Inactive(Obj("StopShake", game, -300, -800, 0));
        foreach (var button in new[] { shake.AddComponent<ShakeButton>(), stopShake.AddComponent<ShakeButton>() })
        {
            // Both buttons share the same references; only the button on Shake has isStartShake
            // set.
            button.isStartShake = button.gameObject == shake;
            button.Shake = shake;
            button.StopShake = stopShake;
            button._ShakeEgg = shakeEgg;
        }
        bar.SB = stopShake.GetComponent<ShakeButton>();

        var slicer = Obj("Slicer", game, 0, -20, 0).AddComponent<SliceInTheMiddle>();
        slicer.Exploder = exploder;
        slicer.egg = egg.transform;
        slicer.numberOfTap = 5;

        var wall = Obj("Wall", game, 0, -500, 0);
        var collide = wall.AddComponent<EggCollide>();
        collide.Ac.Add(Clip("Thud1"));
        collide.Ac.Add(Clip("Thud2"));
        collide.Exploder = exploder;
        wall.AddComponent<AudioSource>();

        var loader = Obj("Loader", game).AddComponent<LoadSurpriseEgg>();
        loader.obj1 = egg;
        loader.obj2 = surprise;
        var skin = new clsEggSkins { eggID = 0, texture = new Texture2D(8, 8) { name = "Skin0" } };
        // IDs 5 and 20 fall within the 1 to 53 range of the album, so both toys appear there.
        foreach (int id in new[] { 5, 20 })
        {
            var toy = Inactive(Obj("Toy" + id, game));
            var item = toy.AddComponent<Items>();
            item.ItemID = id;
            item.Clips.Add(Clip("Hello" + id));
            item.Clips.Add(Clip("Giggle" + id));
            item.ThrowSound = Clip("Whoosh");
            // Playing "Dance" makes it the current state, which matches the AnimationName given to
            // PlaySoundWithAnimation on the next line.
            toy.AddComponent<Animator>().Play("Dance");
            toy.AddComponent<PlaySoundWithAnimation>().AnimationSound.Add(new clsAnimationSound { AnimationName = "Dance", Clip = Clip("DanceTune" + id) });
            skin.Giftes.Add(toy);
        }
        loader.Skins.Add(skin);

        Obj("Continue", game).AddComponent<LoadMianScene>().isLoadAmbum = true;
        Obj("Home", game).AddComponent<LoadScene>().SceneName = "home";
        var wrapperTexture = Obj("WrapperTexture", game).AddComponent<ChangeTexture>();
        wrapperTexture.m1 = bar.sT1.GetComponent<Renderer>();
        wrapperTexture.m2 = bar.sT2.GetComponent<Renderer>();
        wrapperTexture.Textures.Add(new Texture2D(64, 64) { name = "RedFoil" });
        wrapperTexture.Textures.Add(new Texture2D(64, 64) { name = "BlueFoil" });
        Obj("Debug", game).AddComponent<PealAll>();
    }

    static void Album()
    {
        string[] pages = { "baby_page", "Birds_page", "Diono_page", "Fissh1_page", "Dimoand_page", "Dog_page", "Car_page", "squirrel", "Gingerbread" };
        // Each button's SceneName equals its own object name, so these names must match the names
        // registered in Start for the scene to load.
        foreach (string page in pages) Obj(page).AddComponent<LoadScene>().SceneName = page;
        Obj("Home").AddComponent<LoadScene>().SceneName = "home";
        var celebration = Obj("Celebration").AddComponent<AllCollected>();
        celebration.Sound = Clip("Cheer");
        for (int i = 1; i <= 3; i++) celebration.Effects.Add(Inactive(Obj("Effect" + i, celebration.gameObject)));
    }

    /// <summary>An album page: a circle for each ID from first to last.</summary>
    static void Page(int first, int last)
    {
        // One inactive Blink object is shared by all the circles on a page.
        var blink = Inactive(Obj("Blink"));
        for (int id = first; id <= last; id++)
        {
            // Circles are 150 apart and centred on x = 0: six circles sit at -375, -225, -75, 75,
            // 225 and 375, while Gingerbread's five stop at 225.
            var circle = Obj("Circle" + id, null, (id - first) * 150 - 375, 0, 0);
            var load = circle.AddComponent<LoadCircle>();
            load.ItemID = id;
            load.Blink = blink;
            load.newItem = Clip("NewItem");
            circle.AddComponent<UI2DSprite>();
        }
        Obj("Back").AddComponent<LoadScene>().SceneName = "Album";
    }

    static void ScoreFlashDemo()
    {
        Obj("ScoreFlash").AddComponent<ScoreFlash>();
        var bumper = Obj("Bumper", null, 0, 50, 0);
        bumper.AddComponent<AchievementsFollowers>();
        bumper.AddComponent<ScoreFlashFollow3D>();
        bumper.AddComponent<SphereCollider>();
        Obj("Floor").AddComponent<BoxCollider>().size = new Vector3(500, 1, 500);
        Obj("ClickMessages").AddComponent<MouseClickMessagesCSharp>().randomColors = true;
    }
}
