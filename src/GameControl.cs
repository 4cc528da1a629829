/*
 * Holds word lists, a tab-separated dictionary, settings and player progress in one object kept
 * across scenes. The first instance to wake claims the static control slot, activates Google Play
 * Games, loads the lists from text assets, then calls Load so that saved values replace the field
 * defaults; any later instance destroys itself. Save and Load copy the same fields through JSON in
 * playerInfo.dat, so a field added to one needs adding to the other too.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;

public class GameControl : MonoBehaviour
{
    public static GameControl control;

    public string[] four, five, six, fourAI, fiveAI, sixAI;
    public Dictionary<string, string> dict;
    public GUISkin skin;
    public bool sound = true;
    public bool menuAnim = true;
    public bool lower = false;
    public bool firstLoad = true;
    public int gameType = -1;
    public int mastery = 0;
    public List<string> usedWords = new List<string>();
    public int[] matchStat = new int[] { 0, 0, 0 };
    public string lastUser = string.Empty;
    public string ptag = string.Empty;
    public string[] unlocks = new string[] { string.Empty, string.Empty, string.Empty };
    public Color background = Color.white;
    public string id;
    public TurnBasedMatch match;

    void Awake()
    {
        if (control == null)
        {
            DontDestroyOnLoad(gameObject);
            control = this;
            PlayGamesPlatform.Activate();
            four = Words("four");
            five = Words("five");
            six = Words("six");
            fourAI = Words("fourAI");
            fiveAI = Words("fiveAI");
            sixAI = Words("sixAI");
            dict = new Dictionary<string, string>();
            foreach (string line in Words("dict"))
            {
                string[] entry = line.Split('\t');
                // Each line must contain a tab. Text after a second tab is dropped, and a repeated
                // key keeps its last line's value.
                dict[entry[0]] = entry[1];
            }
            Load();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    string[] Words(string list)
    {
        // Splitting only on newline with RemoveEmptyEntries means a blank line or a trailing
        // newline adds no entry. A missing asset makes Resources.Load return null, so reading
        // .text throws.
        return Resources.Load<TextAsset>(list).text.Split(new char[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
    }

    public void Save()
    {
        PlayerData data = new PlayerData();
        data.sound = sound;
        data.mastery = mastery;
        data.lower = lower;
        data.menuAnim = menuAnim;
        data.usedWords = usedWords;
        data.matchStat = matchStat;
        data.lastUser = lastUser;
        data.ptag = ptag;
        // The colour is stored as four floats in r, g, b, a order, which Load reads back by index.
        data.backgroundColor = new float[] { background.r, background.g, background.b, background.a };
        data.unlocks = unlocks;
        File.WriteAllText(Application.persistentDataPath + "/playerInfo.dat", JsonUtility.ToJson(data));
    }

    public void Load()
    {
        // With no save file, every field keeps its initializer value, which is the first-run
        // state.
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            PlayerData data = JsonUtility.FromJson<PlayerData>(File.ReadAllText(Application.persistentDataPath + "/playerInfo.dat"));
            sound = data.sound;
            mastery = data.mastery;
            lower = data.lower;
            menuAnim = data.menuAnim;
            usedWords = data.usedWords;
            matchStat = data.matchStat;
            lastUser = data.lastUser;
            ptag = data.ptag;
            background = new Color(data.backgroundColor[0], data.backgroundColor[1], data.backgroundColor[2], data.backgroundColor[3]);
            unlocks = data.unlocks;
        }
    }
}
