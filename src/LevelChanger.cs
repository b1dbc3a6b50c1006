using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelChanger : MonoBehaviour
{
    public Animator ani;
    private int levelToLoad;
    public static bool change = false;
    public static int level = 0;

    // this is used to start a bool to falls when the component is loaded.
    private void Start()
    {
        // The static flag is cleared when a scene loads, so a request from the last scene does not
        // fade out again.
        change = false; 
    }

    private void Update()
    {
        if(change == true)
        {
            // FadeToLevel runs every frame while change stays true, setting the trigger again each
            // time.
            FadeToLevel(level);
        }
    }

    /// <summary>
    /// Used to fade to a level in a transition image instead of popping to it plainly.
    /// </summary>
    public void FadeToLevel(int levelIndex)
    {
        levelToLoad = levelIndex;
        ani.SetTrigger("FadeOut");
    }

    // this is called when the transition image is full visible and completed.
    public void OnFadeComplete()
    {
        SceneManager.LoadScene(levelToLoad);
    }

}
