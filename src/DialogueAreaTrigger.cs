/*
 * Starts a dialogue when the player walks into this object's trigger, freezing movement through
 * Character's static flags. An area tagged Interact_Options runs an options dialogue. With image
 * set, the reaction picks a portrait for an interaction dialogue. The area then switches off its
 * BoxCollider2D.
 */
using UnityEngine;

public class DialogueAreaTrigger : MonoBehaviour
{
    public enum ReactionState{ normal, scared, hurt, pissed, sad, happy}
    public bool image;
    public ReactionState reaction;
    /// <summary>
    /// Portrait index written by CheckWhichOption and passed to TriggerInteractionDialogue.
    /// </summary>
    private int state;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            Character.moveState = false;
            Character.talking = true;

            // Swapping talking for talking_options makes Character send E presses to the options
            // display.
            if(this.gameObject.tag == "Interact_Options")
            {
                print("IM IN THE TAG");
                Character.talking = false;
                Character.talking_options = true;
                gameObject.GetComponent<DialogueTrigger>().TriggerDialogue();
            }
            // The reaction becomes a portrait index, so sad gives 4 and enables you[4] in
            // DialogueManager.
            if (image)
            {
                CheckWhichOption(reaction);
                gameObject.GetComponent<DialogueTrigger>().TriggerInteractionDialogue(state);
            }
            else if(!image && this.gameObject.tag != "Interact_Options")
            {
                gameObject.GetComponent<DialogueTrigger>().TriggerDialogue();
            }
            // With the collider off, later entries no longer restart the dialogue.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
    /// <summary>
    /// Maps each reaction to its enum position, 0 through 5.
    /// </summary>
    void CheckWhichOption(ReactionState reaction)
    {
        switch(reaction)
        {
            case ReactionState.normal:
                state = 0;
                break;
            case ReactionState.scared:
                state = 1;
                break;
            case ReactionState.hurt:
                state = 2;
                break;
            case ReactionState.pissed:
                state = 3;
                break;
            case ReactionState.sad:
                state = 4;
                break;
            case ReactionState.happy:
                state = 5;
                break;
            default:
                break;
        }
    }
}
