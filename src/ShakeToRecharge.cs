/*
 * Fills the slider at deltaTimeMultiplier units per second during frames when the device shakes
 * hard enough.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Slider))]
public class ShakeToRecharge : MonoBehaviour
{
    [SerializeField] private Slider rechargeSlider;
    [SerializeField] private float accelerationThreshold;
    [SerializeField] private float deltaTimeMultiplier;

    private void Update()
    {
        // This compares the squared magnitude, so a threshold of 4 means an acceleration above 2.
        if(Input.acceleration.sqrMagnitude > accelerationThreshold)
        {
            rechargeSlider.value += Time.deltaTime * deltaTimeMultiplier;
        }
    }
}
