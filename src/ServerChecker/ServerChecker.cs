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
            InitializeComponent();
        }

        private void ETcServers_Load(object sender, EventArgs e)
        {
        }

        public string line;

        private void vistaButton2_Click(object sender, EventArgs e)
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
                IniFile myIni = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                myIni.IniWriteValue("203.0.113.10:27960", "Port", "27960");
                myIni.IniWriteValue("203.0.113.10:27960", "Game", "ET");

                GameServer server = new GameServer("203.0.113.10", 27960, GameType.ET);
                server.QueryServer();
                string section = "203.0.113.10" + ":" + "27960";
                myIni.IniWriteValue(section, "Name", server.Name);
                myIni.IniWriteValue(section, "IP", "203.0.113.10");
                myIni.IniWriteValue(section, "Port", "27960");

                if (!File.Exists("C:/WINDOWS/serverchecker/masterfile.txt"))
                {
                    File.Create("C:/WINDOWS/serverchecker/masterfile.txt").Close();
                }
                StreamReader r = new StreamReader("C:/WINDOWS/serverchecker/masterfile.txt");
                string text = r.ReadToEnd();
                if (text.Contains(section))
                {
                    IniFile iniDis = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                    string disabled = iniDis.IniReadValue(section, "Disabled");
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
                    r.Close();
                    using (StreamWriter w = new StreamWriter("C:/WINDOWS/serverchecker/masterfile.txt", true))
                    {
                        w.WriteLine(section);
                        w.Close();
                    }
                    MessageBox.Show("Server was succesfully added to your favorites", "Server added!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                r.Close();
                myIni.IniWriteValue(section, "Disabled", "0");
            }
            catch
            {
                MessageBox.Show("Error during adding server!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void vistaButton1_Click(object sender, EventArgs e)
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
                IniFile myIni = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                myIni.IniWriteValue("203.0.113.10:27970", "Port", "27970");
                myIni.IniWriteValue("203.0.113.10:27970", "Game", "ET");

                GameServer server = new GameServer("203.0.113.10", 27970, GameType.ET);
                server.QueryServer();
                string section = "203.0.113.10" + ":" + "27970";
                myIni.IniWriteValue(section, "Name", server.Name);
                myIni.IniWriteValue(section, "IP", "203.0.113.10");
                myIni.IniWriteValue(section, "Port", "27970");

                if (!File.Exists("C:/WINDOWS/serverchecker/masterfile.txt"))
                {
                    File.Create("C:/WINDOWS/serverchecker/masterfile.txt").Close();
                }
                StreamReader r = new StreamReader("C:/WINDOWS/serverchecker/masterfile.txt");
                string text = r.ReadToEnd();
                if (text.Contains(section))
                {
                    IniFile iniDis = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                    string disabled = myIni.IniReadValue(section, "Disabled");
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
                    r.Close();
                    using (StreamWriter w = new StreamWriter("C:/WINDOWS/serverchecker/masterfile.txt", true))
                    {
                        w.WriteLine(section);
                        w.Close();
                    }
                    MessageBox.Show("Server was succesfully added to your favorites", "Server added!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                r.Close();
                myIni.IniWriteValue(section, "Disabled", "0");
            }
            catch
            {
                MessageBox.Show("Error during adding server!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void vistaButton3_Click(object sender, EventArgs e)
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
                IniFile myIni = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                myIni.IniWriteValue("203.0.113.20:27960", "Port", "27960");
                myIni.IniWriteValue("203.0.113.20:27960", "Game", "ET");

                GameServer server = new GameServer("203.0.113.20", 27960, GameType.ET);
                server.QueryServer();
                string section = "203.0.113.20" + ":" + "27960";
                myIni.IniWriteValue(section, "Name", server.Name);
                myIni.IniWriteValue(section, "IP", "203.0.113.20");
                myIni.IniWriteValue(section, "Port", "27960");

                if (!File.Exists("C:/WINDOWS/serverchecker/masterfile.txt"))
                {
                    File.Create("C:/WINDOWS/serverchecker/masterfile.txt").Close();
                }
                StreamReader r = new StreamReader("C:/WINDOWS/serverchecker/masterfile.txt");
                string text = r.ReadToEnd();
                if (text.Contains(section))
                {
                    IniFile iniDis = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                    string disabled = iniDis.IniReadValue(section, "Disabled");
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
                    r.Close();
                    using (StreamWriter w = new StreamWriter("C:/WINDOWS/serverchecker/masterfile.txt", true))
                    {
                        w.WriteLine(section);
                        w.Close();
                    }
                    MessageBox.Show("Server was succesfully added to your favorites", "Server added!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                r.Close();
                myIni.IniWriteValue(section, "Disabled", "0");
            }
            catch
            {
                MessageBox.Show("Error during adding server!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void vistaButton4_Click(object sender, EventArgs e)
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
                IniFile myIni = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                myIni.IniWriteValue("203.0.113.30:27980", "Port", "27980");
                myIni.IniWriteValue("203.0.113.30:27980", "Game", "ET");
                GameServer server = new GameServer("203.0.113.30", 27980, GameType.ET);
                server.QueryServer();
                string section = "203.0.113.30" + ":" + "27980";
                myIni.IniWriteValue(section, "Name", server.Name);
                myIni.IniWriteValue(section, "IP", "203.0.113.30");
                myIni.IniWriteValue(section, "Port", "27980");

                if (!File.Exists("C:/WINDOWS/serverchecker/masterfile.txt"))
                {
                    File.Create("C:/WINDOWS/serverchecker/masterfile.txt").Close();
                }
                StreamReader r = new StreamReader("C:/WINDOWS/serverchecker/masterfile.txt");
                string text = r.ReadToEnd();
                if (text.Contains(section))
                {
                    IniFile iniDis = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                    string disabled = iniDis.IniReadValue(section, "Disabled");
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
                    r.Close();
                    using (StreamWriter w = new StreamWriter("C:/WINDOWS/serverchecker/masterfile.txt", true))
                    {
                        w.WriteLine(section);
                        w.Close();
                    }
                    MessageBox.Show("Server was succesfully added to your favorites", "Server added!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                r.Close();
                myIni.IniWriteValue(section, "Disabled", "0");
            }
            catch
            {
                MessageBox.Show("Error during adding server!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
