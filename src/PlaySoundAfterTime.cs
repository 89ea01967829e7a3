/*
 * Plays soundClip once on this object's required AudioSource, timeToWait seconds after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class PlaySoundAfterTime : MonoBehaviour
{
    public float timeToWait;
    public AudioClip soundClip;
    AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        StartCoroutine(Timer(timeToWait));
    }

    IEnumerator Timer(float time)
    {
        yield return new WaitForSeconds(time);
        // PlayOneShot leaves the source's own clip unchanged and can overlap other sounds on it.
        audioSource.PlayOneShot(soundClip);
    }
}
