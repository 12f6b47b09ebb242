using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sounds by name: button, upgrade, lose, hit, sword, effect, good, typing, Click
/// and BGM, one AudioSource each, made on wake.
/// </summary>
public class SoundManager : MonoBehaviour
{
    private static SoundManager instance = null;

    public static SoundManager Instance {
        get { return instance; }
    }

    public AudioClip[] clips;
    Dictionary<string, AudioSource> sources = new Dictionary<string, AudioSource>();

    void Awake()
    {
        if (instance != null)
            return;
        instance = this;

        foreach (AudioClip clip in clips)
        {
            AudioSource source = new GameObject(clip.name).AddComponent<AudioSource>();
            source.transform.SetParent(transform);
            source.clip = clip;
            sources[clip.name] = source;
        }
    }

    public void PlaySound(string name)
    {
        sources[name].Play();
    }

    public void StopSound(string name)
    {
        sources[name].Stop();
    }
}
