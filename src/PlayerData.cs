/*
 * Marked System.Serializable so one instance can be saved and loaded as a snapshot of settings,
 * coins, word history, stats and unlocks.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class PlayerData
{
    public bool sound;
    public int mastery;
    public int starCoins;
    public bool lower;
    public bool menuAnim;
    public string[] recents;
    public List<string> usedWords;
    public List<string> gameStorming;
    public int[] matchStat;
    public string lastUser;
    public string ptag;
    public float[] backgroundColor;
    public string[] unlocks;
}
