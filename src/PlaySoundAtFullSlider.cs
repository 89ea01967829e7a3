/*
 * When IsSliderAtFull is called and the slider has reached unlockValue, plays the chosen sound
 * from the scene's PlaySoundFromList.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlaySoundAtFullSlider : MonoBehaviour
{
    Slider thisSlider;
    [Range(0, 1)]
    public float unlockValue;
    public int soundToPlay;

    void Awake()
    {
        thisSlider = GetComponent<Slider>();
        thisSlider.value = 0;
    }

    public void IsSliderAtFull()
    {
        if (thisSlider.value >= unlockValue)
        {
            FindObjectOfType<PlaySoundFromList>().PlayAudioClipFromList(soundToPlay);
        }
    }
}
