/*
 * Holds two clip arrays set in the Inspector and has no behaviour.
 */
using UnityEngine;

public class AudioBank : MonoBehaviour
{
    public AudioClip[] audioClips;
    public AudioClip[] soundClips;
}
