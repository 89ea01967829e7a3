/*
 * Fills this object's Slider from 0 to 1 over timeToWait seconds, one step per frame, starting
 * from Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class AnimateLoadingBar : MonoBehaviour
{
    public float timeToWait;
    Slider slider;

    // Start is called before the first frame update
    void Start()
    {
        slider = gameObject.GetComponent<Slider>();
        StartCoroutine(LerpOverTime(timeToWait));
    }

    IEnumerator LerpOverTime(float time)
    {
        float elapsedTime = 0;
        float startingPos = 0;
        while (elapsedTime < time)
        {
            slider.value = Mathf.Lerp(startingPos, 1f, elapsedTime / time);
            elapsedTime += Time.deltaTime;
            yield return null;
        }
        // Frames rarely land exactly on the time (1.98 of 2 seconds gives 0.99), so the bar is
        // pinned to full.
        slider.value = 1f;
    }
}
