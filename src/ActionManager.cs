/*
 * Starts the action dialogue of any object tagged Interact that enters this object's 2D trigger.
 */
using UnityEngine;

public class ActionManager : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Interact")
        {
            collision.gameObject.GetComponent<DialogueTrigger>().TriggerActionDialogue();
        }
    }
}
