// Stand-in for the Google Play Games plug-in: no sign-in service runs here. Authenticate signs in and answers
// true; reports are kept and printed while signed in; the UIs print what was kept.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled;
        static PlayGamesPlatform instance;
        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();

        /// <summary>Makes the one instance Social.Active.</summary>
        public static PlayGamesPlatform Activate()
        {
            if (instance == null) instance = new PlayGamesPlatform();
            UnityEngine.Social.Active = instance;
            return instance;
        }

        public ILocalUser localUser { get { return user; } }

        public void SignOut()
        {
            user.signedIn = false;
            Console.WriteLine("play games: signed out");
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.signedIn)
            {
                achievements[achievementID] = progress;
                Console.WriteLine("play games: achievement " + achievementID + " " + progress);
            }
            callback(user.signedIn);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.signedIn)
            {
                scores[board] = score;
                Console.WriteLine("play games: score " + score + " on " + board);
            }
            callback(user.signedIn);
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("play games: achievements " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value)));
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("play games: leaderboard " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        internal bool signedIn;

        /// <summary>
        /// Unlike the real plug-in, which asks the Play Games service and can answer false, sign-in
        /// here cannot fail.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            Console.WriteLine("play games: signed in");
            callback(true);
        }

        public class PlayerStats { }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}
