using UnityEngine;

public class Character : MonoBehaviour
{
    [Header("Player's Properties")]
    public float speed = 10f;
    private float moveLimit = 0.7f;
    /// <summary>
    /// These flags are static, so every script reads and writes one shared dialogue state and it
    /// carries over between scenes.
    /// </summary>
    public static bool moveState = true;

    // Using booleans to better manage movement and check when the character can speak to a person.
    public static bool talking = false;
    public static bool talking_options = false;
    public static bool conversation = false;
    public static bool selectingOptions = false;
    public static bool containsAction = false;
    // Is used to better manage movement or collisions.
    private Rigidbody2D rb;
    private float horizontal;
    private float vertical;

    private Animator ani;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        ani = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Inputs();
        print(vertical);
    }

    /// <summary>
    /// This is used to check the inputs of W for up, A for left, S for down, and D for right when not speaking or choosing an option to go down.
    /// When the player's hit is detected on a object that has the tag of "Interact" the game is in a speaking state and the player is unable to move.
    /// To continue speech the player has to press "E" or "SPACE".
    /// </summary>
    void Inputs()
    {
        
        if(moveState)
        {
            horizontal = Input.GetAxis("Horizontal");
            vertical = Input.GetAxis("Vertical");
            // This allows the character to not go as fast when walking diagonally

            if (horizontal != 0 && vertical != 0)
            {
                // A diagonal is scaled by 0.7, about 1/sqrt(2), so speed 10 gives 7 on each axis
                // and about 9.9 overall instead of 14.1.
                rb.velocity = new Vector2(horizontal * speed * moveLimit, vertical * speed * moveLimit);
            }
            else
            {
                rb.velocity = new Vector2(horizontal * speed, vertical * speed);
            }

            // chechking if the character has to play animations
            if(vertical > 0)
            {
                ani.SetBool("Up", true);
                ani.SetBool("Down", false);
            }
            if(vertical < 0)
            {
                ani.SetBool("Down", true);
                ani.SetBool("Up", false);
            }
            if(horizontal < 0)
            {
                ani.SetBool("Left", true);
                ani.SetBool("Right", false);
            }
            if(horizontal > 0)
            {
                ani.SetBool("Right", true);
                ani.SetBool("Left", false);
            }
            // A direction flag is cleared when its axis turns the other way or returns to zero.
            if(vertical == 0)
            {
                ani.SetBool("Up", false);
                ani.SetBool("Down", false);
            }
            if(horizontal == 0)
            {
                ani.SetBool("Left", false);
                ani.SetBool("Right", false);
            }
        }
        else
        {
            // While a dialogue holds the player, velocity is zeroed every frame so leftover
            // physics motion cannot slide the character.
            rb.velocity = new Vector2(0, 0);
        }


        // The order of these branches matters: the first one only opens a new conversation when
        // none is running, and each later one advances the queue for its own dialogue kind.
        if (Input.GetKeyDown(KeyCode.E) && !talking && !talking_options)
        {
            Check();
            print("started talking");
        }
        else if(Input.GetKeyDown(KeyCode.E) && talking && !containsAction)
        {
            FindObjectOfType<DialogueManager>().DisplayNextSentence();
        }
        else if(Input.GetKeyDown(KeyCode.E) && talking_options)
        {
            FindObjectOfType<DialogueManager>().DisplayNextSentenceWithOptions();
        }
        else if(containsAction && talking && Input.GetKeyDown(KeyCode.E) )
        {
            FindObjectOfType<DialogueManager>().DisplayNextActionSentence();
        }

        // Space is checked separately from E; CheckSpaceHit only starts an action dialogue when no
        // conversation is running.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            CheckWithSpace();
        }
    }

    /// <summary>
    /// Checks if the character is pointed towards the direction the character is facing, upwards, downwards, left, and right.
    /// When there is a hit, which is checked by the CheckTheHit(RaycastHit2D hit) function and depending on which tag the object has it determines if the object is of type Interact or Interact_Options.
    /// </summary>
    void Check()
    {
        // Each ray reaches 0.75 units, so the player must stand next to the object; a ray that
        // starts inside the player's own collider can report that collider.
        RaycastHit2D Up = Physics2D.Raycast(transform.position, Vector2.up, .75f);
        RaycastHit2D Down = Physics2D.Raycast(transform.position, -Vector2.up, .75f);
        RaycastHit2D Left = Physics2D.Raycast(transform.position, Vector2.left, .75f);
        RaycastHit2D Right = Physics2D.Raycast(transform.position, Vector2.right, .75f);

        // Only the first direction with a hit is used, in the order up, down, left, right, so when
        // two objects are in reach the upper one wins.
        if (Up.collider != null)
        {
            CheckTheHit(Up);
        }
        else if (Down.collider != null)
        {
            CheckTheHit(Down);
        }
        else if (Left.collider != null)
        {
            CheckTheHit(Left);
        }
        else if (Right.collider != null)
        {
            CheckTheHit(Right);
        }
    }

    //This function is used to check the hit the character had when pressing space to see if there is a interactable source.
    void CheckWithSpace()
    {
        RaycastHit2D Up = Physics2D.Raycast(transform.position, Vector2.up, .75f);
        RaycastHit2D Down = Physics2D.Raycast(transform.position, -Vector2.up, .75f);
        RaycastHit2D Left = Physics2D.Raycast(transform.position, Vector2.left, .75f);
        RaycastHit2D Right = Physics2D.Raycast(transform.position, Vector2.right, .75f);

        if (Up.collider != null)
        {
            CheckSpaceHit(Up);
        }
        else if (Down.collider != null)
        {
            CheckSpaceHit(Down);
        }
        else if (Left.collider != null)
        {
            CheckSpaceHit(Left);
        }
        else if (Right.collider != null)
        {
            CheckSpaceHit(Right);
        }
    }

    /// <summary>
    /// This function checks if the tag of the hit is Interact or Interact_Options and checks through the dialogue trigger component if it contains dialogue that needs to be processed.
    /// </summary>
    void CheckTheHit(RaycastHit2D hit)
    {
        if(hit.transform.tag == "Interact")
        {
            print(hit.transform.name);
            if(!talking)
            {
                
                // Movement is locked before the dialogue starts, because StartDialogue may end at
                // once and set moveState back to true if there are no sentences.
                moveState = false;
                talking = true;
                hit.transform.gameObject.GetComponent<DialogueTrigger>().TriggerDialogue();
            }
        }

        if(hit.transform.tag == "Interact_Options")
        {
            print(hit.transform.name);
            if(!talking)
            {
                moveState = false;
                talking_options = true;
                hit.transform.gameObject.GetComponent<DialogueTrigger>().TriggerDialogue();
            }
        }
    }

    //This function is used to check the hit the character had when pressing space to see if there is a interactable source.
    void CheckSpaceHit(RaycastHit2D hit)
    {
        // The object must carry a DialogueTrigger whose dialogue is marked as an action, otherwise
        // Space does nothing.
        if (hit.transform.tag == "Interact" && hit.collider.gameObject.GetComponent<DialogueTrigger>().dialogue.action)
        {
            print(hit.transform.name);
            if (!talking && !talking_options)
            {

                moveState = false;
                talking = true;
                containsAction = true;
                hit.transform.gameObject.GetComponent<DialogueTrigger>().TriggerActionDialogue();
            }
        }
    }
}
