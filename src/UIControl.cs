/*
 * Runs the game's main menu, drawn each frame with Unity's immediate-mode GUI. Start first syncs
 * with Google Play Games: when the signed-in account differs from the cached one, it reloads
 * mastery from the leaderboard. It then reports mastery and vocabulary scores, grants achievements
 * (some with mastery bonuses) and saves. OnGUI temporarily changes the shared skin's font sizes,
 * button backgrounds and text colours, draws a header, then draws the menu picked by a set of bool
 * flags or a popup window chosen by whichRect, and restores the skin before returning. Update
 * reads the same flags to set how often animated letter prefabs spawn, and on Android turns each
 * back-key press into clearing one flag. Persistent data lives in the GameControl.control
 * singleton and is saved after changes.
 */
using System.Linq;
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine.SceneManagement;

public class UIControl : MonoBehaviour {

    /// <summary>
    /// Menu-state flags shared by OnGUI and Update. The main menu shows only when settings, friend,
    /// play, ai, stats and howTo are all false; guessing, quick and letters are reached only while
    /// play stays true. compl is not a menu flag: it records that the tiered font sizes were
    /// already applied.
    /// </summary>
    private bool settings, compl, ai, play, friend, guessing, quick, letters, stats;
    /// <summary>
    /// Debounce for the Android back key: timeNaught holds the realtime of the last handled press,
    /// and time is the seconds elapsed since then.
    /// </summary>
    float time, timeNaught;
    /// <summary>
    /// True while a popup window is open. OnGUI then draws the window instead of any menu buttons.
    /// </summary>
    bool inRect;
    public Texture star, title;
    /// <summary>
    /// Hold the skin's button backgrounds while OnGUI nulls them for text-only buttons, so the end
    /// of OnGUI can put them back.
    /// </summary>
    public Texture2D buttonNorm, buttonHover, buttonActive;
    /// <summary>
    /// Prefab that Update instantiates at random positions for the menu animation.
    /// </summary>
    public Object alphs;
    /// <summary>
    /// Size of the current popup. OnGUI writes them just before GUI.Window, and the window
    /// functions lay out their contents relative to them.
    /// </summary>
    private float windowy, windowx;
    /// <summary>
    /// Scratch measurement reused by nearly every CalcSize call, including those inside the window
    /// functions, so it only holds the most recent measurement.
    /// </summary>
    Vector2 size;
    bool howTo;
    /// <summary>
    /// When whichRect is 0 and inRect is true, OnGUI draws no window but still hides the menu.
    /// </summary>
    int whichRect;
    //0 is main one, 1 is red one, 2 blue one, 3 for green one, 4 for about one

