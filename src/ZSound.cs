using UnityEngine;

public enum SourceType { UI }

/// <summary>
/// Plays the clips under Resources "Sound/", one AudioSource for each SourceType.
/// </summary>
public class ZSound : MonoBehaviour {

    public static ZSound zSound;

    // One source a SourceType, in the enum's order.
    public AudioSource[] audioSource;

    void Awake()
    {
        zSound = this;
    }

    public void PlaySound(string Name, bool Loop, SourceType Type)
    {
        AudioSource source = audioSource[(int)Type];
        source.clip = (AudioClip)Resources.Load("Sound/" + Name);
        source.loop = Loop;
        source.Play();
    }
}
