/*
 * Loads the scene at build index 1, or quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ManualLevelChange : MonoBehaviour
{
    public void ChangeLevel()
    {
        SceneManager.LoadScene(1);
    }

    public void Quit()
    {
        Application.Quit();
    }
}
