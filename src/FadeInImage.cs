/*
 * Fades this object's Image in from transparent to opaque while keeping its RGB. Awake clears the
 * alpha so the image starts hidden. When StartFadeInImage is called, FlashImg raises the alpha
 * each frame over totalSeconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FadeInImage : MonoBehaviour
{
    public float totalSeconds;

    private Image img;
    private Color originalColour;
    private Color fullColour;

    private void Awake()
    {
        img = GetComponent<Image>();
        // Set alpha to 0
        img.color = new Color(img.color.r, img.color.g, img.color.b, 0f);
        print("fade img alpha: " + img.color.a);
        
    }

    public void StartFadeInImage()
    {
        StartCoroutine(FlashImg(totalSeconds));
    }

    public IEnumerator FlashImg(float timetotal)
    {
        float elapsedTime = 0f;
        // A zero or negative duration skips the loop straight to alpha 1.
        while (elapsedTime < timetotal)
        {
            img.color = new Color(img.color.r, img.color.g, img.color.b, Mathf.Lerp(0, 1, elapsedTime / timetotal));
            elapsedTime += Time.deltaTime;
            yield return null;
        }
        // Pins alpha at exactly 1, since the last frame usually ends just below it.
        img.color = new Color(img.color.r, img.color.g, img.color.b, 1f);
    }
}
