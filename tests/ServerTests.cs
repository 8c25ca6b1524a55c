using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using INIMANAGER;
using Xunit;

namespace ServerChecker.Tests
{
    /// <summary>The server jobs against the Enemy Territory server stand-in on 127.0.0.1:27960 (stubs/world.sh).</summary>
    public class ServerTests
    {
        const string Server = "127.0.0.1:27960";
        /// <summary>
        /// Path of the status file read from the environment; ChangeStatus and RestoreStatus both
        /// depend on it being set.
        /// </summary>
        static readonly string Status = Environment.GetEnvironmentVariable("SC_STATUS");

        /// <summary>
        /// Opens the add form with button1, fills in address and port as plain text, and submits
        /// with vistaButton3, so invalid ports reach the program unchanged.
        /// </summary>
        static void AddServer(Form1 f, string ip, string port)
        {
            Harness.Click(f, "button1");
            Harness.Get<TextBox>(f, "serverIPTextBox").Text = ip;
            Harness.Get<TextBox>(f, "portTextBox").Text = port;
            Harness.Click(f, "vistaButton3");
        }

        /// <summary>
        /// Clicks button4 before selecting, so the combo is refilled from the current server list
        /// first.
        /// </summary>
        static void Pick(Form1 f, string server)
        {
            Harness.Click(f, "button4");
            Harness.Get<ComboBox>(f, "selectServerComboBox").SelectedItem = server;
        }

        internal static void Connect(Form1 f)
        {
            AddServer(f, "127.0.0.1", "27960");
            Pick(f, Server);
            Harness.Click(f, "vistaButton2");
        }

        static Form1 Connected()
        {
            Harness.EtFolder();
            Form1 f = Harness.MainWindow();
            Connect(f);
            return f;
        }

        /// <summary>
        /// Saves the current file as Status.kept, overwriting any older copy, before the change is
        /// applied; RestoreStatus copies it back.
        /// </summary>
        static void ChangeStatus(Action<string> change)
        {
            File.Copy(Status, Status + ".kept", true);
            change(Status);
        }

        static void RestoreStatus()
        {
            File.Copy(Status + ".kept", Status, true);
        }

