using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's texts from Resources/Language.txt, one key=text a line, the key a text id or a
/// tag's name.
/// </summary>
public static class TextLuangerManager {
    static Dictionary<string, string> texts;

    static string Get(string key) {
        if (texts == null) {
            texts = new Dictionary<string, string>();
            foreach (string line in Resources.Load<TextAsset>("Language").text.Split('\n')) {
                int eq = line.IndexOf('=');
                if (eq > 0) {
                    texts[line.Substring(0, eq)] = line.Substring(eq + 1).TrimEnd('\r');
                }
            }
        }
        return texts[key];
    }

    public static string GetStringById(int id) {
        return Get(id.ToString());
    }

    public static string GetStringByTag(TextTag tag) {
        return Get(tag.ToString());
    }
}
