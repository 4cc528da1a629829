// Stand-in for Google Play Games' PlayGamesPlatform (sign-in, leaderboards, achievements): not the plug-in's code and
// no server. It signs in this machine's user and keeps leaderboards and achievements in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static PlayGamesPlatform Instance = new PlayGamesPlatform();

        public ILocalUser localUser = new User(string.Empty);
        public readonly TurnBasedClient TurnBased = new TurnBasedClient();
        readonly Dictionary<string, List<Score>> boards = new Dictionary<string, List<Score>>();
        readonly Achievement[] achievements = new string[] {
            "ACHIEVEMENT_SHARPENING_YOUR_PENCIL_ID", "ACHIEVEMENT_5_OF_THESE_A_DAY_ID",
            "ACHIEVEMENT_NOW_WERE_GETTING_SOMEWHERE_ID", "ACHIEVEMENT_NO_WORDS_LEFT_UNKNOWN_ID",
            "ACHIEVEMENT_LABELLED_MASTER_ID", "ACHIEVEMENT_THIS_IS_GETTING_RIDICULOUS_ID", "ACHIEVEMENT_GRANDMASTER_ID",
            "ACHIEVEMENT_SUPREME_MYSTIC_LEADER_ID", "ACHIEVEMENT_MONITOR_SUPREMACY_ID", "ACHIEVEMENT_IT_IS_DONE_ID"
        }.Select(id => new Achievement { id = id }).ToArray();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public void Authenticate(Action<bool> callback)
        {
            // Signs in at once under the machine's user account name and always reports success,
            // with no Google account or network step.
            localUser = new User(Environment.UserName);
            callback(true);
        }

        public bool IsAuthenticated()
        {
            return localUser.id != string.Empty;
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!IsAuthenticated())
            {
                callback(false);
                return;
            }
            if (!boards.ContainsKey(board))
            {
                boards[board] = new List<Score>();
            }
            // Each report replaces this user's earlier score, even a higher one, whereas Google
            // Play leaderboards keep a player's best score.
            boards[board].RemoveAll(s => s.userID == localUser.id);
            boards[board].Add(new Score { userID = localUser.id, value = score });
            callback(true);
        }

        public void LoadScores(string board, Action<IScore[]> callback)
        {
            callback(boards.ContainsKey(board) ? boards[board].ToArray() : new IScore[0]);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Achievement achievement = achievements.FirstOrDefault(a => a.id == achievementID);
            if (achievement != null && progress >= 100.0)
            {
                achievement.completed = true;
            }
            callback(achievement != null);
        }

        public void LoadAchievements(Action<IAchievement[]> callback)
        {
            callback(achievements.ToArray());
        }

        /// <summary>
        /// Prints the boards to the console instead of opening Google Play's leaderboard screen.
        /// </summary>
        public void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, List<Score>> board in boards)
            {
                Console.WriteLine("Leaderboard " + board.Key + ": " + string.Join(", ", board.Value.Select(s => s.userID + " " + s.value)));
            }
        }

        public void ShowAchievementsUI()
        {
            foreach (Achievement a in achievements)
            {
                Console.WriteLine("Achievement " + a.id + ": " + (a.completed ? "completed" : "locked"));
            }
        }

        class User : ILocalUser
        {
            public string id { get; }
            public string userName { get; }

            public User(string name)
            {
                id = name;
                userName = name;
            }
        }

        class Score : IScore
        {
            public string userID { get; set; }
            public long value { get; set; }
        }

        class Achievement : IAchievement
        {
            public string id { get; set; }
            public bool completed { get; set; }
        }
    }
}
