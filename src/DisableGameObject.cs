/*
 * Deactivates the assigned object when DisableIt is called, as UnlockAtFullSlide does.
 */
using UnityEngine;

public class DisableGameObject : MonoBehaviour
{
    public GameObject objectToDisable;

    public void DisableIt()
    {
        objectToDisable.SetActive(false);
    }

}
