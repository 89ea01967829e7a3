/*
 * Shows the plain locked sprite with the slider hidden. After timeToWait seconds it plays clip 0
 * through the scene's PlaySoundFromList, shows the notification sprite and reveals the slider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LockScreenBehaviour : MonoBehaviour
{
    public float timeToWait;
    public Sprite lockedSimple;
    public Sprite lockedNotification;
    public Slider slider;
    private Image img;
    // Start is called before the first frame update
    void Start()
    {
        // The coroutine yields before it touches img, so setting img later in Start still happens
        // in time.
        StartCoroutine(Timer(timeToWait));
        slider.gameObject.SetActive(false);
        img = GetComponent<Image>();
        img.sprite = lockedSimple;
    }

    IEnumerator Timer(float time)
    {
        yield return new WaitForSeconds(time);
        FindObjectOfType<PlaySoundFromList>().PlayAudioClipFromList(0);
        img.sprite = lockedNotification;
        slider.gameObject.SetActive(true);
    }

}
