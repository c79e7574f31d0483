// The example: plays Unity's part for the game's scripts. It builds each scene as the editor would
// have laid it out, runs the frames, and passes a person's input, one command a line, to the
// scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// Number of frames run after startup and after every accepted command. Five frames let a
    /// LoadLevel (which only takes effect at the end of a frame) finish, and let the next scene's
    /// Start calls run before the next line is read.
    /// </summary>
    const int framesAfterCommand = 5;
    /// <summary>
    /// Holds the twelve car materials, keyed "Car1Material" to "Car12Material". The store's colour
    /// pickers and the Game Play car bodies share the same instances, so a colour set on a material
    /// in the store is the one the matching car renders. Script&lt;T&gt; looks up Material fields
    /// here by field name, so a name that is not a key throws KeyNotFoundException.
    /// </summary>
    static readonly Dictionary<string, Material> materials = new Dictionary<string, Material>();

    /// <summary>
    /// Reads one command per line until input ends or Application.Quit has set Engine.quit. The
    /// flag is checked before each read, so a command that quits ends the loop without waiting for
    /// more input.
    /// </summary>
    public static void Main()
    {
        StartUp();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Command(line);
    }

    /// <summary>
    /// The shared car materials, the ads manager kept across loads, the scenes in build order;
    /// then scene 0, which goes straight on to Main.
    /// </summary>
    public static void StartUp()
    {
        // With the invariant culture, float.Parse in Command takes "0.5" with a dot, and printed
        // vectors and colours also use a dot, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Clears objects, scenes, queued loads and PlayerPrefs, so a second call to StartUp starts
        // from the same empty state as the first.
        Engine.Reset();
        materials.Clear();
        for (int n = 1; n <= 12; n++)
            materials["Car" + n + "Material"] = new Material { name = "Car" + n + "Material" };
        // The ads manager is made before any scene and marked as kept, so Engine.Load's removal of
        // objects that are not kept spares it on every scene change.
        GameObject ads = new GameObject("AdsManager");
        ads.AddComponent<AdsManager>();
        UnityEngine.Object.DontDestroyOnLoad(ads);

        // The order of these calls sets the build index: Loading is 0, Main 1, and so on up to
        // Game Play at 8. Trace of the load: frame 1 ends by building Loading, which queues Main.
        // Frame 2 ends by building Main. Frame 3 runs Main's Start. So Main is already running
        // when StartUp returns.
        Scene("Loading", () => Application.LoadLevel("Main"));
        Scene("Main", () => Script<MainMenu>("setting_panel", "Loading"));
        Scene("Store", BuildStore);
        Scene("Mode selection", () => Script<ModeSelection>());
        Scene("Level Selection", () => Script<levelselection>());
        Scene("Level Selection 1", () => Script<levelselection>());
        Scene("Level Selection 2", () => Script<levelselection>());
        Scene("Control Selection", () => Script<Controls>("load"));
        Scene("Game Play", BuildGamePlay);
        Application.LoadLevel(0);
        Frames(framesAfterCommand);
    }

    /// <summary>
    /// Wraps each builder so every scene prints its name and gets a "Click" object with an
    /// AudioSource. The builder runs inside Engine.Load while building is set, so Awake waits until
    /// the whole scene exists.
    /// </summary>
    static void Scene(string name, Action build)
    {
        Engine.AddScene(name, () =>
        {
            Console.WriteLine("scene: " + name);
            new GameObject("Click").AddComponent<AudioSource>();
            build();
        });
    }

    /// <summary>
    /// The scene's script on an object of its name, each public field filled from its name.
    /// </summary>
    static T Script<T>(params string[] hidden) where T : MonoBehaviour, new()
    {
        // The script's object is named after the type, for example "MainMenu". Only public
        // instance fields declared on T itself are filled; inherited fields and fields of other
        // types keep their defaults.
        T script = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            object value = null;
            if (field.FieldType == typeof(GameObject))
                value = new GameObject(field.Name);
            else if (field.FieldType == typeof(AudioClip))
                value = new AudioClip { name = field.Name };
            else if (field.FieldType == typeof(Material))
                value = materials[field.Name];
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
                value = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType)
                    .Invoke(new GameObject(field.Name), null);
            if (value != null)
                field.SetValue(script, value);
            // Each hidden name must be a GameObject field, since the value is cast to GameObject.
            // A name that matches no field is simply never met.
            if (Array.IndexOf(hidden, field.Name) >= 0)
                ((GameObject)value).SetActive(false);
        }
        return script;
    }

    /// <summary>
    /// The field must exist and hold a GameObject. GetField returns null for an unknown name, and
    /// the GetValue call on it then throws.
    /// </summary>
    static GameObject Field(object script, string name)
    {
        return (GameObject)script.GetType().GetField(name).GetValue(script);
    }

    /// <summary>
    /// A child's activeInHierarchy and its survival across loads follow its parent's. Positions
    /// stay world positions.
    /// </summary>
    static GameObject Child(GameObject parent, string name, string tag = "Untagged")
    {
        GameObject child = new GameObject(name);
        child.tag = tag;
        child.transform.SetParent(parent.transform);
        return child;
    }

    static void BuildStore()
    {
        // lowbal and p_thnk start hidden. For each car, the selector gets an Image, a ColorPicket
        // and three channel sliders. matsToColor holds the same-numbered shared material, so the
        // picker for car 3 acts on Car3Material, which car 3's body renders in Game Play.
        Store store = Script<Store>("lowbal", "p_thnk");
        for (int n = 1; n <= 12; n++)
        {
            GameObject selector = Field(store, "Color_Selector_Car" + n);
            selector.AddComponent<Image>();
            ColorPicket picker = selector.AddComponent<ColorPicket>();
            picker._red = Channel(selector, "Red");
            picker._green = Channel(selector, "Green");
            picker._blue = Channel(selector, "Blue");
            picker.matsToColor = new[] { materials["Car" + n + "Material"] };
        }
    }

    static Slider Channel(GameObject selector, string name)
    {
        Slider slider = Child(selector, name).AddComponent<Slider>();
        // Each channel slider starts at 1.
        slider.value = 1;
        return slider;
    }

    static void BuildGamePlay()
    {
        // Panels, lvl1 to lvl30 and car1 to car12 all start inactive, and the scripts choose what
        // to show. Within the loop, cars are added only while n is 12 or less.
        List<string> hidden = new List<string> { "Comp_panel", "fail_panel", "pause_panel", "WatchVideoToResume",
            "Control_Panel", "health_bar", "video_Unavailable", "garage", "Envioment" };
        for (int n = 1; n <= 30; n++)
        {
            hidden.Add("lvl" + n);
            if (n <= 12)
                hidden.Add("car" + n);
        }
        Parking parking = Script<Parking>(hidden.ToArray());
        for (int n = 1; n <= 12; n++)
        {
            GameObject car = Field(parking, "car" + n);
            // The root is tagged playerCar and its Body child Player. Both tag lookups skip
            // inactive objects and go in creation order. Each body is made right after its car, so
            // with only car 2 active, Touch gets car 2 and car 2's body.
            car.tag = "playerCar";
            car.AddComponent<Rigidbody>();
            car.AddComponent<Accident>();
            car.AddComponent<Watch_Video_To_Resume>();
            GameObject body = Child(car, "Body", "Player");
            body.AddComponent<Collider>();
            body.AddComponent<Renderer>().sharedMaterial = materials["Car" + n + "Material"];
            Child(car, "cam_1", "cam_1");
            Child(car, "cam_2", "cam_2");
        }
        new GameObject("rcc_cam").tag = "rcc_cam";
        new GameObject("Warning").tag = "Warning";
        GameObject arrow = new GameObject("arrow");
        arrow.tag = "arrow";
        arrow.AddComponent<Target>();
        arrow.AddComponent<Indicator>();
        for (int n = 1; n <= 30; n++)
        {
            GameObject level = Field(parking, "lvl" + n);
            for (int c = 1; c <= 4; c++)
            {
                GameObject check = Child(level, "Check" + c, "Check" + c);
                check.AddComponent<Collider>().enabled = false;
                // Odd checks lie on X and even checks on Z, all at height 54. For level 3: Check1
                // (80,54,0), Check2 (0,54,130), Check3 (180,54,0), Check4 (0,54,230). The
                // colliders start disabled, so "enter Check1" reports no contact until a script
                // enables the collider.
                check.transform.position = new Vector3(c % 2 == 1 ? 10 * n + 50 * c : 0, 54, c % 2 == 0 ? 10 * n + 50 * c : 0);
            }
            // The same child names repeat under all 30 levels. Levels start hidden, so
            // Active("ParkPoint") finds the one under the first level that is active.
            Child(level, "ParkPoint").AddComponent<ParkPoint>().gameObject.AddComponent<Collider>();
            Child(level, "ParkPoint1").AddComponent<ParkPoint1>().gameObject.AddComponent<Collider>();
            Child(level, "ParkPoint2").AddComponent<ParkPoint2>().gameObject.AddComponent<Collider>();
            Child(level, "ParkPoint3").AddComponent<ParkPoint3>().gameObject.AddComponent<Collider>();
            Child(level, "Obstacle", "Accident").AddComponent<Collider>();
        }
        // Envioment starts hidden, so the gate and both wheels stay inactive, and never wake,
        // until a script shows it. The gate's Animator is the one Describe reads dooropen and
        // doorclose from.
        GameObject gate = Child(parking.Envioment, "Gate");
        gate.AddComponent<Collider>();
        gate.AddComponent<parkGateOpen>().anim = gate.AddComponent<Animator>();
        Child(parking.Envioment, "Wheel").AddComponent<Move_Wheel>();
        Child(parking.Envioment, "Wheel1").AddComponent<Move_Wheel1>();
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    /// <summary>
    /// One command: click, slide, enter, exit, hit, wait or show; then five frames.
    /// </summary>
    public static void Command(string line)
    {
        // A null separator splits on any whitespace, and empty entries are dropped. A blank line
        // therefore does nothing and runs no frames.
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        try
        {
            switch (words[0])
            {
                case "click": Click(words[1]); break;
                case "slide": Active(words[1]).GetComponent<Slider>().value = float.Parse(words[2]); break;
                case "enter": Touch(words[1], "OnTriggerEnter"); break;
                case "exit": Touch(words[1], "OnTriggerExit"); break;
                case "hit": Touch(words[1], "OnCollisionEnter"); break;
                // The seconds are rounded to whole frames: 0.5 gives 30 frames, and anything under
                // half a frame gives none. The five usual frames follow.
                case "wait": Engine.Run(float.Parse(words[1])); break;
                case "show": Show(); break;
                default:
                    // An unknown word prints the usage and runs no frames.
                    Console.WriteLine("commands: click METHOD, slide OBJECT VALUE, enter OBJECT, exit OBJECT, hit OBJECT, wait SECONDS, show");
                    return;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            Console.WriteLine(e is IndexOutOfRangeException ? "missing argument: " + line : e.Message);
            return;
        }
        Frames(framesAfterCommand);
    }

    static GameObject Active(string name)
    {
        // Only objects active in the hierarchy are found, and the first one by creation order
        // wins.
        GameObject found = GameObject.Find(name);
        if (found == null)
            throw new ArgumentException("no active object " + name);
        return found;
    }

    /// <summary>
    /// A button press: the first active script of the scene with that public parameterless method.
    /// </summary>
    static void Click(string method)
    {
        // Objects are searched in creation order, and scripts in the order they were added. The
        // type check sees only public methods, since GetMethod with Type.EmptyTypes looks at
        // public members. Engine.objects is not copied, so returning right after the call keeps
        // the loop off a list the click may have changed.
        foreach (GameObject gameObject in Engine.objects)
            if (gameObject.activeInHierarchy)
                foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
                    if (script.enabled && script.GetType().GetMethod(method, Type.EmptyTypes) != null)
                    {
                        Engine.Call(script, method);
                        return;
                    }
        throw new ArgumentException("no button " + method);
    }

    /// <summary>
    /// The player's car meets OBJECT: a trigger enter or exit, or a collision, to the scripts of
    /// both. A disabled collider takes no contact.
    /// </summary>
    static void Touch(string name, string message)
    {
        GameObject other = Active(name);
        GameObject car = GameObject.FindWithTag("playerCar");
        GameObject body = GameObject.FindWithTag("Player");
        Collider carCollider = body == null ? null : body.GetComponent<Collider>();
        Collider otherCollider = other.GetComponent<Collider>();
        if (car == null || carCollider == null || otherCollider == null || !carCollider.enabled || !otherCollider.enabled)
            throw new ArgumentException("no contact with " + name);
        bool hit = message == "OnCollisionEnter";
        // A collision gets a Collision wrapping the other object; a trigger gets the other's
        // Collider. OBJECT's scripts hear first, then the car's.
        other.SendMessage(message, hit ? new Collision(car) : carCollider);
        car.SendMessage(message, hit ? new Collision(other) : otherCollider);
    }

    static void Show()
    {
        // Prints the scene name, with a note when AudioListener.pause is set, then every active
        // object in creation order.
        Console.WriteLine(Application.loadedLevelName + (AudioListener.pause ? " (audio paused)" : ""));
        foreach (GameObject gameObject in Engine.objects)
            if (gameObject.activeInHierarchy)
                Console.WriteLine(Describe(gameObject));
        if (Application.loadedLevelName == "Game Play")
            Console.WriteLine("RCC_Settings: useAccelerometerForSteering=" + RCC_Settings.instance.useAccelerometerForSteering
                + " useSteeringWheelForSteering=" + RCC_Settings.instance.useSteeringWheelForSteering);
    }

    static string Describe(GameObject gameObject)
    {
        string line = "  " + gameObject.name + " [" + gameObject.tag + "]";
        Text text = gameObject.GetComponent<Text>();
        if (text != null)
            line += " text=\"" + text.text + "\"";
        Image image = gameObject.GetComponent<Image>();
        if (image != null)
            line += " fill=" + image.fillAmount.ToString("0.000") + " color=" + image.color;
        Renderer renderer = gameObject.GetComponent<Renderer>();
        // Every Renderer this example adds gets a material; one without a sharedMaterial would
        // throw here.
        if (renderer != null)
            line += " material=" + renderer.sharedMaterial.name + " " + renderer.sharedMaterial.color;
        Transform transform = gameObject.transform;
        // The position is printed only when it is non-zero.
        if (transform.position.magnitude > 0)
            line += " position=" + transform.position;
        // w is the cosine of half the rotation angle. Below 0.99999 means more than about 0.51
        // degrees, so smaller rotations are left out. The absolute value is taken because w near
        // -1 is also no rotation.
        if (Math.Abs(transform.rotation.w) < 0.99999f)
            line += " rotation=" + transform.rotation.eulerAngles;
        Animator animator = gameObject.GetComponent<Animator>();
        if (animator != null)
            foreach (string name in new[] { "dooropen", "doorclose" })
                line += " " + name + "=" + animator.GetBool(name);
        Rigidbody body = gameObject.GetComponent<Rigidbody>();
        if (body != null && body.isKinematic)
            line += " kinematic";
        return line;
    }
}
