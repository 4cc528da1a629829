/*
 * Drives the whole game through Host.Command strings, as a player typing at the console would.
 * Each test then checks the printed screen lines, the captured log, GameControl.control's fields
 * or the saved file. Every test starts from the base class's fresh start on MainScene, and order
 * matters, since a click is refused unless its button was on the screen the last command drew.
 * Some tests set GameControl.control fields directly and then reload MainScene or call Restart, so
 * that start-up code reads the changed values.
 */
using System;
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using Xunit;

// One test a job of ../shared/DESIGN.md, typed as a player would.
public class Jobs : Game
{
    [Fact]
    public void MenuStartTakesANewUsersMasteryFromTheBoardAndAddsVocabularyBonus()
    {
        Do("click Not logged in");
        GameControl.control.lastUser = "someone else";
        GameControl.control.mastery = 50;
        // LoadScene only records the name; the following "wait 0" runs the frames that rebuild
        // MainScene and its start-up.
        SceneManager.LoadScene("MainScene");
        Do("wait 0");
        // Starts at -1, not 0, so a callback that never runs fails the assert instead of passing
        // on the default.
        long mastery = -1;
        PlayGamesPlatform.Instance.LoadScores("LEADERBOARD_MASTERY_ID", scores => mastery = scores.Single().value);
        Assert.Equal(0, mastery);

        Social.ReportScore(120, "LEADERBOARD_MASTERY_ID", ok => { });
        GameControl.control.lastUser = string.Empty;
        GameControl.control.usedWords = Enumerable.Range(0, 50).Select(i => "WORD" + i).ToList();
        SceneManager.LoadScene("MainScene");
        Do("wait 0");

        Assert.Contains("label: Mastery: 140", screen);
        long vocabulary = 0;
        PlayGamesPlatform.Instance.LoadScores("LEADERBOARD_KNOWLEDGE_ID", scores => vocabulary = scores.Single().value);
        Assert.Equal(50, vocabulary);
        IAchievement[] achievements = null;
        Social.LoadAchievements(a => achievements = a);
        Assert.True(achievements.Single(a => a.id == "ACHIEVEMENT_SHARPENING_YOUR_PENCIL_ID").completed);
        Assert.Equal(140, Saved().mastery);

        // With a new platform instance and a restart, the 140 is expected to come back from the
        // saved file.
        PlayGamesPlatform.Instance = new PlayGamesPlatform();
        Restart();
        Assert.Contains("label: Mastery: 140", screen);
    }

    [Fact]
    public void SignInLoadsTheSaveAndShowsTheName()
    {
        // Saved before signing in and zeroed in memory, so a 30 after sign-in shows that the save
        // was read back.
        GameControl.control.mastery = 30;
        GameControl.control.Save();
        GameControl.control.mastery = 0;

        Do("click Not logged in");

        Assert.Contains("label: " + Environment.UserName, screen);
        Assert.DoesNotContain("Not logged in", screen);
        Assert.Equal(30, GameControl.control.mastery);
    }

    [Fact]
    public void PlayAgainstTheBotAsksForTheAIScene()
    {
        Do("click Play", "click Play against Gma B (Bot)", "click AI - 5 Letters");

        Assert.Equal(4, GameControl.control.gameType);
        // No builder is registered for this scene, so Player.Load only prints the line this test
        // looks for.
        Assert.Contains("Loaded scene AIMultiplayerScene", log.ToString());
    }

    [Fact]
    public void CreateAMatchWithAFriend()
    {
        Do("click Not logged in", "click Play", "click Create a match", "click Play - 6 Letters", "click Find a Friend");

        Assert.Equal(5, GameControl.control.gameType);
        Assert.Equal("suggest", GameControl.control.id);
        Assert.Contains("Loaded scene QuickScene", log.ToString());
    }

    [Fact]
    public void CreateAMatchWithARandomOpponent()
    {
        // A match is set beforehand, so the Null assert shows that choosing a random opponent
        // clears it.
        GameControl.control.match = new TurnBasedMatch();
        Do("click Not logged in", "click Play", "click Create a match", "click Play - 4 Letters", "click Random Opponent");

        Assert.Equal(3, GameControl.control.gameType);
        Assert.Null(GameControl.control.match);
        Assert.Contains("Loaded scene QuickScene", log.ToString());
    }

