// Stand-in for the Google Play Games plug-in: no service is reached. Sign-in answers at once; each
// report is printed and kept, and the achievements and leaderboard screens print what was kept.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; private set; }

        /// <summary>Progress reported to each achievement, and the best score posted to each leaderboard.</summary>
        public readonly SortedDictionary<string, double> achievements = new SortedDictionary<string, double>();
        public readonly SortedDictionary<string, long> leaderboards = new SortedDictionary<string, long>();
        public readonly EventsClient Events = new EventsClient();

        /// <summary>Makes the platform the one behind Social; the same instance for the life of the process.</summary>
        public static PlayGamesPlatform Activate()
        {
            Instance = Instance ?? new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback)
        {
            Console.WriteLine("Play Games: signed in");
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements[achievementID] = Math.Max(progress, achievements.GetValueOrDefault(achievementID));
            Console.WriteLine("Play Games: achievement " + achievementID + " " + progress + "%");
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            leaderboards[board] = Math.Max(score, leaderboards.GetValueOrDefault(board));
            Console.WriteLine("Play Games: score " + score + " to " + board);
            callback(true);
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("Play Games: achievements (" + achievements.Count + ")");
            foreach (var a in achievements) Console.WriteLine("  " + a.Key + " " + a.Value + "%");
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("Play Games: leaderboards (" + leaderboards.Count + ")");
            foreach (var l in leaderboards) Console.WriteLine("  " + l.Key + " " + l.Value);
        }
    }

    public class EventsClient
    {
        public readonly SortedDictionary<string, ulong> counts = new SortedDictionary<string, ulong>();

        public void IncrementEvent(string eventId, uint stepsToIncrement)
        {
            counts[eventId] = counts.GetValueOrDefault(eventId) + stepsToIncrement;
            Console.WriteLine("Play Games: event " + eventId + " +" + stepsToIncrement);
        }
    }
}
