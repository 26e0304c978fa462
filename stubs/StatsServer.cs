// Stand-in for the game's stats server: it answers the game's requests in-process from its own
// state. Any other address, or any address while it is switched off, answers an empty text, as
// with no connection.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public static class StatsServer
    {
        const string Host = "https://game-stats.example/CS_17/live/";
        public static bool Online = true;
        static readonly HashSet<string> names = new HashSet<string>();
        static readonly Dictionary<string, string> online = new Dictionary<string, string>();
        static readonly Dictionary<string, float> timeSpent = new Dictionary<string, float>();
        static readonly Dictionary<string, List<KeyValuePair<string, float>>> boards = new Dictionary<string, List<KeyValuePair<string, float>>>();

        public static string OnlineFlag(string player) { string v; return online.TryGetValue(player, out v) ? v : ""; }
        public static float TimeSpent(string player) { float v; return timeSpent.TryGetValue(player, out v) ? v : 0; }

        public static void Reset()
        {
            Online = true;
            names.Clear(); online.Clear(); timeSpent.Clear(); boards.Clear();
        }

        static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        public static string Answer(string url, Dictionary<string, string> form)
        {
            if (!Online || !url.StartsWith(Host)) return "";
            string player;
            form.TryGetValue("player_name", out player);
            switch (url.Substring(Host.Length))
            {
                case "check_username.php":
                    return names.Add(player) ? "User Added!" : "User Exists!";
                case "playeronline.php":
                    online[player] = form["onlinecheck"];
                    return "OK";
                case "time_spent_open.php":
                    timeSpent[player] = TimeSpent(player) + Number(form["time"]);
                    return "OK";
                case "leaderboard.php":
                    List<KeyValuePair<string, float>> board;
                    if (!boards.TryGetValue(form["level"], out board)) boards[form["level"]] = board = new List<KeyValuePair<string, float>>();
                    if (form.ContainsKey("time")) board.Add(new KeyValuePair<string, float>(player, Number(form["time"])));
                    return string.Join("\n", board.OrderBy(p => p.Value).Take(10)
                        .Select((p, i) => (i + 1) + ". " + p.Key + "  " + p.Value.ToString("f2", CultureInfo.InvariantCulture) + "s"));
                default:
                    return "";
            }
        }
    }
}
