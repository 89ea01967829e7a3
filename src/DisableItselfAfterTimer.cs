/*
 * Deactivates its own GameObject once timeToWait seconds have passed after Start, using a
 * coroutine instead of a per-frame check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class DisableItselfAfterTimer : MonoBehaviour
{
    public float timeToWait;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Timer(timeToWait));
    }

    IEnumerator Timer(float time)
    {
        yield return new WaitForSeconds(time);
        gameObject.SetActive(false);
    }
}
