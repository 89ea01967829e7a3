/*
 * Keeps one music and sound player alive across scene loads and cross-fades music between two
 * sources. Awake claims the static instance or destroys a later duplicate.
 * UpdateMusicWithCrossFade fades out whichever source is playing, and CrossFade swaps the volumes
 * over transitionTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager _instance;

    [Header("Music Audio Sources")]
    [SerializeField] AudioSource musicSource1 = new AudioSource();
    [SerializeField] AudioSource musicSource2 = new AudioSource();


    [Header("CrossFade Settings")]
    [SerializeField] float transitionTime;

    [Header("SFX Source")]
    [SerializeField] AudioSource soundSource = new AudioSource();

    private void Awake()
    {
        // Persist AudioManager between scenes
        if (_instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    public void UpdateMusicWithCrossFade(AudioClip newMusicClip)
    {
        if(musicSource1.isPlaying)
        {
            StartCoroutine(CrossFade(musicSource1, musicSource2, newMusicClip));
        }
        else
        {
            StartCoroutine(CrossFade(musicSource2, musicSource1, newMusicClip));
        }
    }

    IEnumerator CrossFade(AudioSource activeSource, AudioSource newSource, AudioClip clip)
    {
        newSource.clip = clip;
        // Starting the new clip at the old clip's sample position keeps both tracks in step during
        // the fade.
        newSource.timeSamples = activeSource.timeSamples;
        newSource.Play();

        float t = 0.0f;

        // At t = 0.5 with transitionTime 2, the old source plays at 0.75 and the new one at 0.25.
        // A zero transitionTime skips the loop.
        for(t = 0.0f; t < transitionTime; t += Time.deltaTime)
        {
            activeSource.volume = (1 - (t / transitionTime));
            newSource.volume = (t / transitionTime);
            yield return null;
        }

        newSource.volume = 1;
        activeSource.Stop();
    }

    public void PlaySFX(AudioClip soundClip)
    {
        soundSource.PlayOneShot(soundClip);
    }
}
