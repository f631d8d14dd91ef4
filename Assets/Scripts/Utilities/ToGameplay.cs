/*
 * Loads the scene named TestUI by name, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToGameplay : MonoBehaviour
{
    public void ChangeScene()
    {
        SceneManager.LoadScene("TestUI");
    }
}
