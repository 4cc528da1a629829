// Stand-in for Google Play Games' turn-based multiplayer client: not the plug-in's code and no server. Its inbox
// of match invitations starts empty; nothing here fills it.
using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch
    {
    }

    public class TurnBasedClient
    {
        public readonly List<TurnBasedMatch> inbox = new List<TurnBasedMatch>();

        public void AcceptFromInbox(Action<bool, TurnBasedMatch> callback)
        {
            if (inbox.Count == 0)
            {
                callback(false, null);
                return;
            }
            TurnBasedMatch match = inbox[0];
            inbox.RemoveAt(0);
            callback(true, match);
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    // The scripts import this namespace and call nothing from it.
    public interface ISavedGameMetadata
    {
    }
}
