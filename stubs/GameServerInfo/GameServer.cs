// Stand-in for the GameServerInfo library (outside code that no registry serves).
// It really queries a Quake 3 / Enemy Territory server with the UDP "getstatus" request
// and parses its "statusResponse": the \key\value info line, then one line per player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace GameServerInfo
{
    public enum GameType { ET }

    public class Player
    {
        public string Name;
        public int Score;
        public int Ping;
        public TimeSpan Time;
    }

    public class GameServer
    {
        private readonly string host;
        private readonly int port;
        private Hashtable parameters = new Hashtable();
        private List<Player> players = new List<Player>();

        private const int Timeout = 1500;

        public GameServer(string host, int port, GameType type)
        {
            this.host = host;
            this.port = port;
        }

        public bool IsOnline { get; private set; }
        public Hashtable Parameters { get { return parameters; } }
        public List<Player> Players { get { return players; } }
        public string Name { get { return Get("sv_hostname"); } }
        public string Map { get { return Get("mapname"); } }
        public string Mod { get { return Get("gamename"); } }
        public int Protocol { get { return GetInt("protocol"); } }
        public int MaxPlayers { get { return GetInt("sv_maxclients"); } }
        public int NumPlayers { get { return players.Count; } }

        private string Get(string key) { return (string)parameters[key]; }

        private int GetInt(string key)
        {
            int n;
            int.TryParse(Get(key), out n);
            return n;
        }

        public void QueryServer()
        {
            IsOnline = false;
            parameters.Clear();
            players.Clear();
            using (UdpClient udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = Timeout;
                try
                {
                    udp.Connect(host, port);
                    byte[] request = Encoding.GetEncoding(28591).GetBytes("\xFF\xFF\xFF\xFFgetstatus\n");
                    udp.Send(request, request.Length);
                    IPEndPoint from = null;
                    Parse(Encoding.GetEncoding(28591).GetString(udp.Receive(ref from)));
                }
                catch (SocketException)
                {
                }
            }
        }

        private void Parse(string response)
        {
            string[] lines = response.Split('\n');
            if (lines.Length < 2 || !lines[0].EndsWith("statusResponse")) return;
            string[] info = lines[1].Split('\\');
            for (int i = 1; i + 1 < info.Length; i += 2)
                parameters[info[i]] = info[i + 1];
            Regex playerLine = new Regex("^(-?\\d+) (\\d+) \"(.*)\"$");
            for (int i = 2; i < lines.Length; i++)
            {
                Match m = playerLine.Match(lines[i]);
                if (m.Success)
                    players.Add(new Player { Score = int.Parse(m.Groups[1].Value), Ping = int.Parse(m.Groups[2].Value), Name = m.Groups[3].Value });
            }
            IsOnline = true;
        }

        /// <summary>Removes the ^x colour codes from a name.</summary>
        public static string CleanName(string name)
        {
            return Regex.Replace(name ?? "", "\\^.", "");
        }
    }
}
