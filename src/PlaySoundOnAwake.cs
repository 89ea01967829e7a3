using UnityEngine;

/// <summary>
/// Plays its clip once on its AudioSource when it wakes.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class PlaySoundOnAwake : MonoBehaviour
{
    public AudioClip soundClip;
    AudioSource audioSource;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(soundClip);
    }
}
