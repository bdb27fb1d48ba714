// The start: it does the engine's part for one scene (see README).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Every object in the scene, by name. Build replaces the dictionary, and Add overwrites an
    /// entry whose name is already taken rather than throwing.
    /// </summary>
    public static Dictionary<string, GameObject> scene;

    static GameObject Add(string name, bool shown = true)
    {
        GameObject gameObject = scene[name] = new GameObject(name);
        gameObject.SetActive(shown);
        return gameObject;
    }

    /// <summary>
    /// Makes four objects named name0 to name3 with only the first shown, so Row("car") gives car0
    /// shown and car1 to car3 hidden.
    /// </summary>
    static GameObject[] Row(string name) => Enumerable.Range(0, 4).Select(i => Add(name + i, i == 0)).ToArray();

    public static void Build()
    {
        // Clearing the scene and the axes lets Build run again, as each test does, without state
        // left from a previous run. A deltaTime of 0.02 makes one second of wait equal to 50
        // frames.
        scene = new Dictionary<string, GameObject>();
        Input.axes.Clear();
        Time.deltaTime = 0.02f;
        GameObject garage = Add("garage");
        garage.AddComponent<AppodealDemo>();
        arac picker = garage.AddComponent<arac>();
        picker.aracc = Row("arac");
        picker.sayi = 1;
        aracDegis switcher = garage.AddComponent<aracDegis>();
        switcher.cars = Row("car");
        switcher.tabs = Row("tab");
        switcher.buttons = Row("button");
        menügirişleri menu = Add("menu").AddComponent<menügirişleri>();
        menu.sollalio = Add("credits");
        menu.SES = Add("settings");
        menu.isik = Add("light");
        menu.OYUNRATE = "https://example.com/rate";
        Add("level").AddComponent<restarsat>().lo = Add("loading", false);
        Transform player = Add("player").transform;
        player.position = new Vector3(0, 0.5f, 0);
        Add("orbitCam").AddComponent<CarCamAround>().target = player;
        Add("freeCam").AddComponent<camControl>();
        Add("prop").AddComponent<Rotate>().speed = new Vector3(0, 30, 0);
        GameObject road = Add("road");
        road.AddComponent<Renderer>();
        road.AddComponent<SetScrollSpeed>().speed = 0.5f;
        // Start runs once, after every field above is set, so scripts see their references already
        // filled in.
        Send("Start");
    }

    // Calls the handler, public or not, on each script of a shown object.
    static void Send(string handler)
    {
        // ToList fixes which objects get this pass before any handler runs, so showing or hiding
        // an object only affects later passes. A script with no method of that name is skipped,
        // and a found method is invoked with no arguments.
        foreach (GameObject gameObject in scene.Values.Where(g => g.activeSelf).ToList())
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>())
                script.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }

    /// <summary>
    /// Any first word other than wait or axis is sent as a handler name, so credits calls credits()
    /// on each shown script. The state is printed after every command.
    /// </summary>
    public static void Command(string line)
    {
        string[] words = line.Split(' ');
        // wait 13.9 runs Math.Round(13.9 / 0.02) = 695 frames, each an Update pass followed by a
        // LateUpdate pass.
        if (words[0] == "wait")
            for (int frames = (int)Math.Round(float.Parse(words[1]) / Time.deltaTime); frames > 0; frames--)
            {
                Send("Update");
                Send("LateUpdate");
            }
        else if (words[0] == "axis")
            Input.axes[string.Join(" ", words[1..^1])] = float.Parse(words[^1]);
        else
            Send(words[0]);
        Show();
    }

    static void Show()
    {
        Console.WriteLine("shown: " + string.Join(" ", scene.Values.Where(g => g.activeSelf).Select(g => g.name)));
        foreach (string name in new[] { "orbitCam", "freeCam", "prop" })
            Console.WriteLine($"{name} {scene[name].transform.position} {scene[name].transform.eulerAngles}");
        // GetFloat gives 0 until a script has set _EnvTimer.
        Console.WriteLine("_EnvTimer " + scene["road"].transform.GetComponent<Renderer>().material.GetFloat("_EnvTimer"));
    }

    public static void Main()
    {
        Build();
        Show();
        // Reads one command per line until standard input ends.
        for (string line; (line = Console.ReadLine()) != null;)
            Command(line);
    }
}
