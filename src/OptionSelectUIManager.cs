/*
 * Shows a highlight image on one of two options while Character.selectingOptions is set, and moves
 * the static index with the arrow or A/D keys. DialogueManager reads index to choose answer A (0)
 * or B (1), and sets it back to 0 when the options appear. While selection is off, both images
 * stay hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionSelectUIManager : MonoBehaviour
{
    public Image[] imageOptions;
    /// <summary>
    /// Static so DialogueManager can read and reset it; only 0 and 1 get a highlight.
    /// </summary>
    public static int index;

    void Start()
    {
        index = 0;
        imageOptions[0].enabled = false;
        imageOptions[1].enabled = false;
    }
    private void Update()
    {
        print(Character.selectingOptions);
        Selecter();
    }
    /// <summary>
    /// used for selecting or navigating between which option to select while in a speech option with multiple options choices.
    /// </summary>
    void Selecter()
    {
        if (Character.selectingOptions)
        {
            if (index == 1)
            {
                imageOptions[0].enabled = false;
                imageOptions[1].enabled = true;
            }
            if (index == 0)
            {
                imageOptions[0].enabled = true;
                imageOptions[1].enabled = false;
            }
            // Any other value hides both highlights, and neither key branch below changes it.
            if (index != 0 && index != 1)
            {
                imageOptions[0].enabled = false;
                imageOptions[1].enabled = false;
            }
            if(Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A))
            {

                // Left only moves the index from 1 to 0, so it never drops below 0.
                if (index == 1)
                {
                    print("left");
                    index--;
                    imageOptions[0].enabled = true;
                    imageOptions[1].enabled = false;
                }
            }
            // Right only moves the index from 0 to 1; pressing it at 1 does nothing.
            if ((Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D)) && index == 0)
            {
                print("right");
                index++;
                imageOptions[0].enabled = false;
                imageOptions[1].enabled = true;
            }
        }
        else
        {
            imageOptions[0].enabled = false;
            imageOptions[1].enabled = false;
        }
    }
}
