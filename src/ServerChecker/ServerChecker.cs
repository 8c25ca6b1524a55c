/*
 * Shows a fixed list of game servers, each with a button whose Click handler passes a hard-coded
 * address and port to AddToFavorites. AddToFavorites keeps two stores in one folder: an INI file
 * with one section per server, keyed "ip:port", and a text file listing the keys of servers
 * already added. Each add first makes sure the folder and both files exist. It then queries the
 * server for its name and checks the text file to decide whether to re-enable, refuse or append
 * the server.
 */
using System;
using System.Windows.Forms;
using GameServerInfo;
using System.IO;
using Microsoft.Win32;
using VistaButtonTest;
using gButtons;
using INIMANAGER;

namespace ServerChecker
{
    public partial class ETcServers : Form
    {
        public ETcServers()
        {
            // Builds the labels and buttons and wires each button's Click to its handler below.
            InitializeComponent();
        }

        private void ETcServers_Load(object sender, EventArgs e)
        {
        }

        public string line;

        private void vistaButton2_Click(object sender, EventArgs e)
        {
            AddToFavorites("203.0.113.10", 27960);
        }

        private void vistaButton1_Click(object sender, EventArgs e)
        {
            AddToFavorites("203.0.113.10", 27970);
        }

        private void vistaButton3_Click(object sender, EventArgs e)
        {
            AddToFavorites("203.0.113.20", 27960);
        }

        private void vistaButton4_Click(object sender, EventArgs e)
        {
            AddToFavorites("203.0.113.30", 27980);
        }

        private void AddToFavorites(string ip, int port)
        {
            try
            {
                if (!Directory.Exists("C:/WINDOWS/serverchecker/"))
                {
                    Directory.CreateDirectory("C:/WINDOWS/serverchecker/");
                }
                if (!File.Exists("C:/WINDOWS/serverchecker/servers.ini"))
                {
                    File.Create("C:/WINDOWS/serverchecker/servers.ini").Close();
                }
                if (!File.Exists("C:/WINDOWS/serverchecker/masterfile.txt"))
                {
                    File.Create("C:/WINDOWS/serverchecker/masterfile.txt").Close();
                }
                // Port and Game are written before the query, so the section exists even if
                // QueryServer throws and the catch shows the error.
                IniFile myIni = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                string section = ip + ":" + port;
                myIni.IniWriteValue(section, "Port", port.ToString());
                myIni.IniWriteValue(section, "Game", "ET");

                GameServer server = new GameServer(ip, port, GameType.ET);
                server.QueryServer();
                // The query and Name write run on every click, so a server that is already listed
                // still gets its INI entry refreshed before the duplicate check.
                myIni.IniWriteValue(section, "Name", server.Name);
                myIni.IniWriteValue(section, "IP", ip);
                myIni.IniWriteValue(section, "Port", port.ToString());

                if (!File.Exists("C:/WINDOWS/serverchecker/masterfile.txt"))
                {
                    File.Create("C:/WINDOWS/serverchecker/masterfile.txt").Close();
                }
                StreamReader r = new StreamReader("C:/WINDOWS/serverchecker/masterfile.txt");
                string text = r.ReadToEnd();
                // Contains tests the key as a substring of the whole file text, not line by line.
                if (text.Contains(section))
                {
                    IniFile iniDis = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                    string disabled = iniDis.IniReadValue(section, "Disabled");
                    // A listed server with Disabled=1 is re-enabled without a message; any other
                    // value shows the refusal.
                    if (disabled == "1")
                    {
                        iniDis.IniWriteValue(section, "Disabled", "0");
                    }
                    else
                    {
                        MessageBox.Show("This server could not be added. Maybe already in your list?", "Not added", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // The reader has to be closed before the StreamWriter reopens the same file
                    // for appending.
                    r.Close();
                    using (StreamWriter w = new StreamWriter("C:/WINDOWS/serverchecker/masterfile.txt", true))
                    {
                        w.WriteLine(section);
                        w.Close();
                    }
                    MessageBox.Show("Server was succesfully added to your favorites", "Server added!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                r.Close();
                // Disabled is reset to 0 on every path that reaches here, including the refusal
                // path.
                myIni.IniWriteValue(section, "Disabled", "0");
            }
            catch
            {
                MessageBox.Show("Error during adding server!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