        static void Tick(Form1 f)
        {
            Timer timer = Harness.Get<Timer>(f, "timer1");
            // Timer.OnTick is protected, so it is called through reflection; this runs one tick at
            // once on the test thread, without waiting for the timer's interval.
            typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void AddServerQueriesItAndRefusesItTwice()
        {
            Harness.EtFolder();
            using (Dialogs d = new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                AddServer(f, "127.0.0.1", "27960");
                Assert.True(d.Saw("Server added!: Server was succesfully added"), d.ToString());
                IniFile ini = new IniFile(Harness.Ini);
                // The ini keeps the name with its colour codes, while the labels checked after
                // connecting show it with the codes removed.
                Assert.Equal("^1Test ^7Server", ini.IniReadValue(Server, "Name"));
                Assert.Equal("127.0.0.1", ini.IniReadValue(Server, "IP"));
                Assert.Equal("27960", ini.IniReadValue(Server, "Port"));
                Assert.Equal("0", ini.IniReadValue(Server, "Disabled"));
                Assert.Equal(new[] { Server }, File.ReadAllLines("C:/WINDOWS/serverchecker/masterfile.txt"));
                // A second add of the same address must be refused and leaves masterfile.txt with
                // one line, as the next check on it shows.
                AddServer(f, "127.0.0.1", "27960");
                Assert.True(d.Saw("Maybe already in your list?"), d.ToString());
                // A different port counts as a different server and is appended as a second line.
                AddServer(f, "127.0.0.1", "2796");
                Assert.Equal(new[] { Server, "127.0.0.1:2796" }, File.ReadAllLines("C:/WINDOWS/serverchecker/masterfile.txt"));
                // A non-numeric port ends in the error message, not in a new entry.
                AddServer(f, "127.0.0.1", "port");
                Assert.True(d.Saw("Error during adding server!"), d.ToString());
            }
        }

        [Fact]
        public void ConnectShowsTheServerAndItsPlayers()
        {
            using (Dialogs d = new Dialogs())
            using (Form1 f = Connected())
            {
                Assert.Equal("Test Server", Harness.Get<Label>(f, "label12").Text);
                Assert.Equal("Test Server", f.serverNameLabel.Text);
                Assert.Equal("oasis", f.mapNameLabel.Text);
                Assert.Equal("3/20", f.playersLabel.Text);
                Assert.Equal("etmain", f.modNameLabel.Text);
                Assert.Equal("84", f.protocolLabel.Text);
                Assert.Equal(Server, f.ipLabel.Text);
                Assert.Equal("ET 2.60b linux-i386 May  8 2006", f.versionLabel.Text);
                ListView players = Harness.Get<ListView>(f, "lvPlayers");
                // Only the first three columns of the first row are compared; the second row is
                // checked by its name alone.
                Assert.Equal(new[] { "Alpha", "12", "48" }, players.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
                Assert.Equal("Bravo!", players.Items[1].Text);
                Assert.Equal(3, players.Items.Count);
                // Each of these four buttons becomes visible only once a server is connected; the
                // button name is the failure message.
                foreach (string b in new[] { "refreshButton", "DisconnectButton", "playerListButton", "connectButton" })
                    Assert.True(Harness.Get<Control>(f, b).Visible, b);
                Assert.True(Harness.Get<Timer>(f, "timer1").Enabled);
                Assert.Equal("Done!", Harness.Log(f).Last());
            }
        }

        [Fact]
        public void ConnectRefusesAnOfflineServerAndNoChoice()
        {
            Harness.EtFolder();
            using (Dialogs d = new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                // Pressing connect before any server is picked must show this message and do
                // nothing else.
                Harness.Click(f, "vistaButton2");
                Assert.True(d.Saw("Choose a server!"), d.ToString());
                AddServer(f, "127.0.0.1", "27961");
                Pick(f, "127.0.0.1:27961");
                Harness.Click(f, "vistaButton2");
                Assert.True(d.Saw("Your selected gameserver is not online or is not responding"), d.ToString());
                // A server that does not answer leaves the form disconnected.
                Assert.False(f.connected);
            }
        }

        [Fact]
        public void RemoveDisablesTheServer()
        {
            Harness.EtFolder();
            using (Dialogs d = new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                Harness.Click(f, "button4");
                Harness.Click(f, "vistaButton4");
                // Removing with nothing picked shows a balloon tip, not a message box.
                Assert.True(d.Saw("Balloon Select a Server"), d.ToString());
                AddServer(f, "127.0.0.1", "27960");
                Pick(f, Server);
                Harness.Click(f, "vistaButton4");
                // Remove only marks the entry Disabled = 1 in the ini; the section stays.
                Assert.Equal("1", new IniFile(Harness.Ini).IniReadValue(Server, "Disabled"));
                Harness.Click(f, "button4");
                // Reopening the list shows that disabled servers are left out of the combo.
                Assert.Empty(Harness.Get<ComboBox>(f, "selectServerComboBox").Items);
            }
        }

        [Fact]
        public void RefreshRereadsTheServer()
        {
            using (Dialogs d = new Dialogs())
            using (Form1 f = Connected())
            {
                try
                {
                    // Raising sv_maxclients from 20 to 32 changes only the player count, so a
                    // label showing 3/32 proves the refresh queried the server again.
                    ChangeStatus(s => File.WriteAllText(s, File.ReadAllText(s).Replace("\\sv_maxclients\\20", "\\sv_maxclients\\32")));
                    // The earlier connect output is cleared first, so the check after it sees only
                    // the lines of this one refresh.
                    f.listBox1.Items.Clear();
                    Harness.Click(f, "refreshButton");
                    Assert.Equal("3/32", f.playersLabel.Text);
                    Assert.Equal(new[] { "-----------------------------------------", "I'm scanning your server now...", "Done!", "-----------------------------------------" }, Harness.Log(f));
                }
                finally
                {
                    // Runs even when an assertion fails, so no other test receives the edited
                    // status.
                    RestoreStatus();
                }
            }
        }

        [Fact]
        public void TrayTooltipFollowsTheSetting()
        {
            using (Dialogs d = new Dialogs())
            using (Form1 f = Connected())
            {
                Harness.Click(f, "refreshButton");
                // OnMouseMove is protected on NotifyIcon, so hovering the tray icon is simulated
                // through reflection.
                MethodInfo mouseMove = typeof(NotifyIcon).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
                mouseMove.Invoke(f.notifyIcon1, new object[] { new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0) });
                // With checkBox1 off, hovering must not produce the connection tooltip.
                Assert.False(d.Saw("Currently connected to: Test Server"), d.ToString());
                Harness.Get<CheckBox>(f, "checkBox1").Checked = true;
                mouseMove.Invoke(f.notifyIcon1, new object[] { new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0) });
                // Polled with WaitFor rather than checked once; the text joins name, player count
                // and map with \r\n.
                Assert.True(Harness.WaitFor(() => d.Saw("Currently connected to: Test Server\r\n Users playing: 3/20\r\n Current map: oasis")), d.ToString());
            }
        }

