using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Runs its timer on every enable, so re-enabling the object restarts the wait and repeats the
/// swap.
/// </summary>
public class ActivateAtferTime : MonoBehaviour
{

    public GameObject objectToActivate;
    public GameObject objectToDeActivate;
    public float timeToWait;

    void OnEnable()
    {
        StartCoroutine(Timer(timeToWait));
        print("Awoken");
    }


    IEnumerator Timer(float time)
    {
        print("waiting");
        yield return new WaitForSeconds(time);
        // Either target may be left empty or destroyed; the engine's null check skips it.
        if (objectToActivate != null) objectToActivate.SetActive(true);
        if (objectToDeActivate != null) objectToDeActivate.SetActive(false);
    }

}
