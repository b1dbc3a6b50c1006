/*
 * Drives Program through the Play helper and checks the printed screens: Village gives one screen
 * per step once the village is entered, Last only the final one, and Screens all of them, the
 * menu's first included. Assertions match text within a screen, its opening word, or the frame
 * count in its heading, which Frame reads.
 */
using System.Text.RegularExpressions;
using Xunit;

// The game played from the menu as a player would: each thing it offers, then the rules they rest on.
public class GameTests
{
    /// <summary>
    /// On a menu screen the match fails, its group value is empty and int.Parse throws a
    /// FormatException.
    /// </summary>
    static int Frame(string screen)
    {
        return int.Parse(Regex.Match(screen, @"frame (\d+)").Groups[1].Value);
    }

    [Fact]
    public void WalkMovesAtSpeedTenWithItsFlagsButNotWhileADialogueHolds()
    {
        // The first frame's velocity is set after that frame's physics step, so d 3 moves twice.
        Assert.Contains("player (0.40, 0.00) velocity (10.00, 0.00) walking: Right", Play.Last("d 3"));
        // 'a 10' stops at x -2 against the elder, 'e' opens the villager's talk, and 'd 3' then
        // leaves the player still.
        Assert.Contains("player (-2.00, 0.00) velocity (0.00, 0.00)", Play.Last("a 10", "e", "d 3"));
    }

    [Fact]
    public void ADiagonalIsScaledByPointSeven()
    {
        Assert.Contains("velocity (7.00, 7.00) walking: Up Right", Play.Last("w d"));
    }

    [Fact]
    public void TalkTypesEachSentenceThenClosesAndWalkingReturns()
    {
        // The elder is in reach too, to the left: the villager above wins.
        string[] screens = Play.Village("a 10", "e", "e", "e", "d 2");
        Assert.Contains("box: Villager: Good morning!", screens[1]);
        // The step's one frame plus the frames Play runs while the sentence types: 13 characters,
        // 14 frames.
        Assert.Equal("Good morning!".Length + 1, Frame(screens[1]) - Frame(screens[0]));
        Assert.Contains("box: Villager: The elder lives just west of here.", screens[2]);
        Assert.Contains("portrait 0", screens[2]);
        // The third e closes the box, and its portrait goes with it.
        Assert.DoesNotContain("box:", screens[3]);
        Assert.DoesNotContain("portrait", screens[3]);
        // Two d frames move the player once by 0.2, from -2 to -1.8, so walking is back.
        Assert.Contains("player (-1.80, 0.00)", screens[4]);
    }

    [Fact]
    public void SpaceAtAnActionWithNoTextLeavesTheNextTalkWhole()
    {
        string[] screens = Play.Village("w 15", "space", "a 10", "s 10", "e", "e");
        Assert.DoesNotContain("box:", screens[1]);
        Assert.Contains("box: Villager: The elder lives just west of here.", screens[5]);
    }

    [Fact]
    public void EWithNobodyInReachDoesNothing()
    {
        string[] screens = Play.Village("e", "d 2");
        Assert.DoesNotContain("box:", screens[0]);
        Assert.Contains("player (0.20, 0.00)", screens[1]);
    }

    [Fact]
    public void ChooseShowsTheOptionsOnTheLastSentenceMovesTheHighlightAndAnswers()
    {
        // The elder's second option answers, and does not send you home.
        string[] screens = Play.Village("s 6", "a 15", "e", "e", "a", "d", "d", "e", "e");
        // The first sentence carries no options; they appear with the last.
        Assert.DoesNotContain("options:", screens[2]);
        Assert.Contains("box: Elder: Shall I send you home?\noptions: [Go home]  Stay", screens[3]);
        Assert.Contains("options: [Go home]  Stay", screens[4]);
        Assert.Contains("options:  Go home  [Stay]", screens[5]);
        // A second d keeps Stay highlighted, so the highlight does not wrap.
        Assert.Contains("options:  Go home  [Stay]", screens[6]);
        Assert.Contains("box: Elder: Rest here, then.", screens[7]);
        Assert.DoesNotContain("options:", screens[7]);
        // The answer closes and the player is still in the village.
        Assert.StartsWith("village", screens[8]);
        Assert.DoesNotContain("box:", screens[8]);
    }

    [Fact]
    public void GoHomeFadesOutToTheDialoguesLevel()
    {
        string[] screens = Play.Village("s 6", "a 15", "e", "e", "e", "e");
        Assert.Contains("box: Elder: Safe travels.", screens[4]);
        // After the answer, the next e ends with the menu loaded, through the fader's FadeOut flag
        // and the OnFadeComplete call in Program.Frame.
        Assert.StartsWith("menu", screens[5]);
    }

