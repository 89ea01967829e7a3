using UnityEngine;
using UnityEngine.UI;

public class DisableIfAtFullAlpha : MonoBehaviour
{
    public GameObject objectToDisable;
    Image img;
    // Start is called before the first frame update
    void Start()
    {
        img = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame; 0.95 allows for a fade that never lands exactly on 1.
        if (img.color.a >= 0.95)
        {
            objectToDisable.SetActive(false);
        }
    }
}
