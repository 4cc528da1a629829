/*
 * Checks the rules and the error and edge paths beneath the jobs, using the same command-driven
 * setup as Jobs. Each test plays practice guesses, menu clicks or back presses and checks the
 * screen, log, GameControl.control fields or Play Games scores.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The rules, branches and error paths the jobs rest on.
public class Rules : Game
{
    [Fact]
    public void LettersInCommonCountEachLetterOnce()
    {
        // Against LOOK, BOOK has 3 in common (O, O, K); KICK has 1, since LOOK has one K; GOLD has
        // 2 (O, L). The list shows the newest guess first.
        Practice("LOOK");
        Guess("BOOK");
        Guess("KICK");
        Guess("GOLD");

        Assert.Contains("button: GOLD - 2\nbutton: KICK - 1\nbutton: BOOK - 3", screen);
    }

    [Fact]
    public void AGuessNotInTheListTurnsThePromptRedAndIsNotCounted()
    {
        Practice("PLAN");
        // An unknown word adds a red colour suffix to the prompt; it is not listed and not added
        // to usedWords.
        Guess("QQQQ");

        Assert.Contains("label: Enter a proper 4-letter guess: [RGBA(1.000, 0.000, 0.000, 1.000)]", screen);
        Assert.DoesNotContain("QQQQ", screen);
        Assert.Empty(GameControl.control.usedWords);

        // The next valid guess brings the prompt back without the colour suffix.
        Guess("PLAY");
        Assert.Contains("label: Enter a proper 4-letter guess:\n", screen);
    }

    [Fact]
    public void AWordAlreadyUsedIsNotCountedTwice()
    {
        // A repeated guess is listed each time but is recorded in usedWords only once.
        Practice("PLAN");
        Guess("PLAY");
        Guess("PLAY");

        Assert.Contains("button: PLAY - 3\nbutton: PLAY - 3", screen);
        Assert.Equal(new[] { "PLAY" }, GameControl.control.usedWords);
    }

    [Fact]
    public void DefinitionsTakeOneTwoOrThreeLinesOrAreNotOnFile()
    {
        Practice("PLAN");
        Guess("GOLD");
        Guess("LAKE");
        Guess("MOON");
        Guess("PLAY");

        // Clicking the same button again closes its window before the next is opened. Lines are 34
        // characters, at most three, and the third is cut at 32 characters with "...": "shines at
        // night with reflected s..." is 35.
        Do("click GOLD - 1");
        Assert.Contains("button: A yellow precious metal.\n", screen);
        Do("click GOLD - 1", "click LAKE - 2");
        Assert.Contains("button: A large body of water surrounded b\\ny land, usually fresh water rather\\n than salt.\n", screen);
        Do("click LAKE - 2", "click MOON - 1");
        Assert.Contains("button: The natural satellite that circles\\n the earth about once a month and \\nshines at night with reflected s...\n", screen);
        Do("click MOON - 1", "click PLAY - 3");
        Assert.Contains("button: Not on file, click to search\n", screen);
    }

    [Fact]
    public void APracticeGamePostsToTheBoardsTheMenuReads()
    {
        // The score is read after Try Again, so by then the win is expected to have posted 10
        // mastery and 1 vocabulary.
        Do("click Not logged in");
        Practice("PLAN");
        Guess("PLAN");
        Do("click Try Again");

        long mastery = 0, vocabulary = 0;
        PlayGamesPlatform.Instance.LoadScores("LEADERBOARD_MASTERY_ID", scores => mastery = scores.Single().value);
        PlayGamesPlatform.Instance.LoadScores("LEADERBOARD_KNOWLEDGE_ID", scores => vocabulary = scores.Single().value);
        Assert.Equal(10, mastery);
        Assert.Equal(1, vocabulary);
    }

    [Fact]
    public void BackKeyClosesEachMenuLevelInTurn()
    {
        // Each back closes one menu level, Bot then Play; from WordE for the World! it closes the
        // window without quitting.
        Do("click Play", "click Play against Gma B (Bot)", "wait 0.3", "back");
        Assert.Contains("button: Play against Gma B (Bot)", screen);
        Do("wait 0.3", "back");
        Assert.Contains("button: Statistics", screen);

        Do("click WordE for the World!", "wait 0.3", "back");
        Assert.DoesNotContain("window: ", screen);
        Assert.False(Player.quit);
    }

    [Fact]
    public void BackKeyInPracticeShowsTheQuitScreenThenQuits()
    {
        // The first back in a practice game shows the quit screen, and the second one quits.
        Practice("PLAN");
        Do("back");
        Assert.Contains("window: Game Over", screen);
        Assert.False(Player.quit);

        Do("back");
        Assert.True(Player.quit);
    }

    [Fact]
    public void NotSignedInHasNoMultiplayer()
    {
        // Signed out, Play shows the sign-in button and an unavailable label in place of both
        // match buttons.
        Do("click Play");

        Assert.Contains("button: Not logged in", screen);
        Assert.Contains("label: Multiplayer Unavailable - No Access", screen);
        Assert.DoesNotContain("Create a match", screen);
        Assert.DoesNotContain("Current Matches", screen);
    }

    [Fact]
    public void AnEmptyInboxLogsTheFailure()
    {
        // An empty inbox makes AcceptFromInbox report false: the error is logged, no scene loads
        // and the menu stays.
        Do("click Not logged in", "click Play", "click Current Matches");

        Assert.Contains("ERROR: FAILED MATCH SELECTION", log.ToString());
        Assert.DoesNotContain("QuickScene", log.ToString());
        Assert.Contains("button: Current Matches", screen);
    }

    [Fact]
    public void WithNoSaveFileTheDefaultsStand()
    {
        // A new save folder has no file, so these values are the start-up defaults.
        Assert.True(GameControl.control.sound);
        Assert.True(GameControl.control.menuAnim);
        Assert.False(GameControl.control.lower);
        Assert.Equal(0, GameControl.control.mastery);
        Assert.Equal(Color.white, GameControl.control.background);
        Assert.Contains("label: Mastery: 0", screen);
    }

    [Fact]
    public void NoMenuAnimationWhenTurnedOff()
    {
        // Animations are turned off and saved, then restarted; after a second no object carries
        // AnimAlphControl.
        GameControl.control.menuAnim = false;
        GameControl.control.Save();
        Restart();
        Do("wait 1");

        Assert.DoesNotContain(Player.objects, o => o.GetComponentsInChildren<AnimAlphControl>().Length > 0);
    }
}
