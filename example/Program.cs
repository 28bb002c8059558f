using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity's part: loads the first scene, runs frames and takes typed commands, one a line.
/// </summary>
public static class Program {
    public const float FrameTime = 1 / 60f;

    public static void Main() {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) {
            string reply = Run(line);
            if (reply != "") Console.WriteLine(reply);
        }
    }

    public static void Start() {
        Scenes.Register();
        SceneManager.LoadScene("Menu");
        Engine.Frame(FrameTime);
    }

    public static string Run(string line) {
        string[] words = line.Trim().Split(' ');
        switch (words[0]) {
            case "":
                return "";
            case "click":
                return Click(words[1]);
            case "wait":
                Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                return "";
            case "send":
                GameObject target = Find(words[1]);
                if (target == null) return "nothing at " + words[1];
                target.SendMessage(words[2]);
                return "";
            case "show":
                return Show();
        }
        return "commands: click PATH, wait SECONDS, send PATH MESSAGE, show";
    }

    public static string PathOf(GameObject go) {
        return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
    }

    static bool Ends(GameObject go, string path) {
        return ("/" + PathOf(go)).EndsWith("/" + path);
    }

    /// <summary>The first object whose path ends with path, or null.</summary>
    public static GameObject Find(string path) {
        return Engine.Objects().FirstOrDefault(go => Ends(go, path));
    }

    /// <summary>
    /// Presses the button at path while it is shown and interactable, as the event system does.
    /// </summary>
    static string Click(string path) {
        Button[] buttons = Engine.Objects().Where(go => Ends(go, path)).Select(go => go.GetComponent<Button>()).Where(b => b != null).ToArray();
        Button button = buttons.FirstOrDefault(b => b.gameObject.activeInHierarchy && b.interactable);
        if (button != null) {
            button.onClick.Invoke();
            return "";
        }
        if (buttons.Length == 0) return "no button at " + path;
        return path + (buttons[0].gameObject.activeInHierarchy ? " is not interactable" : " is hidden");
    }

    /// <summary>
    /// Runs frames in real time, 60 a second.
    /// </summary>
    static void Wait(float seconds) {
        Stopwatch clock = Stopwatch.StartNew();
        for (int i = 1; i <= Math.Round(seconds * 60); i++) {
            Engine.Frame(FrameTime);
            int ms = (int)(i * 1000 / 60f - clock.ElapsedMilliseconds);
            if (ms > 0) Thread.Sleep(ms);
        }
    }

    /// <summary>
    /// The screen: each shown Text, each shown Image's sprite, the buttons that are not
    /// interactable and the GUI labels.
    /// </summary>
    public static string Show() {
        StringBuilder screen = new StringBuilder();
        foreach (GameObject go in Engine.Objects(true)) {
            Text text = go.GetComponent<Text>();
            Image image = go.GetComponent<Image>();
            Button button = go.GetComponent<Button>();
            if (text != null && text.enabled && text.text != "") screen.AppendLine(PathOf(go) + ": " + text.text);
            if (image != null && image.enabled && image.sprite != null) screen.AppendLine(PathOf(go) + ": [" + image.sprite.name + "]");
            if (button != null && !button.interactable) screen.AppendLine(PathOf(go) + ": (not interactable)");
        }
        foreach (string label in GUI.labels) screen.AppendLine("label: " + label);
        return screen.ToString().TrimEnd();
    }
}