    [Fact]
    public void CurrentMatchesTakesAMatchFromTheInbox()
    {
        TurnBasedMatch match = new TurnBasedMatch();
        // The stub inbox hands out its first match, so the same object is expected on GameControl.
        PlayGamesPlatform.Instance.TurnBased.inbox.Add(match);
        Do("click Not logged in", "click Play", "click Current Matches");

        Assert.Same(match, GameControl.control.match);
        Assert.Contains("Loaded scene QuickScene", log.ToString());
    }

    [Fact]
    public void StatisticsShowsTheRecordLeaderboardsAndAchievements()
    {
        Do("click Not logged in", "click Statistics");
        // The record lines must appear consecutively, in this order.
        Assert.Contains("label: Wins: 0\nlabel: Losses: 0\nlabel: Ties: 0\nlabel: Mastery: 0\nlabel: Vocabulary: 0", screen);

        Do("click Leaderboards", "click Achievements");
        // Leaderboard and achievement views show up only as printed log lines.
        Assert.Contains("Leaderboard LEADERBOARD_MASTERY_ID: " + Environment.UserName + " 0", log.ToString());
        Assert.Contains("Achievement ACHIEVEMENT_GRANDMASTER_ID: locked", log.ToString());
    }

    [Fact]
    public void PracticeMenuLoadsAPracticeGameOfThatLength()
    {
        Do("click Practice", "click Guess - 6 Letters");

        Assert.Equal(2, GameControl.control.gameType);
        Assert.Contains("label: Enter a proper 6-letter guess:", screen);
    }

    [Fact]
    public void OptionsToggleAndSaveTheSettings()
    {
        Do("click Options", "click Send Feedback");
        // The version label is still on screen after Send Feedback, so the options menu stays
        // open.
        Assert.Contains("label: Version: 0.9.7", screen);
        Assert.Contains("OpenURL http://goo.gl/forms/FEEDBACK_FORM_ID", log.ToString());

        Do("click Disable Sound", "click Use Lowercase Letters", "click Disable Menu Animations");

        // Each button's label flips, and the file read by Saved shows that every toggle was saved.
        Assert.Contains("button: Enable Sound\nbutton: Use Uppercase Letters\nbutton: Enable Menu Animations", screen);
        PlayerData saved = Saved();
        Assert.False(saved.sound);
        Assert.True(saved.lower);
        Assert.False(saved.menuAnim);
    }

    [Fact]
    public void ColourUnlockColoursTheBackgroundAndSaves()
    {
        Do("click Options", "click Blue", "click Unlock Blue");

        // Index 1 of unlocks is expected to hold Blue, and the background reads 0.827 grey both on
        // screen and in the save.
        Assert.Equal("Blue", GameControl.control.unlocks[1]);
        Assert.Contains("background: RGBA(0.827, 0.827, 0.827, 1.000)", screen);
        Assert.Contains("button: Disable Sound", screen);
        Assert.Contains("OpenURL http://www.facebook.com/examplestudio", log.ToString());
        Assert.Equal(0.827f, Saved().backgroundColor[0], 0.001f);
    }

    [Fact]
    public void HowToPlayShowsTheRulesAndClearsFirstLoad()
    {
        Do("click How to Play");

        Assert.Contains("label: WordE is a two-player word game.", screen);
        Assert.False(GameControl.control.firstLoad);
    }

    [Fact]
    public void WordEForTheWorldOpensTheStudiosPages()
    {
        Do("click WordE for the World!");
        Assert.Contains("label: WordE works to promote education", screen);

        Do("click Website", "click Facebook", "click Twitter");
        Assert.Contains("OpenURL http://www.studio.example\nOpenURL http://www.facebook.com/examplestudio\nOpenURL http://www.twitter.com/examplestudio", log.ToString());
    }

