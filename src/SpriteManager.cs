/*
 * Hides or shows a linked sprite. In disable mode, it hides the sprite and its collider once
 * DialogueManager sets the static take flag. In nothing and enable modes, it acts when a collider
 * enters this trigger.
 */
using UnityEngine;

public class SpriteManager : MonoBehaviour
{
    public enum SpriteState{nothing, disable, enable, move};
    public SpriteState state;
    public static bool take = false;
    public GameObject sprite;

    private void Update()
    {
        if(state == SpriteState.disable && take)
        {
            sprite.GetComponent<SpriteRenderer>().enabled = false;
            sprite.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    /// <summary>
    /// There is no tag check, so any 2D collider fires it; move and disable modes do nothing here.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(state == SpriteState.nothing)
        {
            sprite.GetComponent<SpriteRenderer>().enabled = false;
            sprite.GetComponent<BoxCollider2D>().enabled = false;
        }
        if(state == SpriteState.enable)
        {
            sprite.GetComponent<SpriteRenderer>().enabled = true;
        }
    }
}
