/*
 * Once the slider reaches unlockValue, IsSliderAtFull uses this object's DisableGameObject to hide
 * its target. Awake first resets the slider to 0.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(DisableGameObject))]
public class UnlockAtFullSlide : MonoBehaviour
{
    Slider thisSlider;
    [Range(0,1)]
    public float unlockValue;
    DisableGameObject disableGO;

    void Awake()
    {
        thisSlider = GetComponent<Slider>();
        disableGO = GetComponent<DisableGameObject>();
        thisSlider.value = 0;
    }

    public void IsSliderAtFull()
    {
        if(thisSlider.value >= unlockValue)
        {
            print("Unlocked");
            disableGO.DisableIt();
        }
    }



}
