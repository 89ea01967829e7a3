/*
 * Replaces the current scene with the one named by sceneName when LoadNewSceneFunc is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadNewScene : MonoBehaviour
{

    public string sceneName;

    public void LoadNewSceneFunc()
    {
        SceneManager.LoadScene(sceneName);
    }

}
