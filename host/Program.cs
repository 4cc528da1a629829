// The start: a console program doing the Unity player's part for WordE. It builds the scenes' objects (Unity's
// scene files are not written), opens MainScene, runs frames, reads commands and prints the screen.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
    /// <summary>
    /// Printed once at start and returned for any command word not in the switch, including an
    /// empty line.
    /// </summary>
    const string Help = "Commands: click TEXT, type TEXT, back, touch X Y, wait SECONDS";

    /// <summary>
    /// Loops until standard input ends (ReadLine gives null) or Player.quit is set, which the
    /// Application.Quit stub does.
    /// </summary>
    public static void Main()
    {
        Console.WriteLine(Help);
        Console.WriteLine(Open() + "\n");
        string line;
        while (!Player.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Command(line) + "\n");
        }
    }

    /// <summary>
    /// Builders must be registered before the load, because Player.Load looks the name up in that
    /// map. LoadScene only records the name, so "wait 0" runs no timed frames and only the three
    /// fixed ones: the first builds the scene, the second runs Start, Update and OnGUI, and the
    /// third draws again.
    /// </summary>
    public static string Open()
    {
        Player.Register("MainScene", MainScene);
        Player.Register("PracticeScene", PracticeScene);
        SceneManager.LoadScene("MainScene");
        return Command("wait 0");
    }

    /// <summary>
    /// Only GameControl and UIControl are returned as roots; Background is a child of UIControl.
    /// Alphs and its four letters, tagged "1" to "4", are not returned or parented and reach
    /// UIControl only through its alphs field.
    /// </summary>
    static GameObject[] MainScene()
    {
        GameObject game = new GameObject("GameControl");
        game.AddComponent<GameControl>();
        GameObject menu = new GameObject("UIControl");
        UIControl ui = menu.AddComponent<UIControl>();
        GameObject background = new GameObject("Background");
        background.AddComponent<SpriteRenderer>();
        menu.children.Add(background);
        GameObject alphs = new GameObject("Alphs");
        alphs.AddComponent<AnimAlphControl>();
        for (int i = 1; i <= 4; i++)
        {
            GameObject letter = new GameObject("Letter" + i);
            letter.tag = i.ToString();
            letter.AddComponent<TextMesh>();
            alphs.children.Add(letter);
        }
        ui.alphs = alphs;
        ui.star = new Texture();
        ui.title = new Texture();
        return new GameObject[] { game, menu };
    }

    /// <summary>
    /// The Fireworks object is not returned; it is only handed to AIControl as a field.
    /// </summary>
    static GameObject[] PracticeScene()
    {
        GameObject practice = new GameObject("AIControl");
        AIControl ai = practice.AddComponent<AIControl>();
        ai.fireworks = new GameObject("Fireworks");
        ai.star = new Texture();
        ai.letterBackground = new Texture2D();
        return new GameObject[] { practice };
    }

    // Runs one typed command, then a few frames, and returns the screen. The back key is held over those frames.
    public static string Command(string line)
    {
        // Splits into at most two parts, so "click Play - 6 Letters" gives the word "click" and
        // the rest "Play - 6 Letters".
        string[] words = line.Trim().Split(new char[] { ' ' }, 2);
        string rest = words.Length > 1 ? words[1] : string.Empty;
        switch (words[0])
        {
            case "click":
                // A typed \n becomes a real line break to match multi-line buttons; Show escapes
                // it back, so a label can be clicked as it was printed.
                rest = rest.Replace("\\n", "\n");
                // Checks the screen drawn by the last frame; a missing button returns a message
                // and runs no frames.
                if (!Player.screen.Contains("button: " + rest))
                {
                    return "No button \"" + rest + "\" on screen";
                }
                Player.click = rest;
                break;
            case "type":
                Player.typed = rest;
                break;
            case "back":
                // Frame clears backDown after the first frame, so the press is seen once; back
                // stays held until all three frames have run.
                Player.back = Player.backDown = true;
                break;
            case "touch":
                string[] xy = rest.Split(' ');
                // Only the position is set, so phase takes its default Began and both deltas are
                // zero.
                Player.touches = new Touch[] { new Touch { position = new Vector2(float.Parse(xy[0]), float.Parse(xy[1])) } };
                break;
            case "wait":
                // Steps a frame about every 20 ms of wall-clock time until the deadline, so
                // deltaTime follows real time.
                DateTime end = DateTime.Now.AddSeconds(double.Parse(rest));
                while (DateTime.Now < end)
                {
                    Thread.Sleep(20);
                    Player.Frame();
                }
                break;
            default:
                return Help;
        }
        // Three frames let a load requested in one frame be built in the next and then started and
        // drawn. The loop stops early once a quit is requested.
        for (int i = 0; i < 3 && !Player.quit; i++)
        {
            Player.Frame();
        }
        Player.back = false;
        return Show();
    }

    static string Show()
    {
        // Newlines inside entries are escaped so that each screen entry stays on one printed line.
        string screen = string.Join("\n", Player.screen.Select(s => s.Replace("\n", "\\n")));
        foreach (GameObject o in Player.objects.Where(o => o.GetComponentsInChildren<AnimAlphControl>().Length > 0))
        {
            TextMesh[] letters = o.GetComponentsInChildren<TextMesh>();
            // A letter with no text yet (null) means the word is not shown, so no line is added.
            if (letters[0].text == null)
            {
                continue;
            }
            // Only the first letter's colour is printed for the whole word.
            screen += "\nletters: " + string.Concat(letters.Select(l => l.text)) + " " + letters[0].color;
        }
        foreach (SpriteRenderer background in Player.objects.SelectMany(o => o.GetComponentsInChildren<SpriteRenderer>()))
        {
            screen += "\nbackground: " + background.color;
        }
        return screen;
    }
}