    [Fact]
    public void TakeHidesTheItem()
    {
        // The merchant's second option has no answers: the box still waits for the first's.
        string[] screens = Play.Village("d 10", "e", "e", "e", "e");
        Assert.Contains("box: Merchant: It's yours.", screens[3]);
        // The lamp stays shown while the answer is open and hides only with the last e.
        Assert.Contains("Lamp shown", screens[3]);
        Assert.Contains("Lamp hidden", screens[4]);
    }

    [Fact]
    public void AnOptionWithNoAnswersClosesAtOnce()
    {
        string[] screens = Play.Village("d 10", "e", "e", "d", "e", "a 20", "e");
        // 'd' moves the highlight to No thanks, and e then closes the box with the lamp left
        // shown.
        Assert.DoesNotContain("box:", screens[4]);
        Assert.Contains("Lamp shown", screens[4]);
        // Its labels go with it, and do not show in the next plain talk.
        Assert.Contains("box: Villager: Good morning!", screens[6]);
        Assert.DoesNotContain("options:", screens[6]);
    }

    [Fact]
    public void ExamineTypesTheActionTextAndEGoesThroughIt()
    {
        string[] screens = Play.Village("a 10", "space", "e", "e", "d 2");
        Assert.Contains("box: Villager: A basket of red apples.", screens[1]);
        Assert.Contains("box: Villager: They smell sweet.", screens[2]);
        Assert.DoesNotContain("box:", screens[3]);
        Assert.Contains("player (-1.80, 0.00)", screens[4]);
    }

    [Fact]
    public void SpaceAtAPersonWithNoActionDoesNothing()
    {
        string[] screens = Play.Village("s 6", "a 15", "space", "s 2");
        Assert.DoesNotContain("box:", screens[2]);
        Assert.Contains("player (-3.00, -1.40)", screens[3]);
    }

    [Fact]
    public void WalkingIntoTheSignTypesItsActionText()
    {
        Assert.Contains("box: Sign: Welcome to the village.", Play.Last("s 12"));
    }

    [Fact]
    public void EachDialogueAreaStartsItsDialogueOnceOnEntry()
    {
        string[] well = Play.Village("s 8", "d 40", "e", "e", "a 5", "d 10");
        Assert.Contains("box: Well: The well is deep and dark.", well[1]);
        Assert.Contains("box: Well: You hear water far below.", well[2]);
        Assert.DoesNotContain("box:", well[3]);
        // Back inside the well's area after leaving it, no box opens, so the well talks only on
        // its first entry.
        Assert.Contains("player (7.40, -1.60)", well[5]);
        Assert.DoesNotContain("box:", well[5]);

        // The guard's area opens a choice at once, with the first option highlighted.
        Assert.Contains("box: Guard: Halt! Who goes there?\noptions: [A friend]  Nobody", Play.Last("s 8", "a 40"));

        string[] ruins = Play.Village("w 12", "d 40", "e");
        Assert.Contains("box: You: My old house... it is all gone.", ruins[1]);
        // The ruins show portrait 4 with their line, and the next e hides it.
        Assert.Contains("portrait 4", ruins[1]);
        Assert.DoesNotContain("portrait", ruins[2]);
    }

    [Fact]
    public void TheCameraFollowsThePlayerAtZMinusTen()
    {
        // It lags behind while the player walks, then catches up.
        string[] screens = Play.Village("w 10", "e 30");
        Assert.Contains("player (0.00, 1.80)", screens[0]);
        // The camera lags: its y is between 0.10 and 0.99 while the player is at 1.80.
        Assert.Matches(@"camera \(0\.00, 0\.[1-9]\d\), z -10", screens[0]);
        // With no axes the player stops at y 2.00, and over the 30 frames the camera reaches it.
        Assert.Contains("player (0.00, 2.00) velocity (0.00, 0.00) walking: \ncamera (0.00, 2.00), z -10", screens[1]);
    }

    [Fact]
    public void EnteringTheAudioZonePlaysTheAudio()
    {
        string[] screens = Play.Village("w 12", "a 40");
        Assert.Contains("audio: silent", screens[0]);
        Assert.Contains("audio: playing", screens[1]);
    }

    [Fact]
    public void SpriteAreasHideOrShowTheirSprites()
    {
        string[] down = Play.Village("d 8", "s 30");
        // The bush hides once the player walks into the path area below.
        Assert.Contains("Bush shown", down[0]);
        Assert.Contains("Bush hidden", down[1]);
        string[] up = Play.Village("d 8", "w 30");
        Assert.Contains("Flower hidden", up[0]);
        Assert.Contains("Flower shown", up[1]);
    }

    [Fact]
    public void MenuStartLoadsTheVillageAndQuitEndsTheProgram()
    {
        Assert.StartsWith("village", Play.Screens("start")[1]);
        // Quit ends the loop before start is read, so the menu's first screen is the only one.
        Assert.Equal(new[] { "menu: [Start] [Quit]\n" }, Play.Screens("quit", "start"));
    }
}