        [Fact]
        public void DisconnectClearsTheServer()
        {
            using (Dialogs d = new Dialogs())
            using (Form1 f = Connected())
            {
                Harness.Click(f, "DisconnectButton");
                Assert.Equal("Not Connected!", f.serverNameLabel.Text);
                Assert.Equal("Not Connected!", f.versionLabel.Text);
                Assert.False(Harness.Get<Control>(f, "refreshButton").Visible);
                Assert.False(Harness.Get<Control>(f, "connectButton").Visible);
                // The log holds only the disconnect line afterwards, so disconnecting replaces the
                // earlier connect output.
                Assert.Equal(new[] { "You have sucessfully disconnected from that server!" }, Harness.Log(f));
                Assert.False(f.connected);
            }
        }

        [Fact]
        public void PlayerListWidensTheWindow()
        {
            using (new Dialogs())
            using (Form1 f = Connected())
            {
                Harness.Click(f, "playerListButton");
                // The button toggles the width between 814 and 563, widening the window on the
                // first click and narrowing it on the second.
                Assert.Equal(814, f.Width);
                Harness.Click(f, "playerListButton");
                Assert.Equal(563, f.Width);
            }
        }

        [Fact]
        public void ConnectViaEtStartsTheGame()
        {
            using (Dialogs d = new Dialogs())
            {
                Harness.EtFolder();
                using (Form1 f = Harness.MainWindow())
                {
                    // Without a connection there is no address to hand to the game, so the message
                    // shows and no game starts.
                    Harness.Click(f, "connectButton");
                    Assert.True(d.Saw("Invalid server address!"), d.ToString());
                }
                using (Form1 f = Connected())
                {
                    Harness.Click(f, "connectButton");
                    Assert.True(Harness.WaitFor(() => File.Exists("ET.log")));
                    // The ET.log file appears in the current directory once the game starts, and
                    // its content must equal what Harness.GameStarted gives for this server.
                    Assert.Equal(Harness.GameStarted(Server), File.ReadAllText("ET.log").Trim());
                }
            }
        }

        [Fact]
        public void TimerNoticesMapChangeAndSilence()
        {
            using (Dialogs d = new Dialogs())
            {
                Harness.EtFolder();
                using (Form1 f = Harness.MainWindow())
                {
                    // Clicked while not connected, the map-change menu item only shows the
                    // message.
                    Harness.Click(f, "mapChaToolStripMenuItem");
                    Assert.True(d.Saw("You're not connected"), d.ToString());
                }
                using (Form1 f = Connected())
                {
                    try
                    {
                        Harness.Click(f, "mapChaToolStripMenuItem");
                        // With the map name changed in the status file, one tick must show the
                        // warning balloon and update the map label while the address stays the
                        // same.
                        ChangeStatus(s => File.WriteAllText(s, File.ReadAllText(s).Replace("\\mapname\\oasis", "\\mapname\\radar")));
                        Tick(f);
                        Assert.True(d.Saw("Balloon Warning - Server has map changed"), d.ToString());
                        Assert.Equal("radar", f.mapNameLabel.Text);
                        Assert.Equal(Server, f.ipLabel.Text);
                        // Deleting the status file leaves the server silent, so the next tick must
                        // report it as not responding.
                        File.Delete(Status);
                        Tick(f);
                        Assert.True(d.Saw("Balloon Warning - You favorite Server is not responding"), d.ToString());
                    }
                    finally
                    {
                        // Copying back from the kept file also recreates the status file deleted
                        // above.
                        RestoreStatus();
                    }
                }
            }
        }

        [Fact]
        public void ClanServerIsAddedToFavourites()
        {
            Harness.EtFolder();
            using (Dialogs d = new Dialogs())
            using (ETcServers clan = new ETcServers())
            {
                clan.Show();
                Harness.Click(clan, "vistaButton3");
                Assert.True(d.Saw("Server added!"), d.ToString());
                IniFile ini = new IniFile(Harness.Ini);
                Assert.Equal("^1Test ^7Server", ini.IniReadValue("203.0.113.20:27960", "Name"));
                Assert.Equal("0", ini.IniReadValue("203.0.113.20:27960", "Disabled"));
                Assert.Equal(new[] { "203.0.113.20:27960" }, File.ReadAllLines("C:/WINDOWS/serverchecker/masterfile.txt"));
            }
        }
    }
}
