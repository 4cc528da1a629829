using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the program does (host/'s scenes and frame loop), signed out, with its own save
// folder. The screen is what the last command drew; log is what was printed (URLs opened, scenes loaded, Debug.Log).
public abstract class Game
{
    protected readonly StringWriter log = new StringWriter();
    protected string screen;

    protected Game()
    {
        // Everything the stubs and the game print lands in log.
        Console.SetOut(log);
        PlayGamesPlatform.Instance = new PlayGamesPlatform();
        // Each test gets its own empty save folder, so no save file carries over.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Restart();
    }

    protected void Restart()
    {
        // These are static and outlive a test's scene, so they are cleared before Open builds it
        // again.
        Player.objects.Clear();
        Player.quit = false;
        GameControl.control = null;
        screen = Host.Open();
    }

    protected void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            screen = Host.Command(command);
        }
    }

    protected void Practice(string secret)
    {
        // All three lists hold only the secret, so it is picked whatever the length.
        GameControl.control.fourAI = GameControl.control.fiveAI = GameControl.control.sixAI = new string[] { secret };
        Do("click Practice", "click Guess - " + secret.Length + " Letters");
    }

    protected void Guess(string word)
    {
        Do("type " + word, "click Submit");
    }

    protected static PlayerData Saved()
    {
        return JsonUtility.FromJson<PlayerData>(File.ReadAllText(Application.persistentDataPath + "/playerInfo.dat"));
    }
}