    // Use this for initialization
    void Start () {
        // Clears every flag so each load of this scene opens on the main menu with no popup.
        whichRect = 0;
        settings = false;
        compl = false;
        friend = false;
        ai = false;
        play = false;
        guessing = false;
        quick = false;
        letters = false;
        stats = false;
        inRect = false;
        time = 0;
        timeNaught = 0;

        // Runs on the first launch and whenever the Play Games account differs from the one cached
        // in lastUser, so one account's mastery is not carried over to another.
        if (GameControl.control.lastUser != GooglePlayGames.PlayGamesPlatform.Instance.localUser.id)
        {
            // Mastery is zeroed only for a signed-in user. With no one signed in, the local value
            // stays until the leaderboard callback overwrites it.
            if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
            {
                GameControl.control.mastery = 0;
            }
            // The leaderboard is loaded asynchronously. The callback sets mastery to the local
            // user's entry, narrowing the long score to int. The score reports below run without
            // waiting for it, so they send whatever mastery holds at that moment.
            GooglePlayGames.PlayGamesPlatform.Instance.LoadScores(
            "LEADERBOARD_MASTERY_ID", (scr) =>
            {
                foreach (IScore d in scr)
                {
                    if (d.userID == GooglePlayGames.PlayGamesPlatform.Instance.localUser.id)
                    {
                        GameControl.control.mastery = (int)d.value;
                    }
                }
            });
            // Cached at once, so later Starts for the same account skip the reload.
            GameControl.control.lastUser = GooglePlayGames.PlayGamesPlatform.Instance.localUser.id;
        }

        // Both scores are pushed on every Start. The callbacks only log, whatever the success
        // value.
        Social.ReportScore(GameControl.control.mastery, "LEADERBOARD_MASTERY_ID", (bool success) =>
        {
            Debug.Log("Leaderboards updated");
        });
        Social.ReportScore(GameControl.control.usedWords.Count, "LEADERBOARD_KNOWLEDGE_ID", (bool success) =>
        {
            Debug.Log("Leaderboards updated");
        });

        // Achievement checks need a signed-in user, because they compare local counts against the
        // server's completion state.
        if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
        {
            // Each achievement is checked against its own threshold and skipped once completed.
            // The first three also add mastery. Because mastery grows inside this loop, later
            // mastery thresholds in the same pass can see the bonus. Example: at 240 mastery, a
            // +20 bonus makes 260, which passes the 250 check if that achievement comes later in
            // the list.
            Social.LoadAchievements((achieves) =>
            {
                foreach (IAchievement a in achieves)
                {
                    // Reporting 100.0 marks the achievement complete. The !a.completed check stops
                    // the +20 from being granted again once the server lists it as done.
                    if (a.id == "ACHIEVEMENT_SHARPENING_YOUR_PENCIL_ID" && GameControl.control.usedWords.Count >= 50 && !a.completed)
                    {
                        Social.ReportProgress("ACHIEVEMENT_SHARPENING_YOUR_PENCIL_ID", 100.0, obj => { });
                        GameControl.control.mastery += 20;
                        Debug.Log("Leaderboards updated");
                    }
                    if (a.id == "ACHIEVEMENT_5_OF_THESE_A_DAY_ID" && GameControl.control.usedWords.Count >= 100 && !a.completed)
                    {
                        Social.ReportProgress("ACHIEVEMENT_5_OF_THESE_A_DAY_ID", 100.0, obj => { });
                        GameControl.control.mastery += 50;
                        Debug.Log("Leaderboards updated");
                    }
                    if (a.id == "ACHIEVEMENT_NOW_WERE_GETTING_SOMEWHERE_ID" && GameControl.control.usedWords.Count >= 250 && !a.completed)
                    {
                        Social.ReportProgress("ACHIEVEMENT_NOW_WERE_GETTING_SOMEWHERE_ID", 100.0, obj => { });
                        GameControl.control.mastery += 100;
                        Debug.Log("Leaderboards updated");
                    }
                    // From here on the thresholds use mastery, or a very large vocabulary, and add
                    // no bonus.
                    if (a.id == "ACHIEVEMENT_NO_WORDS_LEFT_UNKNOWN_ID" && GameControl.control.mastery >= 100 && !a.completed)
                    {
                        Social.ReportProgress("ACHIEVEMENT_NO_WORDS_LEFT_UNKNOWN_ID", 100.0, obj => { Debug.Log("Leaderboards updated"); });
                    }
                    if (a.id == "ACHIEVEMENT_LABELLED_MASTER_ID" && GameControl.control.mastery >= 250 && !a.completed)
                    {
                        Social.ReportProgress("ACHIEVEMENT_LABELLED_MASTER_ID", 100.0, obj => { Debug.Log("Leaderboards updated"); });
                    }
                    if (a.id == "ACHIEVEMENT_THIS_IS_GETTING_RIDICULOUS_ID" && GameControl.control.mastery >= 750 && !a.completed)
                    {
                        Social.ReportProgress("ACHIEVEMENT_THIS_IS_GETTING_RIDICULOUS_ID", 100.0, obj => { Debug.Log("Leaderboards updated"); });
                    }
                    if (a.id == "ACHIEVEMENT_GRANDMASTER_ID" && GameControl.control.mastery >= 2000 && !a.completed)
                    {
                        Social.ReportProgress("ACHIEVEMENT_GRANDMASTER_ID", 100.0, obj => { Debug.Log("Leaderboards updated"); });
                    }
                    if (a.id == "ACHIEVEMENT_SUPREME_MYSTIC_LEADER_ID" && GameControl.control.mastery >= 5000 && !a.completed)
                    {
                        Social.ReportProgress("ACHIEVEMENT_SUPREME_MYSTIC_LEADER_ID", 100.0, obj => { Debug.Log("Leaderboards updated"); });
                    }
                    // Needs both conditions: at least 10000 mastery and strictly more than 500
                    // words.
                    if (a.id == "ACHIEVEMENT_MONITOR_SUPREMACY_ID" && GameControl.control.mastery >= 10000 && GameControl.control.usedWords.Count > 500 && !a.completed)
                    {
                        Social.ReportProgress("ACHIEVEMENT_MONITOR_SUPREMACY_ID", 100.0, obj => { Debug.Log("Leaderboards updated"); });
                    }
                    if (a.id == "ACHIEVEMENT_IT_IS_DONE_ID" && GameControl.control.usedWords.Count >= 36000 && !a.completed)
                    {
                        Social.ReportProgress("ACHIEVEMENT_IT_IS_DONE_ID", 100.0, obj => { Debug.Log("Leaderboards updated"); });
                    }
                }
            });
        }

        // This save may run before the asynchronous callbacks above change mastery. Those changes
        // are persisted by a later Save, such as a settings toggle or the back-key handler.
        GameControl.control.Save();
    }

