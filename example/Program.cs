// The example: a short program that plays the Unity engine's part for the game's scripts, over the
// engine stand-in in stubs/UnityEngine. It registers the scenes of Scenes.cs, reads one step a
// line from standard input, runs the frames and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

static class Program
{
    /// <summary>
    /// Words of a step that name keys; any other word must be a positive frame count, or Play
    /// rejects the whole line.
    /// </summary>
    static readonly Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode>
    {
        ["w"] = KeyCode.W, ["a"] = KeyCode.A, ["s"] = KeyCode.S, ["d"] = KeyCode.D, ["e"] = KeyCode.E,
        ["space"] = KeyCode.Space, ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow,
    };

    static void Main()
    {
        // Show's numbers and the counts parsed in Play then use the same digits and a '.' decimal
        // point whatever the machine's culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // SceneManager.LoadScene indexes Engine.scenes directly, so both build indexes must be
        // registered before the first load.
        Engine.scenes[0] = Scenes.Menu;
        Engine.scenes[1] = Scenes.Village;
        SceneManager.LoadScene(0);
        Show();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim().ToLowerInvariant();
            // Looked up again for each line, since the step before may have changed the scene; a
            // menu found means only start and quit are taken.
            ManualLevelChange menu = Object.FindObjectOfType<ManualLevelChange>();
            if (line == "")
                continue;
            if (menu != null && line == "start")
                menu.ChangeLevel();
            else if (menu != null && line == "quit")
                menu.Quit();
            else if (menu != null)
            {
                Console.WriteLine("the menu takes start or quit");
                continue;
            }
            else if (!Play(line))
                continue;
            // After quit nothing more is printed and the loop ends, so lines after quit are never
            // read.
            if (!Engine.quit)
                Show();
        }
    }

    // One step: the keys are held for the frames, and pressed down on the first; frames then go
    // on with no key while a sentence is still typing.
    static bool Play(string line)
    {
        var down = new HashSet<KeyCode>();
        // One frame unless a number is given; a later number replaces an earlier one, so 'd 3' and
        // '3 d' are the same step.
        int frames = 1;
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (keys.TryGetValue(word, out KeyCode key))
                down.Add(key);
            else if (!int.TryParse(word, out frames) || frames < 1)
            {
                // Nothing has been put into Input yet, so a rejected line leaves no trace and, by
                // returning false, prints no screen.
                Console.WriteLine("keys: w a s d e space left right, then a count of frames");
                return false;
            }
        }
        // Each axis is 0 or ±1 and opposite keys cancel, so 'a d' gives Horizontal 0; Vertical
        // passes W twice as it has one key each way.
        Input.axes["Horizontal"] = Held(down, KeyCode.D, KeyCode.RightArrow) - Held(down, KeyCode.A, KeyCode.LeftArrow);
        Input.axes["Vertical"] = Held(down, KeyCode.W, KeyCode.W) - Held(down, KeyCode.S, KeyCode.S);
        for (int i = 0; i < frames; i++)
        {
            // Pressed on the first frame only, while the axes hold for every frame, so a step is
            // one press however many frames it runs.
            if (i == 0)
                Input.keysDown.UnionWith(down);
            Frame();
            Input.keysDown.Clear();
        }
        Input.axes.Clear();
        // These extra frames still raise Engine.frameCount, so a step that types a sentence takes
        // more frames than it asked for.
        while (Engine.CoroutinesRunning())
            Frame();
        return true;
    }

    static float Held(HashSet<KeyCode> down, KeyCode key, KeyCode other)
    {
        return down.Contains(key) || down.Contains(other) ? 1 : 0;
    }

    // One frame; once the fader's FadeOut is set, OnFadeComplete is called as the fade clip's
    // event would.
    static void Frame()
    {
        Engine.Frame();
        LevelChanger fader = Object.FindObjectOfType<LevelChanger>();
        if (fader != null && fader.ani.GetBool("FadeOut"))
            fader.OnFadeComplete();
    }

    static void Show()
    {
        // The menu is known by its ManualLevelChange; the village screen below needs its player,
        // camera, box, highlights and audio trigger all present.
        if (Object.FindObjectOfType<ManualLevelChange>() != null)
        {
            Console.WriteLine("== menu: [Start] [Quit]");
            return;
        }
        Character player = Object.FindObjectOfType<Character>();
        Animator walk = player.GetComponent<Animator>();
        Vector2 velocity = player.GetComponent<Rigidbody2D>().velocity;
        Vector3 camera = Object.FindObjectOfType<CameraFollow>().transform.position;
        Console.WriteLine($"== village, frame {Engine.frameCount}");
        Console.WriteLine($"player {Point(player.transform.position)} velocity {Point(velocity)} walking: "
            + string.Join(" ", new[] { "Up", "Down", "Left", "Right" }.Where(walk.GetBool)));
        Console.WriteLine($"camera {Point(camera)}, z {camera.z}");
        DialogueManager box = Object.FindObjectOfType<DialogueManager>();
        if (box.animator.GetBool("IsOpen"))
        {
            Console.WriteLine($"box: {box.nameText.text}: {box.dialogueText.text}");
            Image[] highlights = Object.FindObjectOfType<OptionSelectUIManager>().imageOptions;
            // Options show only while option A is enabled and has text; highlights[0] goes with A
            // and highlights[1] with B.
            if (box.optionA.enabled && box.optionA.text != "")
                Console.WriteLine($"options: {Option(box.optionA, highlights[0])} {Option(box.optionB, highlights[1])}");
        }
        for (int i = 0; i < box.you.Length; i++)
            if (box.you[i].enabled)
                Console.WriteLine($"portrait {i}");
        Console.WriteLine("sprites: " + string.Join(", ", Object.FindObjectsOfType<SpriteRenderer>().Select(s => s.name + (s.enabled ? " shown" : " hidden"))));
        Console.WriteLine("audio: " + (Object.FindObjectOfType<EnableAudioTrigger>().audio.isPlaying ? "playing" : "silent"));
    }

    static string Option(Text option, Image highlight)
    {
        // Same width either way: a highlighted A and plain B print '[Go home]  Stay', a plain A
        // and highlighted B ' Go home  [Stay]'.
        return highlight.enabled ? $"[{option.text}]" : $" {option.text} ";
    }

    // Rounded to hundredths, with no minus sign on a zero.
    static string Point(Vector2 point)
    {
        // Math.Round(-0.004, 2) gives -0, and adding 0.0 turns it into +0, which formats as 0.00.
        return $"({Math.Round(point.x, 2) + 0.0:0.00}, {Math.Round(point.y, 2) + 0.0:0.00})";
    }
}
