/*
 * Plays one clip, picked by index from a list, through the AudioSource that Start caches.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class PlaySoundFromList : MonoBehaviour
{
    public List<AudioClip> allAudioClips;
    private AudioSource audioSource;
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }
    public void PlayAudioClipFromList(int index)
    {
        // An out-of-range index throws; PlayOneShot lets repeated calls overlap.
        audioSource.PlayOneShot(allAudioClips[index], 1.0f);
    }
}