    void OnGUI()
    {
        // The skin is a shared object, so every change in this method outlives the frame. Each
        // font or background change below is therefore paired with an opposite one later on.
        GUI.skin = GameControl.control.skin;

        //Gets normal button backgrounds to maintain them if the player wants us to
        buttonNorm = GUI.skin.button.normal.background;
        buttonHover = GUI.skin.button.hover.background;
        buttonActive = GUI.skin.button.active.background;
        GUI.skin.button.normal.background = null;
        GUI.skin.button.hover.background = null;
        GUI.skin.button.active.background = null;

        // Pressed, hovered and focused button text shows gray during drawing. The end of OnGUI
        // resets these states to white.
        GUI.skin.button.focused.textColor = Color.gray;
        GUI.skin.button.active.textColor = Color.gray;
        GUI.skin.button.onActive.textColor = Color.gray;
        GUI.skin.button.hover.textColor = Color.gray;
        GUI.skin.button.onHover.textColor = Color.gray;
        GUI.skin.button.onFocused.textColor = Color.gray;
        GUI.skin.button.onNormal.textColor = Color.gray;

        // Runs once per instance. Base font sizes come from Screen.width tiers. Example: a
        // 1080-pixel-wide screen is at least 1028 but below 1440, so labels, buttons, toggles and
        // text fields get 66 and windows get 42. Widths under 256 get 8 and 6.
        if (!compl)
        {
            GUI.skin.label.normal.textColor = Color.black;
            GUI.skin.button.normal.textColor = Color.white;

            GUI.skin.textField.alignment = TextAnchor.MiddleCenter;

            if (Screen.width >= 1440)
            {
                GUI.skin.label.fontSize = 86;
                GUI.skin.button.fontSize = 86;
                GUI.skin.toggle.fontSize = 86;
                GUI.skin.textField.fontSize = 86;
                GUI.skin.window.fontSize = 58;
            }else if (Screen.width >= 1028)
            {
                GUI.skin.label.fontSize = 66;
                GUI.skin.button.fontSize = 66;
                GUI.skin.toggle.fontSize = 66;
                GUI.skin.textField.fontSize = 66;
                GUI.skin.window.fontSize = 42;
            }else if(Screen.width >= 768)
            {
                GUI.skin.label.fontSize = 48;
                GUI.skin.button.fontSize = 48;
                GUI.skin.toggle.fontSize = 48;
                GUI.skin.textField.fontSize = 48;
                GUI.skin.window.fontSize = 32;
            }else if(Screen.width >= 512)
            {
                GUI.skin.label.fontSize = 32;
                GUI.skin.button.fontSize = 32;
                GUI.skin.toggle.fontSize = 32;
                GUI.skin.textField.fontSize = 32;
                GUI.skin.window.fontSize = 22;
            }else if(Screen.width >= 256)
            {
                GUI.skin.label.fontSize = 15;
                GUI.skin.button.fontSize = 15;
                GUI.skin.toggle.fontSize = 15;
                GUI.skin.textField.fontSize = 15;
                GUI.skin.window.fontSize = 10;
            }
            else
            {
                GUI.skin.label.fontSize = 8;
                GUI.skin.button.fontSize = 8;
                GUI.skin.toggle.fontSize = 8;
                GUI.skin.textField.fontSize = 8;
                GUI.skin.window.fontSize = 6;
            }
            compl = true;
        }

        // Shrinks labels and buttons by 4 for the header. The label is restored by the +4 after
        // the popup branch, and the button by the +4 after the title.
        GUI.skin.label.fontSize = GUI.skin.label.fontSize - 4;
        GUI.skin.button.fontSize = GUI.skin.button.fontSize - 4;

        // The text is measured with a leading space, which leaves a small gap. Its x position
        // leaves room for a star square of side size.y plus a right margin of Screen.width/30.
        // Example: on a 1080-wide screen the margin is 36, so the label ends at 1080 - 36 -
        // size.y.
        size = GUI.skin.label.CalcSize(new GUIContent(" Mastery: " + GameControl.control.mastery));
        GUI.Label(new Rect(new Vector2(Screen.width - (size.x + size.y + Screen.width / 30), Screen.height / 40), size), "Mastery: " + GameControl.control.mastery);

        // The star icon is drawn as a square whose side equals the mastery text height, placed
        // just right of the label.
        GUI.Label(new Rect(new Vector2(Screen.width - (Screen.width / 30 + size.y), Screen.height / 40), new Vector2(size.y, size.y)), star);

        if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
        {
            // The -8 here and the +8 below are paired, so the button font size is the same after
            // the header as before it.
            if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.userName.Length > 12)
            {
                GUI.skin.button.fontSize = GUI.skin.button.fontSize - 8;
            }

            string playerTag = string.Empty;
            // A non-empty ptag is shown in brackets before the user name. Example: ptag "AB" with
            // user name "Kim" displays "[AB] Kim".
            if (GameControl.control.ptag != string.Empty)
            {
                playerTag = playerTag + "[" + GameControl.control.ptag + "] ";
            }
            size = GUI.skin.label.CalcSize(new GUIContent(playerTag + GooglePlayGames.PlayGamesPlatform.Instance.localUser.userName));
            GUI.Label(new Rect(new Vector2(Screen.width / 30, Screen.height / 40), size), playerTag + GooglePlayGames.PlayGamesPlatform.Instance.localUser.userName);
            if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.userName.Length > 12)
            {
                GUI.skin.button.fontSize = GUI.skin.button.fontSize + 8;
            }
        }
        else
        {
            // When not signed in, the header shows a button instead of a name. Pressing it starts
            // Play Games authentication.
            size = GUI.skin.button.CalcSize(new GUIContent(""+"Not logged in"));
            if (GUI.Button(new Rect(new Vector2((Screen.width / 20), Screen.height / 40), size), ""+"Not logged in"))
            {
                // authenticate user:
                GooglePlayGames.PlayGamesPlatform.Instance.Authenticate((bool success) => 
                {
                    if (success)
                    {
                        GameControl.control.Load();
                        bool newPlayer = true;
                        GameControl.control.lastUser = GooglePlayGames.PlayGamesPlatform.Instance.localUser.id;
                        GooglePlayGames.PlayGamesPlatform.Instance.LoadScores(
                        "LEADERBOARD_WORDS_FOUND_ID", (scr) =>
                        {
                            foreach (IScore d in scr)
                            {
                                if (d.userID == GooglePlayGames.PlayGamesPlatform.Instance.localUser.id)
                                {
                                    newPlayer = false;
                                }
                            }
                            if (newPlayer)
                            {
                                Social.ReportScore(scr.Length + 1, "LEADERBOARD_WORDS_FOUND_ID", (bool success1) =>
                                {
                                    return;
                                });
                            }
                        });
                    }
                });
            }
        }

        // The title texture is 1.2 times the screen width and centred, so it overhangs each side
        // by 10% of the width. It spans 38% of the height, starting 4% down.
        GUI.Label(new Rect(new Vector2(Screen.width / 2 - 0.6f * Screen.width, 0.04f * Screen.height), new Vector2(1.2f * Screen.width, 0.38f * Screen.height)), title);

        // Button font is back at its base size after the header.
        GUI.skin.button.fontSize = GUI.skin.button.fontSize + 4;

        // Popup mode. One sample string sets the width shared by all popups, and the menu branch
        // below is skipped while a popup is open.
        if (inRect)
        {
            size = GUI.skin.button.CalcSize(new GUIContent(""+" Correct Word: QQQQQQQQ "));
            // The rect's y uses windowy from the previous frame. Since windowy is set to the same
            // value every frame, the window settles centred vertically from the second frame on.
            Rect r = new Rect(Screen.width / 2 - (size.x) / 2, 10.0f * Screen.height / 20.0f - windowy / 2, size.x, size.y * 10.0f);
            if (whichRect == 0)
            {

            }else if (whichRect == 1)
            {
                // Windows 1 to 3 are five rows tall. The window id passed to GUI.Window matches
                // whichRect, and the callback draws the contents.
                r = new Rect(Screen.width / 2 - (size.x) / 2, 10.0f * Screen.height / 20.0f - windowy / 2, size.x, size.y * 5f);
                windowy = size.y * 5.0f;
                windowx = size.x;
                r = GUI.Window(1, r, RedScreen, string.Empty);
            }else if (whichRect == 2)
            {
                r = new Rect(Screen.width / 2 - (size.x) / 2, 10.0f * Screen.height / 20.0f - windowy / 2, size.x, size.y * 5f);
                windowy = size.y * 5.0f;
                windowx = size.x;

                r = GUI.Window(2, r, BlueScreen, string.Empty);
            }else if (whichRect == 3)
            {
                r = new Rect(Screen.width / 2 - (size.x) / 2, 10.0f * Screen.height / 20.0f - windowy / 2, size.x, size.y * 5f);
                windowy = size.y * 5.0f;
                windowx = size.x;

                r = GUI.Window(3, r, GreenScreen, string.Empty);
            }else if (whichRect == 4)
            {
                // The about window is 1.2 times wider and ten rows tall, to fit its paragraph and
                // three link buttons.
                r = new Rect(Screen.width / 2 - (1.2f * size.x) / 2, 10.0f * Screen.height / 20.0f - windowy / 2, size.x * 1.2f, size.y * 10f);
                windowy = size.y * 10.0f;
                windowx = size.x * 1.2f;
                r = GUI.Window(4, r, AboutScreen, string.Empty);
            }
            // Only the normal background is put back here. Hover and active are restored at the
            // end of OnGUI.
            GUI.skin.button.normal.background = buttonNorm;
        }
        GUI.skin.label.fontSize = GUI.skin.label.fontSize + 4;

        if (!inRect)
        {
            // The main menu draws buttons at base size + 18 + 8 = base + 26. The -8 after it
            // leaves +18 for the submenus, which the -18 at the end removes.
            GUI.skin.button.fontSize = GUI.skin.button.fontSize + 18;

            GUI.skin.button.fontSize = GUI.skin.button.fontSize + 8;
            // Every main-menu button uses the width of this padded sample, so all have the same
            // width. They are two rows tall and spaced 2/20 of the screen height apart.
            size = GUI.skin.button.CalcSize(new GUIContent(""+"    vs Random    "));
            if (!settings && !friend && !play && !ai && !stats && !howTo)
            {
                // Because these four use else-if, at most one of their clicks is acted on per GUI
                // event. How to Play sits outside the chain.
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, Screen.height * 5.5f / 20.0f), new Vector2(size.x, size.y * 2)), ""+"Play"))
                {
                    play = true;
                }else if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, Screen.height * 7.5f / 20.0f), new Vector2(size.x, size.y * 2)), ""+"Statistics"))
                {
                    stats = true;
                }else if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, Screen.height * 9.5f / 20.0f), new Vector2(size.x, size.y * 2)), ""+"Practice"))
                {
                    ai = true;
                }
                else if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, Screen.height * 11.5f / 20.0f), new Vector2(size.x, size.y * 2)), ""+"Options"))
                {
                    settings = true;
                }

                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, Screen.height * 13.5f / 20.0f), new Vector2(size.x, size.y * 2)), ""+"How to Play"))
                {
                    howTo = true;
                }

                GUI.skin.button.fontSize = GUI.skin.button.fontSize - 8;
                size = GUI.skin.button.CalcSize(new GUIContent(""+"WordE for the World!"));
                // This button is drawn 8 points smaller (the -8 above, undone by the +8 after it)
                // and opens popup 4.
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 16 * Screen.height / 20), new Vector2(size.x, size.y * 2)), ""+"WordE for the World!"))
                {
                    inRect = true;
                    whichRect = 4;
                }
                GUI.skin.button.fontSize = GUI.skin.button.fontSize + 8;
                
            }

            GUI.skin.button.fontSize = GUI.skin.button.fontSize - 8;
            //PLAY MENU
            if (play && !guessing && !quick)
            {
                size = GUI.skin.button.CalcSize(new GUIContent(""+"    Play against Random    "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 10 * Screen.height / 20), new Vector2(size.x, size.y * 2)), ""+"Play against Gma B (Bot)"))
                {
                    guessing = true;
                }
                // The online options need both a signed-in user and some network reachability.
                // Otherwise a smaller notice is drawn in their place.
                if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated() && Application.internetReachability != NetworkReachability.NotReachable)
                {
                    if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 8 * Screen.height / 20), new Vector2(size.x, size.y * 2)), ""+"Create a match"))
                    {
                        quick = true;
                    }
                    if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 6 * Screen.height / 20), new Vector2(size.x, size.y * 2)), ""+"Current Matches"))
                    {
                        // Opens the Play Games match inbox. OnMatchSelected receives the chosen
                        // match.
                        GooglePlayGames.PlayGamesPlatform.Instance.TurnBased.AcceptFromInbox(OnMatchSelected);
                    }
                }
                else
                {
                    GUI.skin.label.fontSize = GUI.skin.label.fontSize - 8;
                    size = GUI.skin.label.CalcSize(new GUIContent(""+"Multiplayer Unavailable - No Access"));
                    GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 5 * Screen.height / 20), size), ""+"Multiplayer Unavailable - No Access");
                    GUI.skin.label.fontSize = GUI.skin.label.fontSize + 8;
                }
                size = GUI.skin.button.CalcSize(new GUIContent(""+"  Back  "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 16 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Back"))
                {
                    play = false;
                }
            }

            if (guessing)
            {
                size = GUI.skin.button.CalcSize(new GUIContent(""+" Guessing - 4 Letters "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 6 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"AI - 4 Letters"))
                {
                    // Bot games use gameType 3, 4 and 5 for 4, 5 and 6 letters, the same values
                    // the online length choices set. Practice uses 0 to 2.
                    GameControl.control.gameType = 3;
                    SceneManager.LoadScene("AIMultiplayerScene");
                }
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 8 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"AI - 5 Letters"))
                {
                    GameControl.control.gameType = 4;
                    SceneManager.LoadScene("AIMultiplayerScene");
                }
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 10 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"AI - 6 Letters"))
                {
                    GameControl.control.gameType = 5;
                    SceneManager.LoadScene("AIMultiplayerScene");
                }
                size = GUI.skin.button.CalcSize(new GUIContent(""+"  Back  "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 16 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Back"))
                {
                    guessing = false;
                }
            }

            // Picking a length stores gameType and sets letters, which swaps this screen for the
            // opponent choice.
            if (quick && !letters)
            {
                size = GUI.skin.button.CalcSize(new GUIContent(""+" 4 Letter words  "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 6 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"Play - 4 Letters"))
                {
                    GameControl.control.gameType = 3;
                    letters = true;
                }
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 8 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"Play - 5 Letters"))
                {
                    GameControl.control.gameType = 4;
                    letters = true;
                }
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 10 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"Play - 6 Letters"))
                {
                    GameControl.control.gameType = 5;
                    letters = true;
                }
                size = GUI.skin.button.CalcSize(new GUIContent(""+"  Back  "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 16 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Back"))
                {
                    quick = false;
                }
            }

            if (letters && !friend)
            {
                size = GUI.skin.button.CalcSize(new GUIContent(""+" Random Opponent  "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 6 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"Find a Friend"))
                {
                    friend = true;
                }
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 8 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"Random Opponent"))
                {
                    // Any match kept from an earlier inbox selection is cleared before the
                    // random-opponent scene loads.
                    GameControl.control.match = null;
                    SceneManager.LoadScene("QuickScene");
                }
                size = GUI.skin.button.CalcSize(new GUIContent(""+"  Back  "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 16 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Back"))
                {
                    letters = false;
                }
            }

            GUI.skin.button.fontSize = GUI.skin.button.fontSize - 6;

            // No button is drawn here. As soon as friend is true, the next OnGUI pass stores the
            // id "suggest" and loads the match scene.
            if (friend)
            {
                GameControl.control.id = "suggest";
                SceneManager.LoadScene("QuickScene");
            }

            GUI.skin.button.fontSize = GUI.skin.button.fontSize + 6;

            //AI
            size = GUI.skin.button.CalcSize(new GUIContent(""+" Guess - 4 Letters "));
            if (ai)
            {
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 6 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"Guess - 4 Letters"))
                {
                    // Practice modes use gameType 0, 1 and 2 for 4, 5 and 6 letters.
                    GameControl.control.gameType = 0;
                    SceneManager.LoadScene("PracticeScene");
                }
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 8 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"Guess - 5 Letters"))
                {
                    GameControl.control.gameType = 1;
                    SceneManager.LoadScene("PracticeScene");
                }
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 10 * Screen.height / 20), new Vector2(size.x, size.y * 2.0f)), ""+"Guess - 6 Letters"))
                {
                    GameControl.control.gameType = 2;
                    SceneManager.LoadScene("PracticeScene");
                }
                size = GUI.skin.button.CalcSize(new GUIContent(""+"  Back  "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 16 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Back"))
                {
                    ai = false;
                }
            }

            //OPTIONS
            if (settings)
            {
                size = GUI.skin.label.CalcSize(new GUIContent(""+" Version : 0.0.0 "));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 5 * Screen.height / 20), size), ""+"Version: 0.9.7");
                size = GUI.skin.label.CalcSize(new GUIContent(""+"By Sam Example & Example Studio, LLC"));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2,  6 * Screen.height / 20), size), ""+"By Sam Example & Example Studio, LLC");
                GUI.skin.button.fontSize = GUI.skin.button.fontSize - 8;
                size = GUI.skin.button.CalcSize(new GUIContent(""+"Send Feedback"));
                // Opens the feedback form in the external browser. The button is drawn 8 points
                // smaller and then restored.
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 7 * Screen.height / 20), new Vector2(size.x, size.y * 1.2f)), ""+"Send Feedback"))
                {
                    Application.OpenURL("http://goo.gl/forms/FEEDBACK_FORM_ID");
                }
                GUI.skin.button.fontSize = GUI.skin.button.fontSize + 8;
                size = GUI.skin.button.CalcSize(new GUIContent(""+"  Version : 0.0.0  "));
                // Each option button shows the opposite of the current setting, flips that field
                // in GameControl, and saves at once so the choice persists.
                if (GameControl.control.sound)
                {
                    if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 8.5f * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Disable Sound"))
                    {
                        GameControl.control.sound = false;
                        GameControl.control.Save();
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 8.5f * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Enable Sound"))
                    {
                        GameControl.control.sound = true;
                        GameControl.control.Save();
                    }
                }

                size = GUI.skin.button.CalcSize(new GUIContent(""+" Use uppercase letters "));
                if (GameControl.control.lower)
                {
                    if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 10 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Use Uppercase Letters"))
                    {
                        GameControl.control.lower = false;
                        GameControl.control.Save();
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 10 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Use Lowercase Letters"))
                    {
                        GameControl.control.lower = true;
                        GameControl.control.Save();
                    }
                }

                size = GUI.skin.button.CalcSize(new GUIContent(""+"Disable Menu Animations"));
                if (GameControl.control.menuAnim)
                {
                    if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 11.5f * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Disable Menu Animations"))
                    {
                        GameControl.control.menuAnim = false;
                        GameControl.control.Save();
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 11.5f * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Enable Menu Animations"))
                    {
                        GameControl.control.menuAnim = true;
                        GameControl.control.Save();
                    }
                }

                // The three colour buttons sit at 1/5, 1/2 and 4/5 of the screen width and share
                // the width of the " Green " sample. Each opens popup 1, 2 or 3.
                size = GUI.skin.button.CalcSize(new GUIContent(""+" Green "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 5 - (size.x) / 2, 13.5f * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Red"))
                {
                    inRect = true;
                    whichRect = 1;
                }
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 13.5f * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Blue"))
                {
                    inRect = true;
                    whichRect = 2;
                }
                if (GUI.Button(new Rect(new Vector2(4 * Screen.width / 5 - (size.x) / 2, 13.5f * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Green"))
                {
                    inRect = true;
                    whichRect = 3;
                }

                size = GUI.skin.button.CalcSize(new GUIContent(""+"  Back  "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 16 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Back"))
                {
                    settings = false;
                }
            }

            // matchStat holds wins, losses and ties at indices 0, 1 and 2. Vocabulary is the count
            // of usedWords.
            if (stats)
            {
                size = GUI.skin.label.CalcSize(new GUIContent(""+"Wins: " + GameControl.control.matchStat[0]));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 5 * Screen.height / 20), size), ""+"Wins: " + GameControl.control.matchStat[0]);
                size = GUI.skin.label.CalcSize(new GUIContent(""+"Losses: " + GameControl.control.matchStat[1]));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 6 * Screen.height / 20), size), ""+"Losses: " + GameControl.control.matchStat[1]);
                size = GUI.skin.label.CalcSize(new GUIContent(""+"Ties: " + GameControl.control.matchStat[2]));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 7 * Screen.height / 20), size), ""+"Ties: " + GameControl.control.matchStat[2]);

                size = GUI.skin.label.CalcSize(new GUIContent(""+"Mastery: " + GameControl.control.mastery));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 8 * Screen.height / 20), size), ""+"Mastery: " + GameControl.control.mastery);

                size = GUI.skin.label.CalcSize(new GUIContent(""+"Vocabulary: " + GameControl.control.usedWords.Count));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 9 * Screen.height / 20), size), ""+"Vocabulary: " + GameControl.control.usedWords.Count);

                size = GUI.skin.button.CalcSize(new GUIContent(""+" Leaderboards "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 11 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Leaderboards"))
                {
                    // Pushes the current vocabulary and mastery before opening the Play Games
                    // leaderboard UI, so the list includes the latest values.
                    Social.ReportScore(GameControl.control.usedWords.Count, "LEADERBOARD_KNOWLEDGE_ID", (bool success) =>
                    {
                        return;
                    });
                    Social.ReportScore(GameControl.control.mastery, "LEADERBOARD_MASTERY_ID", (bool success) =>
                    {
                        return;
                    });
                    Social.ShowLeaderboardUI();
                }

                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 13 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Achievements"))
                {
                    Social.ShowAchievementsUI();
                }

                size = GUI.skin.button.CalcSize(new GUIContent(""+"  Back  "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 16 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Back"))
                {
                    stats = false;
                }
            }

            if (howTo){

                // Viewing the how-to screen clears firstLoad in GameControl. This change is saved
                // by a later Save.
                if (GameControl.control.firstLoad)
                {
                    GameControl.control.firstLoad = false;
                }

                GUI.skin.label.fontSize = GUI.skin.label.fontSize - 4;
                size = GUI.skin.label.CalcSize(new GUIContent(""+"WordE is a two-player word game."));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 5 * Screen.height / 20), size), ""+"WordE is a two-player word game.");
                size = GUI.skin.label.CalcSize(new GUIContent(""+"Both players choose a word, "));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 6 * Screen.height / 20), size), ""+"Both players choose a word, ");
                size = GUI.skin.label.CalcSize(new GUIContent(""+"and the objective is to find"));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 7 * Screen.height / 20), size), ""+"and the objective is to find");
                size = GUI.skin.label.CalcSize(new GUIContent(""+"the other person's word. You "));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 8 * Screen.height / 20), size), ""+"the other person's word. You ");
                size = GUI.skin.label.CalcSize(new GUIContent(""+"can guess any word, and then"));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 9 * Screen.height / 20), size), ""+"can guess any word, and then");
                size = GUI.skin.label.CalcSize(new GUIContent(""+"you'll be told how many letters"));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 10 * Screen.height / 20), size), ""+"you'll be told how many letters");
                size = GUI.skin.label.CalcSize(new GUIContent(""+"that word has in common with"));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 11 * Screen.height / 20), size), ""+"that word has in common with");
                size = GUI.skin.label.CalcSize(new GUIContent(""+"your opponent's word. Use this"));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 12 * Screen.height / 20), size), ""+"your opponent's word. Use this");
                size = GUI.skin.label.CalcSize(new GUIContent(""+"knowledge to determine the word!"));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 13 * Screen.height / 20), size), ""+"knowledge to determine the word!");
                size = GUI.skin.label.CalcSize(new GUIContent(""+"WordE: Play. Care. Win!"));
                GUI.Label(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 14.5f * Screen.height / 20), size), ""+"WordE: Play. Care. Win!");

                GUI.skin.label.fontSize = GUI.skin.label.fontSize + 4;

                size = GUI.skin.button.CalcSize(new GUIContent(""+"  Back  "));
                if (GUI.Button(new Rect(new Vector2(Screen.width / 2 - (size.x) / 2, 16 * Screen.height / 20), new Vector2(size.x, size.y * 1.5f)), ""+"Back"))
                {
                    howTo = false;
                }
            }
            
            // Undoes the remaining +18, leaving the button font at its base size for the next
            // frame.
            GUI.skin.button.fontSize  = GUI.skin.button.fontSize - 18;
        }
        // Puts back the saved backgrounds and sets the button text states to white, undoing the
        // changes made at the top of OnGUI.
        GUI.skin.button.normal.background = buttonNorm;
        GUI.skin.button.active.background = buttonActive;
        GUI.skin.button.hover.background = buttonHover;
        GUI.skin.button.focused.textColor = Color.white;
        GUI.skin.button.active.textColor = Color.white;
        GUI.skin.button.onActive.textColor = Color.white;
        GUI.skin.button.hover.textColor = Color.white;
        GUI.skin.button.onHover.textColor = Color.white;
        GUI.skin.button.onFocused.textColor = Color.white;
        GUI.skin.button.onNormal.textColor = Color.white;
    }

    /// <summary>
    /// Callback for the inbox. On success, the chosen match is stored in GameControl and the match
    /// scene loads. On failure, it only logs and the menu stays as it was.
    /// </summary>
    private void OnMatchSelected(bool success, TurnBasedMatch match)
    {
        if (success)
        {
            GameControl.control.match = match;
            SceneManager.LoadScene("QuickScene");
        }
        else
        {
            Debug.Log("ERROR: FAILED MATCH SELECTION");
        }
    }

    /// <summary>
    /// Window function for popup 1, called by GUI.Window. Coordinates are relative to the window,
    /// using the windowx and windowy set by OnGUI. Unlocking records "Red" in unlocks[0], sets the
    /// background colour, raises the first child SpriteRenderer to sorting order 1 and tints it,
    /// saves, closes the popup and opens the external page. Back closes the popup without
    /// unlocking.
    /// </summary>
    private void RedScreen(int windowID)
    {
            size = GUI.skin.label.CalcSize(new GUIContent(""+"Visit our website:"));
            GUI.Label(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 3 * windowy / 20), size), ""+"Visit our website:");
            size = GUI.skin.button.CalcSize(new GUIContent(""+" Unlock Red "));
            if (GUI.Button(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 8.0f * windowy / 20), size), ""+"Unlock Red"))
            {
                GameControl.control.unlocks[0] = "Red";
                GameControl.control.background = Color.red;
                GetComponentInChildren<SpriteRenderer>().sortingOrder = 1;
                GetComponentInChildren<SpriteRenderer>().color = GameControl.control.background;

                GameControl.control.Save();
                inRect = false;
                Application.OpenURL("http://www.studio.example");
            }
            size = GUI.skin.button.CalcSize(new GUIContent(""+" Back "));
            if (GUI.Button(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 0.7f * windowy), size), ""+"Back"))
            {
                inRect = false;
            }
    }

    /// <summary>
    /// Same layout and flow as RedScreen. It records the unlock in unlocks[1] and opens a different
    /// external page.
    /// </summary>
    private void BlueScreen(int windowID)
    {
        size = GUI.skin.label.CalcSize(new GUIContent(""+"Check out our FB:"));
        GUI.Label(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 3 * windowy / 20), size), ""+"Check out our FB:");
        size = GUI.skin.button.CalcSize(new GUIContent(""+" Unlock Blue "));
        if (GUI.Button(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 8.0f * windowy / 20), size), ""+"Unlock Blue"))
        {
            GameControl.control.unlocks[1] = "Blue";
            // Colour components are written on a 0 to 255 scale and divided by 255.0f, because
            // Unity's Color takes floats from 0 to 1.
            GameControl.control.background = new Color(211/255.0f, 211/255.0f, 211/255.0f, 1f);
            GetComponentInChildren<SpriteRenderer>().sortingOrder = 1;
            GetComponentInChildren<SpriteRenderer>().color = GameControl.control.background;
            GameControl.control.Save();
            inRect = false;
            Application.OpenURL("http://www.facebook.com/examplestudio");
        }
        size = GUI.skin.button.CalcSize(new GUIContent(""+" Back "));
        if (GUI.Button(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 0.7f * windowy), size), ""+"Back"))
        {
            inRect = false;
        }
    }

    /// <summary>
    /// Same flow as the other unlock windows. It records the unlock in unlocks[2] and uses a colour
    /// built from 0 to 255 components scaled to 0 to 1.
    /// </summary>
    private void GreenScreen(int windowID)
    {
        size = GUI.skin.label.CalcSize(new GUIContent(""+"Follow our Twitter:"));
        GUI.Label(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 3 * windowy / 20), size), ""+"Follow our Twitter:");
        size = GUI.skin.button.CalcSize(new GUIContent(""+" Unlock Green "));
        if (GUI.Button(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 8.0f * windowy / 20), size), ""+"Unlock Green"))
        {
            GameControl.control.unlocks[2] = "Green";
            GameControl.control.background = new Color(201/255.0f, 237/255.0f, 23/255.0f, 1f);
            GetComponentInChildren<SpriteRenderer>().sortingOrder = 1;
            GetComponentInChildren<SpriteRenderer>().color = GameControl.control.background;

            GameControl.control.Save();
            inRect = false;
            Application.OpenURL("http://www.twitter.com/examplestudio");
        }
        size = GUI.skin.button.CalcSize(new GUIContent(""+" Back "));
        if (GUI.Button(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 0.7f * windowy), size), ""+"Back"))
        {
            inRect = false;
        }
    }

    /// <summary>
    /// Window function for popup 4. It draws the about text 4 points smaller, then three text-only
    /// link buttons at 1/5, 1/2 and 4/5 of the window width, sharing one measured width. Each link
    /// saves before opening its page. The backgrounds are saved into the same fields OnGUI restores
    /// from and put back before the Back button is drawn, so Back keeps its background.
    /// </summary>
    private void AboutScreen(int windowID)
    {
        GUI.skin.label.fontSize = GUI.skin.label.fontSize - 4;
        size = GUI.skin.label.CalcSize(new GUIContent(""+" WordE works to promote education"));
        GUI.Label(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 2 * windowy / 20), size), ""+"WordE works to promote education");
        size = GUI.skin.label.CalcSize(new GUIContent(""+"through charity and games! Example"));
        GUI.Label(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 4 * windowy / 20), size), ""+"through charity and games! Example");
        size = GUI.skin.label.CalcSize(new GUIContent(""+"Studio, LLC uses ad revenue to help"));
        GUI.Label(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 6 * windowy / 20), size), ""+"Studio, LLC uses ad revenue to help");
        size = GUI.skin.label.CalcSize(new GUIContent(""+"learning spread through the world!"));
        GUI.Label(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 8 * windowy / 20), size), ""+"learning spread through the world!");

        buttonNorm = GUI.skin.button.normal.background;
        buttonHover = GUI.skin.button.hover.background;
        buttonActive = GUI.skin.button.active.background;
        GUI.skin.button.normal.background = null;
        GUI.skin.button.hover.background = null;
        GUI.skin.button.active.background = null;
        size = GUI.skin.button.CalcSize(new GUIContent(""+"Facebook "));

        if (GUI.Button(new Rect(new Vector2(windowx / 5 - (size.x) / 2, 12 * windowy / 20), size), ""+"Website"))
        {
            GameControl.control.Save();
            Application.OpenURL("http://www.studio.example");
        }
        if (GUI.Button(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 12 * windowy / 20), size), ""+"Facebook"))
        {
            GameControl.control.Save();
            Application.OpenURL("http://www.facebook.com/examplestudio");
        }

        if (GUI.Button(new Rect(new Vector2(4 * windowx / 5 - (size.x) / 2, 12 * windowy / 20), size), ""+"Twitter"))
        {
            GameControl.control.Save();
            Application.OpenURL("http://www.twitter.com/examplestudio");
        }

        GUI.skin.button.normal.background = buttonNorm;
        GUI.skin.button.active.background = buttonActive;
        GUI.skin.button.hover.background = buttonHover;
        size = GUI.skin.button.CalcSize(new GUIContent(""+" Back "));
        GUI.skin.label.fontSize = GUI.skin.label.fontSize + 4;
        if (GUI.Button(new Rect(new Vector2(windowx / 2 - (size.x) / 2, 16.0f * windowy / 20), size), ""+"Back"))
        {
            inRect = false;
        }
    }

    // Update is called once per frame
    void Update () {
        // Random.Range with int bounds excludes the maximum, so seed is 0 to 99. On the main menu,
        // seed > 93 matches 94 to 99, a spawn on about 6% of frames. In the other menus, seed > 97
        // gives about 2%.
        int seed = Random.Range(0, 100);
        if (GameControl.control.menuAnim)
        {
            if (!play && !stats && !ai && !settings && !howTo)
            {
                if (seed > 93)
                {
                    // Spawns at x from -13 to -9 and y from -4 to 6 in world units, z = 0.
                    Instantiate(alphs, new Vector3(Random.Range(-13f, -9f), Random.Range(-4f, 6), 0), new Quaternion());
                }

            }
            else if (howTo)
            {
                if (seed > 99)
                {
                    Instantiate(alphs, new Vector3(Random.Range(-13f, -9f), Random.Range(-4f, 6), 0), new Quaternion());
                }
            }
            else
            {
                if (seed > 97)
                {
                    Instantiate(alphs, new Vector3(Random.Range(-13f, -9f), Random.Range(-4f, 6), 0), new Quaternion());
                }
            }
        }

        // Real time is used, so the debounce is not affected by Time.timeScale.
        time = Time.realtimeSinceStartup - timeNaught;
        if (Application.platform == RuntimePlatform.Android)
        {
            // GetKey is true on every frame the key is held. The 0.3-second gap means a held key
            // closes one level per 0.3 seconds rather than one per frame.
            if (Input.GetKey(KeyCode.Escape))
            {
                if (time > 0.3f)
                {
                    timeNaught = Time.realtimeSinceStartup;
                    // Exactly one flag is cleared per handled press, in this priority order, so
                    // nested menus close one level at a time.
                    if (settings)
                    {
                        settings = false;
                    }
                    else if (ai)
                    {
                        ai = false;
                    }
                    else if (friend)
                    {
                        friend = false;
                    }
                    else if (inRect)
                    {
                        inRect = false;
                    }
                    else if (letters)
                    {
                        letters = false;
                    }
                    else if (guessing)
                    {
                        guessing = false;
                    }
                    else if (quick)
                    {
                        quick = false;
                    }
                    else if (play)
                    {
                        play = false;
                    }
                    else if (stats)
                    {
                        stats = false;
                    }
                    else if (howTo)
                    {
                        howTo = false;
                    }
                    else
                    {
                        // Only when no menu, submenu or popup is open does the back key save and
                        // quit the application.
                        GameControl.control.Save();
                        Application.Quit();
                    }
                    // Saves after every handled press, which also persists settings changed
                    // elsewhere in the menu.
                    GameControl.control.Save();
                }
            }
        }
    }
}
