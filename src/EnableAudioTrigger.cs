/*
 * Plays the assigned AudioSource each time an object tagged Player enters this 2D trigger.
 */
using UnityEngine;

public class EnableAudioTrigger : MonoBehaviour
{
    public AudioSource audio;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Player")
        {
            audio.Play();
        }
    }
}
