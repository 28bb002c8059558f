using System.Collections.Generic;
using UnityEngine;

public class SoundManager {
    public static SoundManager Instance = new SoundManager();

    Dictionary<string, AudioSource> ownSources = new Dictionary<string, AudioSource>();

    public void PlayAudio(string clip) {
        AudioSourceManager.Instance.PlayGameSound(clip);
    }

    /// <summary>
    /// Plays the clip on a source of its own, so later sounds can't cut it off.
    /// </summary>
    public void PlayAudioUninterrupted(string clip) {
        if (!ownSources.ContainsKey(clip) || !ownSources[clip]) {
            ownSources[clip] = AudioSourceManager.Instance.gameObject.AddComponent<AudioSource>();
            AudioSourceManager.Instance.AddSource(ownSources[clip]);
        }
        AudioSourceManager.Instance.PlayAudio(ownSources[clip], clip);
    }
}
