/*
 * Creates three 2D AudioSources on its own GameObject: one looping source for background music and
 * two non-looping ones whose mute flags come from the sound setting. It also indexes allClips by
 * clip name so the Play methods can look clips up by string. Init must run before any other
 * member, since it sets Instance, the sources, SoundsDict and audioSources. Each Play method
 * returns without playing when the source it checks is muted; otherwise it swaps the named clip in
 * and restarts playback.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioSourceManager : MonoBehaviour {
    public static AudioSourceManager Instance;

    public AudioClip[] allClips;
    public AudioSource BgmAudioSource;
    public AudioSource ButtonAudioSoure;
    public AudioSource GameSoundSource;
    

    public List<AudioSource> audioSources;

    public Dictionary<string, AudioClip> SoundsDict;

    public void Init(bool musicMute, bool soundMute) {
        Instance = this;
        BgmAudioSource = gameObject.AddComponent<AudioSource>();
        BgmAudioSource.spatialBlend = 0;

        BgmAudioSource.mute = musicMute;
        BgmAudioSource.loop = true;

        ButtonAudioSoure = gameObject.AddComponent<AudioSource>();
        ButtonAudioSoure.spatialBlend = 0;
        
        ButtonAudioSoure.mute = soundMute;
        ButtonAudioSoure.loop = false;

        GameSoundSource = gameObject.AddComponent<AudioSource>();
        GameSoundSource.spatialBlend = 0;
       
        GameSoundSource.mute = soundMute;
        GameSoundSource.loop = false;

        SoundsDict = new Dictionary<string, AudioClip>();


        // Dictionary.Add throws on a repeated key, so two clips with the same name stop Init after
        // the sources exist but before audioSources is built.
        for (int i = 0; i < allClips.Length; i++) {
            SoundsDict.Add(allClips[i].name, allClips[i]);
        }
        audioSources = new List<AudioSource>();

        AddSource(ButtonAudioSoure);
        AddSource(GameSoundSource);
    }

    public void PlayBackGroundMusic(string bgmClicp) {
        // When muted, no clip is assigned or started, so unmuting later does not begin this track
        // on its own.
        if (BgmAudioSource.mute) {
            return;
        }
        // The indexer throws KeyNotFoundException when no clip in allClips has that name.
        BgmAudioSource.clip = SoundsDict[bgmClicp];
        BgmAudioSource.Play();
    }

    public void PlayButtonSound(string clip) {
        if (GameSoundSource.mute) {
            return;
        }
       
        GameSoundSource.clip = SoundsDict[clip];
        GameSoundSource.Play();
    }

    public void PlayGameSound(string clip) {
        if (ButtonAudioSoure.mute) {
            return;
        }
       
        ButtonAudioSoure.clip = SoundsDict[clip];
        ButtonAudioSoure.Play();
    }

    public void AddSource(AudioSource aud) {
        if (audioSources.Contains(aud))
            return;
        audioSources.Add(aud);
    }

    public void PlayAudio(AudioSource aud, string clipName) {
        if (GameSoundSource.mute) {
            return;
        }
        // Plays on the caller's source, but the mute check above follows GameSoundSource's
        // setting.
        aud.clip = SoundsDict[clipName];
        aud.Play();
    }
}
