// Does the Unity engine's part: builds the gearbox scene, fills its serialized fields, calls
// Start and Update, and turns typed commands into the UI events, one frame a command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;

// Reads commands from standard input line by line and prints the scene's state after each one,
// until the scene sets quit or input ends. GearboxScene builds all of its objects up front, fills
// the behaviours' private fields by reflection and calls Start once on each behaviour, in the
// order they were added. Each Run changes one control, calls the handler that the control's UI
// event would call, runs Update once on every behaviour and sums up the result in one line.
GearboxScene scene = new GearboxScene();
string line;
while (!scene.quit && (line = Console.ReadLine()) != null)
{
    string state = scene.Run(line);
    // The command that made the scene quit prints no state line.
    if (!scene.quit)
    {
        Console.WriteLine(state);
    }
}

public class GearboxScene
{
    public bool quit;
    List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    GameObject gearbox = new GameObject();
    GameObject labels = new GameObject();
    Slider gearSlider = Add<Slider>();
    Slider modelSlider = Add<Slider>();
    Slider skySlider = Add<Slider>();
    Toggle labelToggle = Add<Toggle>();
    Toggle materialsToggle = Add<Toggle>();
    Text modeText = Add<Text>();
    HDRISky sky = new HDRISky();
    Animator animator;
    AnimationManager animationManager;
    UIManager uiManager;
    Renderer[] parts = { Part("Aluminium"), Part("Steel"), Part("Brass") };
    Billboard[] labelBillboards;

    public GearboxScene()
    {
        // quitting is a static event, so this handler turns on quit for this scene whenever
        // Application.Quit is called.
        Application.quitting += () => quit = true;
        Camera.main = Add<Camera>();
        animator = gearbox.AddComponent<Animator>();
        modeText.text = "N";
        labelToggle.isOn = true;
        Volume volume = Add<Volume>();
        // The sky goes into the volume's profile so that a TryGet<HDRISky> lookup finds this same
        // object, whose rotation the status line reads.
        volume.profile.components.Add(sky);
        // Each name must match a non-public field of the behaviour, or GetField returns null and
        // AddBehaviour throws.
        animationManager = AddBehaviour<AnimationManager>(gearbox, ("gearSlider", gearSlider), ("modeText", modeText));
        uiManager = AddBehaviour<UIManager>(new GameObject(), ("model", gearbox.transform), ("volume", volume),
            ("modelRotationSlider", modelSlider), ("hdriRotationSlider", skySlider), ("labelToggle", labelToggle),
            ("labels", labels), ("materialsToggle", materialsToggle), ("blankMat", new Material { name = "Blank" }),
            ("models", parts.Select(part => part.gameObject).ToArray()));
        labelBillboards = new[] { AddBehaviour<Billboard>(new GameObject()), AddBehaviour<Billboard>(new GameObject()) };
        AddBehaviour<GeneralManager>(new GameObject());
        Call("Start");
    }

    // Handles one command, runs one frame and tells what the scene shows
    public string Run(string line)
    {
        // Words are split on single spaces, and a missing value becomes empty; Number then throws
        // FormatException for it, as it does for any non-numeric text.
        string[] words = line.Split(' ');
        string value = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "gear": gearSlider.value = Number(value); animationManager.SetAnimation(); break;
            case "model": modelSlider.value = Number(value); uiManager.ModelRotationSet(); break;
            case "sky": skySlider.value = Number(value); uiManager.HDRIRotationSet(); break;
            case "labels": labelToggle.isOn = value == "on"; uiManager.ToggleLabels(); break;
            case "materials": materialsToggle.isOn = value == "on"; uiManager.ToggleMaterials(); break;
            case "quit": uiManager.QuitGame(); break;
            // Enum.Parse is case-sensitive here and throws for a name that KeyCode lacks.
            case "key": Input.heldKey = Enum.Parse<KeyCode>(value); break;
            case "camera": Camera.main.transform.forward = new Vector3(Number(value), Number(words[2]), Number(words[3])); break;
            // An unknown command returns before Update, so no frame runs.
            default: return "unknown command: " + line;
        }
        Call("Update");
        // Clearing the key after the frame makes GetKeyDown true for one Update only.
        Input.heldKey = KeyCode.None;
        // A trigger that is not yet set prints as -, and invariant formatting keeps the dot in
        // numbers such as 2.5.
        return FormattableString.Invariant($"mode {modeText.text} trigger {animator.trigger ?? "-"} | model {gearbox.transform.eulerAngles} | sky {sky.rotation.value} | labels {(labels.activeSelf ? "shown" : "hidden")} facing {string.Join(" ", labelBillboards.Select(label => label.transform.forward))} | parts {string.Join(" ", parts.Select(part => part.material.name))}");
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    static Renderer Part(string material)
    {
        Renderer renderer = Add<Renderer>();
        renderer.material = new Material { name = material };
        return renderer;
    }

    // Adds a behaviour and fills its private [SerializeField] fields, as the scene loader does
    T AddBehaviour<T>(GameObject gameObject, params (string name, object value)[] fields) where T : MonoBehaviour, new()
    {
        T behaviour = gameObject.AddComponent<T>();
        foreach ((string name, object value) in fields)
        {
            typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(behaviour, value);
        }
        // The order of this list sets the order in which Start and Update reach the behaviours.
        behaviours.Add(behaviour);
        return behaviour;
    }

    // Calls Start or Update on every behaviour that has it
    void Call(string method)
    {
        foreach (MonoBehaviour behaviour in behaviours)
        {
            // Only non-public Start and Update methods are found, and ?. skips a behaviour that
            // has none.
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }
    }
}
