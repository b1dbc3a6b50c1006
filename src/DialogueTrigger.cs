using UnityEngine;

public class DialogueTrigger : MonoBehaviour
{
    public Dialogue dialogue;
    
    // Used to trigger a dialogue from a different source to target the dialogue manager instance.
    public void TriggerDialogue()
    {
        // This uses whichever DialogueManager is found first, so a scene should hold only one.
        FindObjectOfType<DialogueManager>().StartDialogue(dialogue);
    }
    public void TriggerActionDialogue()
    {
        FindObjectOfType<DialogueManager>().StartActionDialogue(dialogue);
    }
    public void TriggerInteractionDialogue(int state)
    {
        FindObjectOfType<DialogueManager>().StartInteractionDialogue(dialogue, state);
    }
}
