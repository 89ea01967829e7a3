using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The coroutine waits and then does nothing afterwards.
/// </summary>
public class ActionAfterTimer : MonoBehaviour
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
        
    }
}
