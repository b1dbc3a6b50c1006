using UnityEngine;

/// <summary>
/// Serializable so each DialogueTrigger can edit its dialogue in the inspector; every array must be
/// assigned, because the manager iterates them without null checks.
/// </summary>
[System.Serializable]
public class Dialogue
{
    public string name;
    public bool options;
    public bool action;
    public bool you;

    [TextArea(3, 10)] // textarea used just to make it nicer to read in the editor
    public string[] sentences;


    public string optionA;
    public string optionB;

    [TextArea(3, 10)]
    public string[] answerA;
    public bool Home;
    /// <summary>
    /// The build index loaded when the Home answer picks the first option.
    /// </summary>
    public int level;
    public bool Take;
    [TextArea(3, 10)]
    public string[] answerB;
    

    [TextArea(3, 10)]
    public string[] actionAnswers;
}
