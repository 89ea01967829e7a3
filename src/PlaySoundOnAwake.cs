using UnityEngine;

/// <summary>
/// Holds a clip and source but plays nothing by itself.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class PlaySoundOnAwake : MonoBehaviour
{
    public AudioClip soundClip;
    AudioSource audioSource;
}