    [Fact]
    public void MenuAnimationShowsAWordInOneColourForThreeSeconds()
    {
        GameControl.control.lower = true;
        GameControl.control.Save();
        Restart();
        // Lowercase is saved first so the restart reads it. The loop waits up to 20 × 0.2 s for
        // the letters line; the word must be in the four-letter list, all lower case and in one
        // colour, and after 3.1 s its object must be gone.
        for (int i = 0; i < 20 && !screen.Contains("letters: "); i++)
        {
            Do("wait 0.2");
        }
        GameObject shown = Player.objects.First(o => o.GetComponentsInChildren<AnimAlphControl>().Length > 0);
        TextMesh[] letters = shown.GetComponentsInChildren<TextMesh>();
        string word = string.Concat(letters.Select(l => l.text));

        Assert.Contains(word.ToUpper(), GameControl.control.four);
        Assert.Equal(word.ToLower(), word);
        Assert.Single(letters.Select(l => l.color).Distinct());
        Do("wait 3.1");
        Assert.DoesNotContain(shown, Player.objects);
    }

    [Fact]
    public void BackKeyClosesTheMenuAndQuitsAtTheTop()
    {
        Do("click Options", "wait 0.3", "back");
        Assert.Contains("button: Play", screen);

        // Set only in memory, so a 5 in the file shows that quitting at the top menu saves.
        GameControl.control.mastery = 5;
        Do("wait 0.3", "back");
        Assert.True(Player.quit);
        Assert.Equal(5, Saved().mastery);
    }

    [Fact]
    public void PracticeGameListsWrongGuessesAndScoresTheRightOne()
    {
        // Practice makes every list hold only PLAN. A lowercase PLAY is listed in upper case with
        // 3 letters in common (P, L, A).
        Practice("PLAN");
        Guess("play");
        Assert.Contains("label: P\nlabel: L\nlabel: A\nlabel: \n", screen);
        Assert.Contains("button: PLAY - 3", screen);

        // A win on the second guess is expected to give and save mastery 10 and add the Fireworks
        // object.
        Guess("PLAN");
        Assert.Contains("window: PLAN is correct!", screen);
        Assert.Contains("label: Guesses: 2", screen);
        Assert.Contains("label: Mastery: 10", screen);
        Assert.Equal(10, Saved().mastery);
        Assert.Contains(Player.objects, o => o.name == "Fireworks");

        // Try Again starts a fresh game with the guess list emptied.
        Do("click Try Again");
        Assert.Contains("label: Enter a proper 4-letter guess:", screen);
        Assert.DoesNotContain("PLAY - 3", screen);
        Guess("PLAN");
        Do("click Main Menu");
        // Returning to the menu sets gameType to -1.
        Assert.Equal(-1, GameControl.control.gameType);
        Assert.Contains("button: Practice", screen);
    }

    [Fact]
    public void TappingAGuessShowsItsDefinitionAndTappingElsewhereClosesIt()
    {
        Practice("PLAN");
        Guess("BOOK");
        Do("click BOOK - 0");
        // The definition is split every 34 characters; "A set of printed pages bound toget" is 34
        // long.
        Assert.Contains("window: BOOK\nbutton: A set of printed pages bound toget\\nher inside a cover.", screen);

        Do("click A set of printed pages bound toget\\nher inside a cover.");
        // Clicking the definition opens a web search for the word in lower case.
        Assert.Contains("OpenURL https://www.google.com/#safe=strict&q=book", log.ToString());

        // After a short wait, a touch near the top middle of the 1080 × 1920 screen, away from the
        // window, closes it.
        Do("wait 0.4", "touch 540 100");
        Assert.DoesNotContain("window: BOOK", screen);
    }

    [Fact]
    public void QuitShowsTheWordThenGoesToTheMainMenu()
    {
        Practice("PLAN");
        Do("click Quit");
        Assert.Contains("window: Game Over", screen);
        Assert.Contains("label: Correct Word: PLAN", screen);

        Do("click Main Menu");
        Assert.Contains("button: Practice", screen);
        Assert.Equal(-1, GameControl.control.gameType);
    }

    [Fact]
    public void SavedSettingsAreReadOnTheNextStart()
    {
        // The restart reads the saved file, so the sound setting survives it.
        Do("click Options", "click Disable Sound");
        Restart();

        Assert.False(GameControl.control.sound);
        Do("click Options");
        Assert.Contains("button: Enable Sound", screen);
    }
}
