// Stand-in for Unity's engine (not Unity's code): assets, resources, JSON, sound, camera, physics
// messages and the leaderboard service, with only the members that the game calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
    public class Sprite : Object {
    }

    public class AudioClip : Object {
    }

    public class TextAsset : Object {
        public string text;
    }

    /// <summary>
    /// The speaker's stand-in: Play prints the clip's name unless the source is muted.
    /// </summary>
    public class AudioSource : Behaviour {
        public AudioClip clip;
        public bool mute;
        public bool loop;
        public float spatialBlend;

        public void Play() {
            if (!mute) Console.WriteLine("sound: " + clip.name);
        }
    }

    public class Camera : Behaviour {
    }

    public class Collider : Component {
    }

    public class Collision {
    }

    public static class Resources {
        /// <summary>Loads Resources/PATH.* beside the program.</summary>
        public static T Load<T>(string path) where T : Object {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
            string file = Directory.GetFiles(dir, path + ".*")[0];
            return (T)(Object)new TextAsset { name = path, text = File.ReadAllText(file) };
        }
    }

    public static class JsonUtility {
        public static T FromJson<T>(string json) {
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
        }
    }

    /// <summary>
    /// The leaderboard service's stand-in: keeps the reported scores, and shows them.
    /// </summary>
    public static class Social {
        public static List<string> scores = new List<string>();

        public static void ReportScore(long score, string board, Action<bool> callback) {
            scores.Add(board + ": " + score);
            if (callback != null) callback(true);
        }

        public static void ShowLeaderboardUI() {
            Console.WriteLine("leaderboard " + string.Join(", ", scores));
        }
    }
}
