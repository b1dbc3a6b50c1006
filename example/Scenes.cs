// The example's two scenes, built in code from the game's own classes: build index 0 is the
// menu and 1 the village. Sizes are in units; every thing is a one-unit box unless it says.
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
    public static void Menu()
    {
        // The menu scene is this one object; Program tells the menu from the village by its
        // ManualLevelChange.
        new GameObject("Menu").AddComponent<ManualLevelChange>();
    }

    public static void Village()
    {
        // A solid one-unit box with a body, so Physics2D moves it each frame and stops it at solid
        // boxes; Step finds the box with GetComponent.
        GameObject player = Thing("Player", 0, 0, "Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<Character>();
        player.AddComponent<ActionManager>();

        GameObject camera = new GameObject("Camera");
        // Starts at z -10, the depth the camera test expects it to keep while it follows.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<CameraFollow>().target = player.transform;

        GameObject canvas = new GameObject("Canvas");
        // Every UI part sits on this one object, where GetComponent<Text> would find only the
        // first Text, so each is reached through the field it is stored in.
        DialogueManager box = canvas.AddComponent<DialogueManager>();
        box.nameText = canvas.AddComponent<Text>();
        box.dialogueText = canvas.AddComponent<Text>();
        box.optionA = canvas.AddComponent<Text>();
        box.optionB = canvas.AddComponent<Text>();
        // Six portraits, all hidden; Show prints the index of each one that is enabled.
        box.you = new Image[6];
        for (int i = 0; i < box.you.Length; i++)
        {
            box.you[i] = canvas.AddComponent<Image>();
            box.you[i].enabled = false;
        }
        box.animator = canvas.AddComponent<Animator>();
        // Two highlight images, A's first, as Show pairs them with the options.
        canvas.AddComponent<OptionSelectUIManager>().imageOptions = new[] { canvas.AddComponent<Image>(), canvas.AddComponent<Image>() };

        GameObject fader = new GameObject("Fader");
        // Program.Frame calls OnFadeComplete on this fader once its FadeOut flag is set.
        fader.AddComponent<LevelChanger>().ani = fader.AddComponent<Animator>();

        Dialogue villager = Says(Thing("Villager", -2, 1, "Interact"), "Villager", "Good morning!", "The elder lives just west of here.").dialogue;
        villager.you = true;
        villager.action = true;
        villager.actionAnswers = new[] { "A basket of red apples.", "They smell sweet." };

        // The elder's box stops a player walking left from the origin at x -2: Overlaps uses a
        // strict <, so two one-unit boxes one unit apart touch without overlapping, and the
        // villager at (-2, 1) is then straight above.
        Dialogue elder = Says(Thing("Elder", -3, 0, "Interact_Options"), "Elder", "You look tired, child.", "Shall I send you home?").dialogue;
        Options(elder, "Go home", "Stay", new[] { "Safe travels." }, new[] { "Rest here, then." });
        elder.Home = true;
        // Build index 0 is the menu in Program, and the go-home test expects the menu after the
        // fade.
        elder.level = 0;

        Dialogue merchant = Says(Thing("Merchant", 3, 0, "Interact_Options"), "Merchant", "Fine wares today!", "Will you take this lamp?").dialogue;
        // No answers for the second option; the test for it expects the box to close at once.
        Options(merchant, "Take it", "No thanks", new[] { "It's yours." }, new string[0]);
        merchant.Take = true;
        SpriteManager lamp = Sprite("Lamp", 4.5f, 0, true).AddComponent<SpriteManager>();
        lamp.state = SpriteManager.SpriteState.disable;
        // The lamp's own object is its sprite, shown and with a solid box.
        lamp.sprite = lamp.gameObject;

        // Space at the boy starts an action with no text, which ends at once.
        Says(Thing("Boy", 0, 4, "Interact"), "Boy", "I found something by the river!").dialogue.action = true;

        Dialogue sign = Says(Thing("Sign", 0, -3, "Interact", true), "Sign").dialogue;
        sign.action = true;
        sign.actionAnswers = new[] { "Welcome to the village." };

        // Size-two triggers: a one-unit player overlaps one while its centre is within (1 + 2) / 2
        // = 1.5 of the trigger's on both axes.
        Says(Thing("Well", 8, -1.6f, "Untagged", true, 2), "Well", "The well is deep and dark.", "You hear water far below.")
            .gameObject.AddComponent<DialogueAreaTrigger>();
        DialogueTrigger guard = Says(Thing("Gate", -8, -1.6f, "Interact_Options", true, 2), "Guard", "Halt! Who goes there?");
        Options(guard.dialogue, "A friend", "Nobody", new[] { "Welcome, friend." }, new[] { "Then move along." });
        guard.gameObject.AddComponent<DialogueAreaTrigger>();
        DialogueAreaTrigger ruins = Says(Thing("Ruins", 8, 2.2f, "Untagged", true, 2), "You", "My old house... it is all gone.")
            .gameObject.AddComponent<DialogueAreaTrigger>();
        ruins.image = true;
        ruins.reaction = DialogueAreaTrigger.ReactionState.sad;

        GameObject fountain = Thing("Fountain", -8, 2.2f, "Untagged", true, 2);
        fountain.AddComponent<EnableAudioTrigger>().audio = fountain.AddComponent<AudioSource>();

        // The bush starts shown and the flower hidden, each at x 3.5, apart from its area at x
        // 1.6; the sprite-area test expects walking in to hide the bush and show the flower.
        SpriteManager path = Thing("Path", 1.6f, -6, "Untagged", true, 2).AddComponent<SpriteManager>();
        path.state = SpriteManager.SpriteState.nothing;
        path.sprite = Sprite("Bush", 3.5f, -6, true);
        SpriteManager garden = Thing("Garden", 1.6f, 6, "Untagged", true, 2).AddComponent<SpriteManager>();
        garden.state = SpriteManager.SpriteState.enable;
        garden.sprite = Sprite("Flower", 3.5f, 6, false);
    }

    /// <summary>
    /// Every thing gets a square box collider, solid unless trigger is set, which Physics2D treats
    /// as an axis-aligned box around the position.
    /// </summary>
    static GameObject Thing(string name, float x, float y, string tag, bool trigger = false, float size = 1)
    {
        GameObject thing = new GameObject(name);
        thing.tag = tag;
        thing.transform.position = new Vector3(x, y);
        BoxCollider2D box = thing.AddComponent<BoxCollider2D>();
        box.isTrigger = trigger;
        box.size = new Vector2(size, size);
        return thing;
    }

    // A sprite that shows or not; a hidden one can be walked through.
    static GameObject Sprite(string name, float x, float y, bool shown)
    {
        GameObject sprite = Thing(name, x, y, "Untagged");
        sprite.AddComponent<SpriteRenderer>().enabled = shown;
        // Physics2D passes over disabled colliders when blocking, for triggers and for rays, so a
        // hidden sprite neither blocks, triggers nor is hit.
        sprite.GetComponent<BoxCollider2D>().enabled = shown;
        return sprite;
    }

    // Every array of a dialogue is assigned, as the inspector would.
    static DialogueTrigger Says(GameObject who, string name, params string[] sentences)
    {
        DialogueTrigger trigger = who.AddComponent<DialogueTrigger>();
        // Answers start as empty arrays; Options and the scene code replace those a dialogue uses.
        trigger.dialogue = new Dialogue { name = name, sentences = sentences, answerA = new string[0], answerB = new string[0], actionAnswers = new string[0] };
        return trigger;
    }

    static void Options(Dialogue dialogue, string optionA, string optionB, string[] answerA, string[] answerB)
    {
        dialogue.options = true;
        dialogue.optionA = optionA;
        dialogue.optionB = optionB;
        dialogue.answerA = answerA;
        dialogue.answerB = answerB;
    }
}
