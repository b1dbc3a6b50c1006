using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueManager : MonoBehaviour
{
    public Text nameText;
    public Text dialogueText;
    public Image[] you;
    bool you_enabled = false;

   
    // for options choosing
    public Text optionA;
    public Text optionB;
    bool home;
    bool take;
    private int level;

    public Animator animator;

    private Queue<string> sentences;
    private Queue<string> answersA;
    private Queue<string> answersB;

    private Queue<string> actionsAnswers;

    // Start is called before the first frame update
    void Start()
    {
        sentences = new Queue<string>();
        answersA = new Queue<string>();
        answersB = new Queue<string>();

        actionsAnswers = new Queue<string>();
        optionA.text = "";
        optionB.text = "";
    }

    /// <summary>
    /// This is to start the dialogue by making the dialogue box animate from not solid the solid. And by enabling the queues that are used to load sentences one at a time.
    /// </summary>
    public void StartDialogue(Dialogue dialogue)
    {
        animator.SetBool("IsOpen", true);
        
        // The option labels are hidden here and only shown on the last sentence.
        if(dialogue.options)
        {
            optionA.text = dialogue.optionA;
            optionB.text = dialogue.optionB;
            level = dialogue.level;
            DisableOptionText();
        }
        // The first portrait is shown, and you_enabled lets EndDialogue hide it.
        if(dialogue.you)
        {
            you[0].enabled = true;
            you_enabled = true;
        }


        nameText.text = dialogue.name;

        // actionsAnswers is left alone, so a running action dialogue keeps its queue.
        sentences.Clear();
        answersA.Clear();
        answersB.Clear();

        foreach(string sentence in dialogue.sentences)
        {
            sentences.Enqueue(sentence);
        }
        foreach (string sentence in dialogue.answerA)
        {
            answersA.Enqueue(sentence);
        }
        foreach (string sentence in dialogue.answerB)
        {
            answersB.Enqueue(sentence);
        }
        if(dialogue.options)
        {
            take = dialogue.Take;
            home = dialogue.Home;
            DisplayNextSentenceWithOptions();
        }
        else
        {
            DisplayNextSentence();
        }

    }

    /// <summary>
    /// This is to start the dialogue by making the dialogue box animate from not solid the solid. And by enabling the queues that are used to load sentences one at a time.
    /// </summary>
    public void StartActionDialogue(Dialogue dialogue)
    {
        animator.SetBool("IsOpen", true);
        nameText.text = dialogue.name;
        actionsAnswers.Clear();
        foreach (string sentence in dialogue.actionAnswers)
        {
            actionsAnswers.Enqueue(sentence);
        }
        // With action false the box opens but nothing is typed, and it stays open until the next E
        // press empties the queue.
        if(dialogue.action)
        {
            DisplayNextActionSentence();
        }
    }

    public void StartInteractionDialogue(Dialogue dialogue, int state)
    {
        animator.SetBool("IsOpen", true);
        you_enabled = true;
        nameText.text = dialogue.name;
        sentences.Clear();
        // A state outside 0 to 5 shows no portrait.
        if(state == 0)
        {
            you[0].enabled = true;
        }
        if (state == 1)
        {
            you[1].enabled = true;
        }
        if (state == 2)
        {
            you[2].enabled = true;
        }
        if (state == 3)
        {
            you[3].enabled = true;
        }
        if (state == 4)
        {
            you[4].enabled = true;
        }
        if (state == 5)
        {
            you[5].enabled = true;
        }
        foreach (string sentence in dialogue.sentences)
        {
            sentences.Enqueue(sentence);
        }
        DisplayNextSentence();
    }

    /// <summary>
    /// This is to start the next sentence in the queue when pressing E or space while in speaking mode.
    /// When the queue is completed, the dialogue is exited and the character is put back under the function Character.cs functionality.
    /// </summary>
    public void DisplayNextSentence()
    {
        print("i'm in here");
        // An empty queue closes the dialogue and gives movement back to the player.
        if(sentences.Count == 0)
        {
            Character.talking = false;
            Character.moveState = true;
            EndDialogue();
            return;
        }
        string sentence = sentences.Dequeue();
        // Stopping the typing coroutine first keeps two sentences from being typed into the box at
        // the same time.
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentence));
    }

    /// <summary>
    /// This is to start the next sentence in the queue when pressing E or space while in speaking mode.
    /// When the queue is completed, the dialogue for options is exited and moves to the character to check if the player selected an option during option selection mode.
    /// </summary>
    public void DisplayNextSentenceWithOptions()
    {
        print("hey im in this function");
        // With one sentence left the choice is shown together with the last line, and the
        // selection resets to option A.
        if(sentences.Count == 1)
        {
            EnableOptionText();
            Character.selectingOptions = true;
            OptionSelectUIManager.index = 0;
        }
        if(sentences.Count == 0)
        {
            SelectionOptionCheck();
            return;
        }
        string sentence = sentences.Dequeue();
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentence));

    }

    /// <summary>
    /// This is to start the next action sentence in the queue when pressing E or space while in speaking mode.
    /// When the queue is completed, the dialogue for actions is exited and the character controls return to Character.cs.
    /// </summary>
    public void DisplayNextActionSentence()
    {
        if (actionsAnswers.Count == 0)
        {
            Character.talking = false;
            Character.moveState = true;
            Character.containsAction = false;
            EndDialogue();
            return;
        }
        string actionSentence = actionsAnswers.Dequeue();
        StopAllCoroutines();
        StartCoroutine(TypeSentence(actionSentence));
    }

    /// <summary>
    /// This is used to pick the option selected in the option selection mode. When the dialogue is ended for interactions with multiple options, it checks if those options are tied to other functions.
    /// Such as the home option that triggers a scene change or selecting the option to take away item with the take option.
    /// </summary>
    public void SelectionOptionCheck()
    {
        // Closing happens when the picked option's answers are used up.
        if ((OptionSelectUIManager.index == 0 ? answersA : answersB).Count == 0)
        {
            Character.talking_options = false;
            Character.moveState = true;
            Character.selectingOptions = false;
            DisableOptionText();
            EndDialogue();
            // Home and Take only act when the first option is chosen.
            if (home && OptionSelectUIManager.index == 0)
            {
                LevelChanger.level = level;
                LevelChanger.change = true;
                print("Heading home");
            }
            if (take && OptionSelectUIManager.index == 0)
            {
                print("YES TAKING IT AWAY");
                SpriteManager.take = true;
            }
        }

        if (OptionSelectUIManager.index == 0 && answersA.Count != 0)
        {
            Character.selectingOptions = false;
            optionA.text = "";
            optionB.text = "";
            string sentence = answersA.Dequeue();
            StopAllCoroutines();
            StartCoroutine(TypeSentence(sentence));
        }
        if(OptionSelectUIManager.index == 1 && answersB.Count != 0)
        {
            Character.selectingOptions = false;
            optionA.text = "";
            optionB.text = "";
            string sentence = answersB.Dequeue();
            StopAllCoroutines();
            StartCoroutine(TypeSentence(sentence));
            
        }
    }

    /// <summary>
    /// This allows the text to appear more letter by letter.
    /// </summary>
    IEnumerator TypeSentence (string sentence)
    {
        dialogueText.text = "";
        foreach(char letter in sentence)
        {
            dialogueText.text += letter;
            // One character is added each frame, so the typing speed follows the frame rate.
            yield return null;
        }
    }

    /// <summary>
    /// This closes the dialogue when all queues are fully complete.
    /// </summary>
    void EndDialogue()
    {
        if(you_enabled)
        {
            // Six portraits must be assigned, or this throws.
            you[0].enabled = false;
            you[1].enabled = false;
            you[2].enabled = false;
            you[3].enabled = false;
            you[4].enabled = false;
            you[5].enabled = false;
            you_enabled = false;
        }

        animator.SetBool("IsOpen", false);
    }

    //The following functions are used to disable the options text as the speaker is speaking and enable it once it is time to select options.
    void DisableOptionText()
    {
        optionA.enabled = false;
        optionB.enabled = false;
    }

    void EnableOptionText()
    {
        optionA.enabled = true;
        optionB.enabled = true;
    }
    
}
