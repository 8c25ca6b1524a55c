/*
 * A tray-capable Windows Forms front end that keeps a list of favourite ET game servers, queries
 * one through GameServerInfo, shows its name, map, players and version, and launches the local
 * ET.exe to join it. Per-server data and the "Settings" section live in servers.ini, keyed by
 * sections named "ip:port". masterfile.txt lists those section names, one per line, and drives the
 * server combo box. Connect fills currentIP/currentPort, which RefreshServer, the ten-second
 * timer1 tick, the map-change alarm and BuildETConnectLink all read, and Disconnect clears them. A
 * server's "version" rule can trigger ServerPatch, which swaps in a bundled ET.exe and re-hashes
 * it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using obmevia;
using obmevia.lglcd;
using System.Net;
using System.Runtime.InteropServices;
using GameServerInfo;
using System.Security.Cryptography;
using Microsoft.Win32;
using INIMANAGER;


namespace ServerChecker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //LCD vars

        private LgLcd.lgLcdConnectContext ConnectContext;
        private LgLcd.lgLcdDeviceDesc DeviceDesc;
        private LgLcd.lgLcdOpenContext OpenContext;
        private LgLcd.lgLcdBitmap160x43x1 Bitmap;
        private LgLcd.lgLcdBitmapHeader Header;
        
        
        public Graphics g;
        /// <summary>
        /// Set by Connect from the selected server's INI section and reset to null by Disconnect;
        /// kept as strings and parsed with int.Parse on every query, so a null or non-numeric port
        /// throws inside the callers' try blocks.
        /// </summary>
        public string currentIP;
        public string currentPort;
        /// <summary>
        /// Baseline for the map-change alarm: set on Connect and when the alarm is switched on,
        /// then replaced whenever a timer tick sees a different map.
        /// </summary>
        public string currentMap;

        /// <summary>
        /// True only between a successful Connect and Disconnect; the language switchers and the
        /// alarm menu item check it.
        /// </summary>
        public bool connected;
        /// <summary>
        /// Window message and hit-test code sent by Form1_MouseDown so that a left drag on the
        /// client area moves the borderless-looking form like a title-bar drag.
        /// </summary>
        public const Int32 WM_NCLBUTTONDOWN = 0xA1;
        public const Int32 HT_CAPTION = 0x2;
        /// <summary>
        /// Kept mutually exclusive by SetLangToDE and SetLangToEN, which each set one true and the
        /// other false.
        /// </summary>
        public bool LangDE = false;
        public bool LangEN = true;
        /// <summary>
        /// Mirrors checkBox2 and the Settings/G15Support INI key; written by
        /// checkBox2_CheckedChanged.
        /// </summary>
        public bool G15Support;
        public bool PlayerListToggle = false;
        /// <summary>
        /// Mirrors checkBox1 and Settings/TrayIcon; when true, moving the mouse over the tray icon
        /// re-shows the last balloon text.
        /// </summary>
        public bool trayiconTT = false;
        public bool AutoPatchOnConnect = false;
        public string outputRegEx;
        public string line;
        /// <summary>
        /// Result slot for ReplaceColorCode, which returns nothing; callers read it right after the
        /// call, and RefreshServer and DisplayServerInfoBT reuse whatever the last call left here.
        /// </summary>
        public string outputStr;

        /// <summary>
        /// "2.55" or "2.60b" after a hash of the configured ET.exe matches one of the two constants
        /// below; left unchanged when the hash matches neither, including when the file is missing.
        /// </summary>
        public string currentVersion;
        /// <summary>
        /// Second word of the server's "version" rule, set by ServerPatch and compared with
        /// currentVersion.
        /// </summary>
        public string serversVersion;
        /// <summary>
        /// Scratch pair filled while scanning server.Parameters; ServerPatch reads value, so the
        /// loop must assign it before calling ServerPatch.
        /// </summary>
        public string key;
        public string value;
        /// <summary>
        /// Win32 imports used together in Form1_MouseDown: ReleaseCapture drops the mouse capture
        /// so the following SendMessage can start a system move loop.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Compared for exact string equality with the first line of the downloaded update.txt in
        /// Form1_Load; also repeated literally in the DisplayServerInfoBT balloon text.
        /// </summary>
        public string version = "1.6.5";
        /// <summary>
        /// Uppercase hex digests matched against getFilesMD5Hash, which formats with "X2", so these
        /// must stay uppercase to compare equal.
        /// </summary>
        public string ET255MD5 = "1364CA4CF09FE15BC9FE3DCD75C899F8";
        public string ET260bMD5 = "5F12F1718A84B8FC45AAEE609CFC9C43";

        /// <summary>
        /// LCD helper; every call site passes test six strings in the order server name, max
        /// players, current players, map, IP, port, and passes " Not connected!" placeholders when
        /// nothing is connected.
        /// </summary>
        Buttons lcd = new Buttons();


        /// <summary>
        /// Builds the designer controls first; connected must start false so the language switchers
        /// overwrite the info labels with the not-connected text.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            connected = false;
        }
        public void RegisterURLProtocol(string protocolName, string applicationPath, string description)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Classes\\" + protocolName);
            // The key's default value is the human-readable description shown for the scheme.
            key.SetValue(null, description);
            // An empty "URL Protocol" value is what marks the key as a URL scheme rather than a
            // file type.
            key.SetValue("URL Protocol", string.Empty);
            key.Close();
            Registry.CurrentUser.CreateSubKey("Software\\Classes\\" + protocolName + "\\Shell").Close();
            Registry.CurrentUser.CreateSubKey("Software\\Classes\\" + protocolName + "\\Shell\\open").Close();
            key = Registry.CurrentUser.CreateSubKey("Software\\Classes\\" + protocolName + "\\Shell\\open\\command");
            // The path is quoted so spaces survive, and %1 is replaced by the clicked URL.
            key.SetValue(null, "\"" + applicationPath + "\" %1");
            key.Close();
        }
        /// <summary>
        /// Switches visible texts to German; only the labels and buttons assigned below change, and
        /// the five info labels are overwritten only while not connected so live server data
        /// survives a language switch.
        /// </summary>
        public void SetLangToDE()
        {
            string WelcomeString = "Willkommen zum ServerChecker v1. Momentan bist du verbunden mit:";
            string NotConnectedString = "Nicht verbunden!";
            string ChooseAServerLabelString = "Wähle einen Server!";
            string GetStartedString = "Leg los >>";
            string warningString = "Warnung!";
            string refreshString = "Aktualisieren";
            string disconnectString = "Trennen";
            string connectString = "Verbinden";
            string playerListString = "Playerlist";
            string connectAServerString = "Verbinde dich mit einem Server";
            string addServerToolTipStr = "Füge einen Server hinzu!";
            string playersDEString = "Spieler:";
            string modDEString = "Mod:";
            string selectServerStr = "Wähle einen Server aus";
            string gameDEString = "Spiel";
            string addDEString = "Hinzufügen";
            string chooseserverDEStr = "Wähle ein Server!";

            string errorDEString = "Ein Fehler ist aufgetreten bitte wiederhole den Vorgang!";


            // When connected, the labels keep the server values Connect wrote.
            if (connected != true)
            {
                serverNameLabel.Text = NotConnectedString;
                modNameLabel.Text = NotConnectedString;
                mapNameLabel.Text = NotConnectedString;
                playersLabel.Text = NotConnectedString;
                ipLabel.Text = NotConnectedString;
            }

            label12.Text = selectServerStr;
            label15.Text = connectAServerString;
            vistaButton2.ButtonText = connectString;
            DisconnectButton.Text = disconnectString;
            refreshButton.Text = refreshString;
            label7.Text = GetStartedString;
            label8.Text = addServerToolTipStr;
            vistaButton3.ButtonText = addDEString;
            label1.Text = WelcomeString;

            LangEN = false;
            LangDE = true;

        }
        /// <summary>
        /// English counterpart of SetLangToDE, touching the same controls in the same order and
        /// with the same rule for the info labels.
        /// </summary>
        public void SetLangToEN()
        {
            string WelcomeString = "Welcome to ServerChecker v1. Currently you are connected with:";
            string NotConnectedString = "Not connected!";
            string ChooseAServerLabelString = "Choose a server!";
            string GetStartedString = "Get started >>";
            string warningString = "Warning!";
            string refreshString = "Refresh";
            string disconnectString = "Disconnect";
            string connectString = "Connect";
            string playerListString = "Playerlist";
            string connectAServerString = "Connect to a server";
            string addServerToolTipStr = "Add a server";
            string playersDEString = "Players:";
            string modDEString = "Mod:";
            string selectServerStr = "Select a server";
            string gameDEString = "Game";
            string addDEString = "Add";
            string chooseserverDEStr = "Choose a server!";
            string errorDEString = "Ein Fehler ist aufgetreten bitte wiederhole den Vorgang!";


            if (connected != true)
            {
                serverNameLabel.Text = NotConnectedString;
                modNameLabel.Text = NotConnectedString;
                mapNameLabel.Text = NotConnectedString;
                playersLabel.Text = NotConnectedString;
                ipLabel.Text = NotConnectedString;
            }

            label12.Text = selectServerStr;
            label15.Text = connectAServerString;
            vistaButton2.ButtonText = connectString;
            DisconnectButton.Text = disconnectString;
            refreshButton.Text = refreshString;
            label7.Text = GetStartedString;
            label8.Text = addServerToolTipStr;
            vistaButton3.ButtonText = addDEString;
            label1.Text = WelcomeString;

            LangEN = true;
            LangDE = false;

        }
        /// <summary>
        /// Toggles the add-server panel, hiding the connect panel first so the two panels never
        /// show at once.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (connectServerPanel.Visible == true)
            {
                connectServerPanel.Visible = false;
            }
            if (addServerPanel.Visible == false)
            {
                addServerPanel.Visible = true;
            }
            
            else
            {
                addServerPanel.Visible = false;
            }
        }

        /// <summary>
        /// Adds the server typed in serverIPTextBox/portTextBox as INI section "ip:port", fetches
        /// its name by querying it, and appends the section name to masterfile.txt unless it is
        /// already listed. If it is already listed and soft-deleted (Disabled=1) it is revived,
        /// otherwise a "maybe already in your list" message appears; any exception lands in the
        /// catch with a generic error.
        /// </summary>
        private void vistaButton3_Click(object sender, EventArgs e)
        {
            try
            {
                // The config folder and both files are created on demand because this can run
                // before Form1_Load's own checks have created them.
                if (Directory.Exists(@"C:/WINDOWS/serverchecker/"))
                {
                    //NOP
                }
                else
                    Directory.CreateDirectory(@"C:/WINDOWS/serverchecker/");

                if (File.Exists(@"C:/WINDOWS/serverchecker/servers.ini"))
                {
                    
                }
                else
                {
                    File.Create(@"C:/WINDOWS/serverchecker/servers.ini").Close();
                }

                if (File.Exists(@"C:/WINDOWS/serverchecker/masterfile.txt"))
                {

                }
                else
                {
                    File.Create(@"C:/WINDOWS/serverchecker/masterfile.txt").Close();
                }

                IniFile ini = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
                // Port and Game are written before the port text is parsed on the next line, so a
                // non-numeric port throws after this section exists in servers.ini but before
                // masterfile.txt is touched.
                ini.IniWriteValue(serverIPTextBox.Text + ":" + portTextBox.Text, "Port", portTextBox.Text);
                ini.IniWriteValue(serverIPTextBox.Text + ":" + portTextBox.Text, "Game", "ET");
                //Now query server and get name
                int port = int.Parse(portTextBox.Text);
                GameServerInfo.GameServer server = new GameServerInfo.GameServer(serverIPTextBox.Text, port, GameServerInfo.GameType.ET);
                // The server's reported Name is stored so the combo box selection can display it
                // later.
                server.QueryServer();

                
                // Section key format shared by every reader: for example IP text "host" and port
                // text "27960" give section "host:27960".
                string section = serverIPTextBox.Text + ":" + portTextBox.Text;
                ini.IniWriteValue(section, "Name", server.Name);
                ini.IniWriteValue(section, "IP", serverIPTextBox.Text);
                ini.IniWriteValue(section, "Port", portTextBox.Text);
                //------------------------------FILE 2 FUNCTIONS-------------------------
                if (File.Exists(@"C:/WINDOWS/serverchecker/masterfile.txt"))
                {
                    
                }
                else
                {
                    File.Create(@"C:/WINDOWS/serverchecker/masterfile.txt").Close();
                }
                // The whole file is read and split on newlines with carriage returns removed, so a
                // listed "host:27960\r\n" matches the section exactly as a separate array element.
                StreamReader sr = new StreamReader(@"C:/WINDOWS/serverchecker/masterfile.txt");
                string memoryfile = sr.ReadToEnd();
                if (Array.IndexOf(memoryfile.Replace("\r", "").Split('\n'), section) >= 0)
                {
                    IniFile iniDis = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");

                    // Remove only sets Disabled=1 and leaves the masterfile line, so an existing
                    // line can stand for a hidden server that should be revived instead of
                    // rejected.
                    string disabled = iniDis.IniReadValue(section, "Disabled");
                    if (disabled == "1")
                    {
                        ini.IniWriteValue(section, "Disabled", "0");
                    }
                    else
                    {
                        MessageBox.Show("This server could not be added. Maybe already in your list?", "Not added", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    //------------------------------FILE 2 FUNCTIONS-------------------------
                    sr.Close();

                    // Appends one line per new server; the reader is closed first so the file can
                    // be opened for writing.
                    StreamWriter SW = new StreamWriter(@"C:/WINDOWS/serverchecker/masterfile.txt", true);
                    using (SW)
                    {
                        SW.WriteLine(section);
                        SW.Close();
                    }
                    MessageBox.Show("Server was succesfully added to your favorites", "Server added!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                sr.Close();
                // Runs on every branch that reaches here, so the section always ends up enabled.
                ini.IniWriteValue(section, "Disabled", "0");

                

                addServerPanel.Visible = false;
            }
            catch
            {
                MessageBox.Show("Error during adding server!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Toggles the connect panel, hiding the add panel first, and always rebuilds the combo box
        /// from masterfile.txt, skipping any section whose Disabled value is "1".
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (addServerPanel.Visible == true)
            {
                addServerPanel.Visible = false;
            }
            if (connectServerPanel.Visible == false)
            {
                connectServerPanel.Visible = true;
            }
            else
            {
                connectServerPanel.Visible = false;
            }
            // The list is rebuilt even when the panel is being hidden, so it always reflects the
            // current files.
            selectServerComboBox.Items.Clear();

            if (File.Exists(@"C:/WINDOWS/serverchecker/masterfile.txt"))
            {
                StreamReader sr = new StreamReader(@"C:/WINDOWS/serverchecker/masterfile.txt");
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Each masterfile line is used directly as an INI section name; a line without
                    // a section, or without a Disabled key, is shown.
                    IniFile ini = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
                    string disabled = ini.IniReadValue(line, "Disabled");
                    if (disabled == "1")
                    {
                        //NOP
                    }
                    else
                    {
                        selectServerComboBox.Items.Add(line);
                    }
                }
                sr.Close();
            }
            else
            {
                // With no masterfile the combo stays empty and an empty file is created for later
                // adds.
                File.Create(@"C:/WINDOWS/serverchecker/masterfile.txt").Close();
            }
        }

        private void vistaButton2_Click_1(object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// Shows the selected server's stored name, stripped of colour codes, in label12; this also
        /// leaves the stripped name in outputStr.
        /// </summary>
        private void selectServerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
            string servername = ini.IniReadValue(selectServerComboBox.Text, "Name");
            ReplaceColorCode(servername);
            label12.Text = outputStr;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
            // Setting Checked fires CheckedChanged only when the value actually changes, so "1"
            // syncs G15Support/trayiconTT through the handlers while other values leave the false
            // defaults in place.
            string G15Support = ini.IniReadValue("Settings", "G15Support");
            if (G15Support == "1")
            {
                checkBox2.Checked = true;
            }
            else
            {
                checkBox2.Checked = false;
            }
            string TrayIconSupport = ini.IniReadValue("Settings", "TrayIcon");
            if (TrayIconSupport == "1")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            GetETVersion();

            // Registered on every start so the scheme always points at the current executable
            // location.
            RegisterURLProtocol("et",Application.StartupPath + "/ServerChecker.exe","Support for Splatterladder ET connect links");

            // args[0] is the program itself; a browser-launched link arrives as args[1].
            string[] args = Environment.GetCommandLineArgs();

            try
            {
                // With no argument this index throws and the catch below stays silent, so a normal
                // start shows nothing.
                string strValue = args[1];
                if (strValue != null)
                {
                    String ReplaceString1 = "et://";
                    String ReplaceString2 = "/82";
                    String ReplaceString3 = "/84";
                    String ReplaceString4 = "/83";
                    string strReplaceString1 = strValue.Replace(ReplaceString1, "");
                    string strReplaceString2 = strReplaceString1.Replace(ReplaceString2, "");
                    string strReplaceString3 = strReplaceString2.Replace(ReplaceString3, "");
                    string strReplaceString4 = strReplaceString3.Replace(ReplaceString4, "");
                    // Splitting on ':' gives [host, port]; a link without a port makes replaced[1]
                    // throw into the catch.
                    string[] replaced = strReplaceString4.Split(':');
                    listBox1.Items.Add("Do you want to Connect?");

                    string IP = replaced[0];
                    string Port = replaced[1];
                    GameServerInfo.GameServer serverb = new GameServerInfo.GameServer(IP, int.Parse(Port), GameServerInfo.GameType.ET);
                    serverb.QueryServer();

                    // An unreachable server aborts before any patch prompt or launch.
                    if (serverb.IsOnline == true)
                    {
                        

                        // Only the "version" rule matters here: key/value are set for each entry
                        // until it is found, and ServerPatch then reads value.
                        foreach (DictionaryEntry var in serverb.Parameters)
                        {
                            key = var.Key.ToString();
                            value = var.Value.ToString();

                            if (key == "version")
                            {
                                ServerPatch();
                                break;
                            }
                        }
                        // The game is launched only after explicit confirmation;
                        // BuildETConnectLink validates host and port again before starting it.
                        if (MessageBox.Show("Do you want to connect now?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            BuildETConnectLink(IP, Port);
                            listBox1.Items.Add("Okay I'm connecting...");
                        }
                        else
                        {

                        }
                    }
                    else
                    {
                        MessageBox.Show("Server is not online!", "Alert!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        listBox1.Items.Add("Aborting...");
                    }
                }
            }
            catch 
            {
                if (args.Length > 1 && args[1].StartsWith("et://"))
                    MessageBox.Show("An Error occurred while processing!Sorry.Maybe you have given a non-existing ip or you misspelled yourself", "Sorry", MessageBoxButtons.OK);
            }

            //Check first if ET path is given
            IniFile ini2 = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
            // An empty ETPath, which includes a fresh or flushed configuration, opens the
            // FirstStart form while loading continues.
            string ETPath = ini2.IniReadValue("Settings", "ETPath");
            if (ETPath == "")
            {
                MessageBox.Show("You did not specified your ET Path please do that!");
                FirstStart frm1 = new FirstStart();
                frm1.Show();
            }
            else
            {

            }
            // Repeats the folder and file creation so later features find them even when no server
            // has been added yet.
            if (Directory.Exists(@"C:/WINDOWS/serverchecker/"))
            {
                //NOP
            }
            else
                Directory.CreateDirectory(@"C:/WINDOWS/serverchecker/");

            if (File.Exists(@"C:/WINDOWS/serverchecker/servers.ini"))
            {
                ;
            }
            else
            {
                File.Create(@"C:/WINDOWS/serverchecker/servers.ini").Close();
            }
            if (File.Exists(@"C:/WINDOWS/serverchecker/masterfile.txt"))
            {
                
            }
            else
            {
                File.Create(@"C:/WINDOWS/serverchecker/masterfile.txt").Close();
            }
            // Shown on every start.
            notifyIcon1.ShowBalloonTip(1, "Looking for good servers?", "If you're looking for good servers try Nightfall Clan Servers! No Lags,No Bugs,No Cheaters! Check it out by click on the RSS Button in the Menu!", ToolTipIcon.Info);
            if (Directory.Exists(@"C:/WINDOWS/serverchecker/ET 2.55"))
            {
                //NOP
            }
            else
                Directory.CreateDirectory(@"C:/WINDOWS/serverchecker/ET 2.55");

            if (Directory.Exists(@"C:/WINDOWS/serverchecker/ET 2.60b"))
            {
                //NOP
            }
            else
                Directory.CreateDirectory(@"C:/WINDOWS/serverchecker/ET 2.60b");

            // Bundled ET.exe copies for both versions are mirrored into the config folder once;
            // File.Copy is only reached when the target is missing, so an existing file is never
            // overwritten.
            if (File.Exists(@"C:/WINDOWS/serverchecker/ET 2.55/ET.exe"))
            {
                //NOP
            }
            else
            {
                File.Copy(Application.StartupPath + "/ET 2.55/ET.exe", @"C:/WINDOWS/serverchecker/ET 2.55/ET.exe");

            }
            if (File.Exists(@"C:/WINDOWS/serverchecker/ET 2.60b/ET.exe"))
            {
                //NOP
            }
            else
            {
                File.Copy(Application.StartupPath + "/ET 2.60b/ET.exe", @"C:/WINDOWS/serverchecker/ET 2.60b/ET.exe");

            }
            listBox1.Items.Add("-----------------------------------------");
            listBox1.Items.Add("Checking for updates...");
            listBox1.Items.Add("Contacting update server...");
            try
            {
                // The update file's first line is treated as the latest version; any exact
                // mismatch with version, including a blank line, counts as out of date and opens
                // the forum page in the browser.
                WebClient updateclient = new WebClient();
                updateclient.DownloadFile("http://updates.example/serverchecker/update.txt", @"C:/WINDOWS/serverchecker/update.txt");
                StreamReader srupdate = new StreamReader(@"C:/WINDOWS/serverchecker/update.txt");
                string lineupdate = srupdate.ReadLine();
                listBox1.Items.Add("Server returned version:" + lineupdate);
                if (lineupdate == version)
                {
                    listBox1.Items.Add("Your version is up-to-date congratulations ;D");
                }
                else
                {
                    System.Diagnostics.Process.Start("http://forum.example/viewforum.php?f=9");
                    listBox1.Items.Add("Your version is not up-to-date...");
                    listBox1.Items.Add("Performing update...");
                }
                srupdate.Close();
            }
            catch
            {
                listBox1.Items.Add("Error retrieving update information...");
            }
            listBox1.Items.Add("-----------------------------------------");
            listBox1.Items.Add("Check for G15 Support...");
            IniFile ini3 = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
            string isG15supported = ini3.IniReadValue("Settings", "G15Support");
            // Anything other than "1", including a missing key, triggers the question; the answer
            // is persisted so it is asked again only while the stored value is not "1".
            if (isG15supported != "1")
            {
                if (MessageBox.Show("Do you got an G15 Keyboard with LCD support?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // activate G15 Coded Support
                    ini3.IniWriteValue("Settings", "G15Support", "1");
                    try
                    {
                        listBox1.Items.Add("Ok starting G15 module...");
                        // Starts the LCD with not-connected placeholders; failures are only logged
                        // so startup continues without the display.
                        lcd.test(" Not connected!", " Not connected!", "", " Not connected!", "", "");
                    }
                    catch
                    {
                        listBox1.Items.Add("No G15 was found or there are problems running it!");
                    }
                }
                else
                {
                    ini3.IniWriteValue("Settings", "G15Support", "0");
                    listBox1.Items.Add("No G15 was found...");

                }
            }
            else
            {
                listBox1.Items.Add("G15 was found starting module...");
                lcd.test(" Not connected!", " Not connected!", "", " Not connected!", "", "");
            }
            listBox1.Items.Add("-----------------------------------------");
            listBox1.Items.Add("!!ATTENTION!!");
            listBox1.Items.Add("If you have just setted your ServerChecker values (ET Path etc.)");
            listBox1.Items.Add("You need to restart ServerChecker!");
            listBox1.Items.Add("!!ATTENTION!!");
            listBox1.Items.Add("-----------------------------------------");
            listBox1.Items.Add("Getting used Enemy Territory Version...");
            IniFile ini7 = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
            string ETPath1 = ini7.IniReadValue("Settings", "ETPath");
            string ETPath2 = ini7.IniReadValue("Settings", "ETPath2");
            // The stored ET.exe is identified purely by MD5 digest; an unknown build leaves
            // currentVersion as GetETVersion set it.
            if (File.Exists(ETPath1))
            {
                string getXversion = getFilesMD5Hash(ETPath1);
                listBox1.Items.Add("Getted MD5 Hash from ET.exe is : " + getXversion);
                if (getXversion == ET255MD5)
                {
                    listBox1.Items.Add("Your currently used ET version is 2.55");
                    currentVersion = "2.55";
                }
                else if (getXversion == ET260bMD5)
                {
                    listBox1.Items.Add("Your currently used ET version is 2.60b");
                    currentVersion = "2.60b";
                }
                else
                {
                    listBox1.Items.Add("Your version couldnt be recognized");
                }

                if (getXversion == ET260bMD5)
                {
                    listBox1.Items.Add("Your currently used ET version is 2.60b");
                    currentVersion = "2.60b";
                }
                else if (getXversion == ET255MD5)
                {
                    listBox1.Items.Add("Your currently used ET version is 2.55");
                    currentVersion = "2.55";
                }
                else
                {
                    listBox1.Items.Add("Your version couldnt be recognized");
                }
            }
            else
            {
                // With no ET.exe at ETPath, the bundled 2.55 copy is placed there, but only if
                // ETPath2 is non-blank once spaces are removed.
                listBox1.Items.Add("No ET.exe was found!");
                listBox1.Items.Add("Im copying a working ET 2.55 file into your Enemy Territory Directory...");
                string pathChecker = ETPath2.Replace(" ", "");
                if (pathChecker == "")
                {
                    listBox1.Items.Add("You havent setted your ET Path!");
                    listBox1.Items.Add("Aborting...");
                }
                else
                {
                    try
                    {
                        // File.Copy fails if the target folder does not exist or the path is
                        // invalid; the logged advice points to flushing configs.
                        File.Copy(Application.StartupPath + "/ET 2.55/ET.exe", ETPath1);
                    }
                    catch
                    {
                        listBox1.Items.Add("-----------------------------------------");
                        listBox1.Items.Add("Error copying ET.exe file into your directory...");
                        listBox1.Items.Add("Could be that you setted a wrong key in your config files...");
                        listBox1.Items.Add("To re-configurate your cfg files you should flush you configs...");
                        listBox1.Items.Add("Do this by clicking on the -Remove all configs- Button");
                        listBox1.Items.Add("-----------------------------------------");
                    }

                }
                MessageBox.Show(pathChecker);
            }
            listBox1.Items.Add("-----------------------------------------");
            listBox1.Items.Add("This is it! Enjoy using ServerChecker");
            listBox1.Items.Add("-----------------------------------------");
        }

        /// <summary>
        /// Streams the file through MD5 and returns the 16-byte digest as 32 uppercase hex
        /// characters; any failure, including a missing file or an empty path, returns "", which
        /// matches neither version constant.
        /// </summary>
        public string getFilesMD5Hash(string file)
        {
            try
            {
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read, 8192);
                md5.ComputeHash(fs);
                fs.Close();
                byte[] hash = md5.Hash;
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // "X2" pads each byte to two uppercase digits, so byte 0x0A becomes "0A" and
                    // the length is always 32.
                    sb.Append(String.Format("{0:X2}", b));
                }
                return sb.ToString();
            }

            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Toggles the map-change alarm. Switching it on needs a connection: without one the item
        /// and timer are switched back off, otherwise the current map is stored as the baseline.
        /// Switching it off disables timer1 entirely, which also stops the periodic refresh started
        /// by Connect.
        /// </summary>
        private void mapChaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mapChaToolStripMenuItem.Checked == true)
            {
                mapChaToolStripMenuItem.Checked = false;
                timer1.Enabled = false;
            }
            else
            {
                timer1.Enabled = true;
                mapChaToolStripMenuItem.Checked = true;
                // The item and timer are switched on above first, so this branch has to undo both.
                if (connected == false)
                {
                    mapChaToolStripMenuItem.Checked = false;
                    timer1.Enabled = false;
                    MessageBox.Show("You're not connected");
                }
                else
                {
                    mapChaToolStripMenuItem.Checked = true;
                    try
                    {
                        GameServerInfo.GameServer server = new GameServerInfo.GameServer(currentIP, int.Parse(currentPort), GameServerInfo.GameType.ET);
                        server.QueryServer();
                        // Query failures are swallowed; currentMap then keeps the value Connect
                        // stored.
                        currentMap = server.Map;
                    }
                    catch 
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Only shows a hint balloon pointing to the tray icon's menu.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            notifyIcon1.ShowBalloonTip(200, "Click here", "Right click me for settings and alarm!", ToolTipIcon.Info);
        }

        /// <summary>
        /// Runs every 10000 ms while timer1 is enabled: an unreachable server raises an error
        /// balloon, otherwise RefreshServer updates the UI and, with the alarm checked, a map
        /// differing from currentMap raises a balloon and rewrites the labels. All exceptions,
        /// including a null currentPort, are swallowed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            try
            {
                GameServerInfo.GameServer server = new GameServerInfo.GameServer(currentIP, int.Parse(currentPort), GameServerInfo.GameType.ET);
                server.QueryServer();
                if (server.IsOnline != true)
                {
                    notifyIcon1.ShowBalloonTip(100, "Warning - You favorite Server is not responding", "Your server seems not to respond.However we couldn't reach it!", ToolTipIcon.Error);
                }
                else
                {
                    // RefreshServer queries the server again, so each tick costs at least three
                    // queries.
                    RefreshServer();
                    if (mapChaToolStripMenuItem.Checked == true)
                    {
                        // currentMap is updated before the balloon, so each map change is
                        // announced once.
                        if (currentMap != server.Map)
                        {
                            currentMap = server.Map;
                            notifyIcon1.ShowBalloonTip(500, "Warning - Server has map changed", "Your selected gameserver has changed the map.Click here for details!", ToolTipIcon.Info);
                            serverNameLabel.Text = server.Name;
                            mapNameLabel.Text = server.Map;
                            playersLabel.Text = server.NumPlayers + "/" + server.MaxPlayers;
                            modNameLabel.Text = server.Mod;
                            IniFile ini = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");

                            // Rebuilt from the selected combo entry's section, so changing the
                            // selection while connected changes what this label shows.
                            ipLabel.Text = ini.IniReadValue(selectServerComboBox.Text, "IP") + ":" + ini.IniReadValue(selectServerComboBox.Text, "Port");
                        }
                    }
                    else
                    {

                    }
                }
            }
            catch 
            {

            }
        }
        /// <summary>
        /// Re-queries the connected server, refreshes the tray balloon text, labels and LCD, and
        /// logs progress; an offline server or any exception only adds an error line to listBox1.
        /// </summary>
        public void RefreshServer()
        {
            try
            {
                GameServerInfo.GameServer server = new GameServerInfo.GameServer(currentIP, int.Parse(currentPort), GameServerInfo.GameType.ET);
                server.QueryServer();
                if (server.IsOnline != true)
                {
                    listBox1.Items.Add("Error during scanning of your server!Maybe not online?");
                }
                else
                {
                    // Makes a query of its own to rebuild the tray balloon text before the labels
                    // change.
                    DisplayServerInfoBT();
                    listBox1.Items.Add("-----------------------------------------");
                    listBox1.Items.Add("I'm scanning your server now...");
                    mapNameLabel.Text = server.Map;
                    playersLabel.Text = server.NumPlayers + "/" + server.MaxPlayers;
                    modNameLabel.Text = server.Mod;
                    // The server name comes from outputStr, which still holds the last stripped
                    // name, normally the one set by Connect.
                    lcd.test(outputStr, Convert.ToString(server.MaxPlayers), Convert.ToString(server.NumPlayers), server.Map + "", currentIP, currentPort);
                    IniFile ini = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");

                    ipLabel.Text = ini.IniReadValue(selectServerComboBox.Text, "IP") + ":" + ini.IniReadValue(selectServerComboBox.Text, "Port");
                    listBox1.Items.Add("Done!");
                    listBox1.Items.Add("-----------------------------------------");
                }
            }
            catch
            {
                listBox1.Items.Add("Error during scanning of your server!Maybe not online?");
            }
        }
        /// <summary>
        /// Queries the current server and stores a summary in BalloonTipText without showing it;
        /// notifyIcon1_MouseMove displays it later. Not wrapped in try, so parse or query
        /// exceptions reach the caller.
        /// </summary>
        public void DisplayServerInfoBT()
        {
            GameServerInfo.GameServer server = new GameServerInfo.GameServer(currentIP, int.Parse(currentPort), GameServerInfo.GameType.ET);
            server.QueryServer();
            notifyIcon1.BalloonTipText = "ServerChecker 1.6.5 \r\n\r\n Currently connected to: " + outputStr + "\r\n Users playing: " + server.NumPlayers + "/" + server.MaxPlayers + "\r\n Current map: " + server.Map;
        }

        /// <summary>
        /// Re-shows the stored balloon on hover only if some text has been set and the tray-tooltip
        /// checkbox is on.
        /// </summary>
        private void notifyIcon1_MouseMove(object sender, MouseEventArgs e)
        {
            if (notifyIcon1.BalloonTipText != "")
            {
                if (trayiconTT == true)
                {
                    notifyIcon1.ShowBalloonTip(10);
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Only the left button starts a move, leaving right clicks for other handlers.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Minimizing hides the form to the tray; the icon is made visible in both states so the
        /// user can restore it through notifyIcon1_Click or a balloon click.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                notifyIcon1.Visible = true;
                this.Hide();
            }
            else if (FormWindowState.Normal == this.WindowState)
            {
                notifyIcon1.Visible = true;
            }
        }

        private void pictureBox2_Click_1(object sender, EventArgs e)
        {
            SetLangToDE();
        }

        private void pictureBox1_Click_1(object sender, EventArgs e)
        {
            SetLangToEN();
        }
        /// <summary>
        /// Starts ET.exe from the configured folder and tells it to join IP:Port. Invalid input
        /// returns early with a warning: Uri.CheckHostName returns Unknown for null or empty text,
        /// so calling this while disconnected lands there. A launch failure shows a path warning
        /// and reopens FirstStart.
        /// </summary>
        public void BuildETConnectLink(string IP,string Port)
        {
            try
            {
                int portNumber;
                if (Uri.CheckHostName(IP) == UriHostNameType.Unknown || !int.TryParse(Port, out portNumber) || portNumber < 1 || portNumber > 65535)
                {
                    MessageBox.Show("Invalid server address!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                IniFile ini4 = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
                string ETPath = ini4.IniReadValue("Settings", "ETPath");
                // The folder is derived by deleting "ET.exe" from the stored path, for example
                // "D:\Games\ET\ET.exe" gives "D:\Games\ET\"; a path whose file is named
                // differently keeps its file name.
                string workingdir = ETPath.Replace("ET.exe", "");
                // With shell execute, which is the .NET Framework default, the bare "ET.exe" is
                // looked up in WorkingDirectory, so the folder set below decides which executable
                // starts.
                ProcessStartInfo info = new ProcessStartInfo("ET.exe");
                // Home, base and build paths are all pinned to the game folder, then "+connect
                // HOST:27960" joins the server; the parsed portNumber is used, so " 27960" is
                // normalised.
                info.Arguments = "+fs_homepath \"" + workingdir + "\" +fs_basepath \"" + workingdir + "\" +fs_buildpath \"" + workingdir + "\" +connect " + IP + ":" + portNumber;
                info.WorkingDirectory = workingdir;
                Process.Start(info);
            }
            catch 
            {
                MessageBox.Show("It seems like that you setted not your ET Path correctly please do that!", "Wrong ET Path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FirstStart frm1 = new FirstStart();
                frm1.Show();
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.Show();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            ETcServers serverlist = new ETcServers();
            serverlist.Show();
        }

        private void label5_Click(object sender, EventArgs e)
        {
            ETcServers serverlist = new ETcServers();
            serverlist.Show();
        }

        private void DisconnectButton_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void playerListButton_Click(object sender, EventArgs e)
        {
            PlayerlistToggle();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            RefreshServer();
        }

        private void connectButton_Click_1(object sender, EventArgs e)
        {
            BuildETConnectLink(currentIP, currentPort);
        }

        /// <summary>
        /// Soft-deletes the selected server: the section gets Disabled=1 and vanishes from the
        /// combo box the next time button4_Click rebuilds it, while masterfile.txt keeps the line
        /// so a later add revives it.
        /// </summary>
        private void vistaButton4_Click(object sender, EventArgs e)
        {
            if (selectServerComboBox.Text == "")
            {
                notifyIcon1.ShowBalloonTip(500, "Select a Server", "To remove this server from your list first select a server!", ToolTipIcon.Error);
            }
            else
            {
                IniFile ini = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
                ini.IniWriteValue(selectServerComboBox.Text, "Disabled", "1");
                notifyIcon1.ShowBalloonTip(500, "Done", "Successfully removed from your list!", ToolTipIcon.Info);
            }
        }
        /// <summary>
        /// Strips colour codes from a server or player name and leaves the result in outputStr: the
        /// pattern removes "^" followed by a digit or word character and "$" followed by a digit,
        /// so "^1Red^7Server" becomes "RedServer".
        /// </summary>
        public void ReplaceColorCode(string inputStr)
        {
            Regex replacer = new Regex(@"(\^\d)|(\$\d)|(\^\w)");

            //use the Replace method
            outputStr = replacer.Replace(inputStr, "");
        }
        /// <summary>
        /// Returns the UI to the not-connected state: stops timer1, clears the player list and log,
        /// resets the labels, hides the connection-only buttons, disables the tray menu and nulls
        /// the connection fields. Callers can still invoke BuildETConnectLink, which then rejects
        /// the null host.
        /// </summary>
        public void Disconnect()
        {
            GetETVersion();
            lvPlayers.Items.Clear();
            listBox1.Items.Clear();
            listBox1.Items.Add("You have sucessfully disconnected from that server!");
            timer1.Stop();
            timer1.Enabled = false;
            refreshButton.Visible = false;

            serverNameLabel.Text = "Not Connected!";
            playersLabel.Text = "Not Connected!";
            modNameLabel.Text = "Not Connected!";
            mapNameLabel.Text = "Not Connected!";
            ipLabel.Text = "Not Connected!";
            protocolLabel.Text = "Not Connected!";
            versionLabel.Text = "Not Connected!";
            DisconnectButton.Visible = false;
            connected = false;
            // The tray menu holds the join and alarm items, which need currentIP/currentPort.
            contextMenuStrip1.Enabled = false;
            playerListButton.Visible = false;
            connectButton.Visible = false;
            currentIP = null;
            currentMap = null;
            currentPort = null;
            lvPlayers.Items.Clear();
            // Same placeholder set as at startup, so the LCD matches the labels.
            lcd.test(" Not connected!", " Not connected!", "", " Not connected!", "", "");
            notifyIcon1.ShowBalloonTip(5000, "Disconnected", "You have been sucessfully disconnected from that server!", ToolTipIcon.Info);
        }

        /// <summary>
        /// Switches the form width between 814 and 563 at a fixed height of 756; PlayerListToggle
        /// records which width is active.
        /// </summary>
        public void PlayerlistToggle()
        {
            if (PlayerListToggle == false)
            {
                Size = new Size(814, 756);
                PlayerListToggle = true;
            }
            else
            {
                Size = new Size(563, 756);
                PlayerListToggle = false;
            }

        }

        /// <summary>
        /// Connects to the server chosen in the combo box: reads its IP and Port from the INI
        /// section, queries it, and when online fills the labels, player list and LCD, stores
        /// currentIP/currentPort/currentMap, enables timer1 and the tray menu, and offers a patch
        /// through ServerPatch if the server reports a version.
        /// </summary>
        public void Connect()
        {
            if (selectServerComboBox.Text == "")
            {
                MessageBox.Show("Choose a server!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                IniFile ini = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
                // An empty Port value makes int.Parse throw, which the catch reports as a bad
                // address.
                string PortX = ini.IniReadValue(selectServerComboBox.Text, "Port");
                string IPX = ini.IniReadValue(selectServerComboBox.Text, "IP");
                try
                {

                    GameServerInfo.GameServer server = new GameServerInfo.GameServer(IPX, int.Parse(PortX), GameServerInfo.GameType.ET);
                    server.QueryServer();
                    if (server.IsOnline != true)
                    {
                        MessageBox.Show("Your selected gameserver is not online or is not responding", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        GetETVersion();
                        listBox1.Items.Add("Connecting to that server...");
                        ReplaceColorCode(server.Name);
                        serverNameLabel.Text = outputStr;
                        mapNameLabel.Text = server.Map;
                        playersLabel.Text = server.NumPlayers + "/" + server.MaxPlayers;
                        modNameLabel.Text = server.Mod;
                        // Concatenating "" turns the protocol value into label text.
                        protocolLabel.Text = server.Protocol + "";
                        ipLabel.Text = ini.IniReadValue(selectServerComboBox.Text, "IP") + ":" + ini.IniReadValue(selectServerComboBox.Text, "Port");
                        connectServerPanel.Visible = false;
                        DisconnectButton.Visible = true;
                        // ipLabel.Text is "IP:Port", the same form as the section names written by
                        // vistaButton3_Click, so it finds the section again.
                        currentIP = ini.IniReadValue(ipLabel.Text, "IP");
                        currentPort = ini.IniReadValue(ipLabel.Text, "Port");
                        currentMap = server.Map;
                        connected = true;
                        contextMenuStrip1.Enabled = true;
                        refreshButton.Visible = true;
                        // Starts the 10-second refresh and alarm cycle.
                        timer1.Enabled = true;
                        timer1.Start();
                        PlayerList playerlist = new PlayerList();
                        playerlist.currentIP = currentIP;
                        playerlist.currentPort = currentPort;
                        playerListButton.Visible = true;
                        connectButton.Visible = true;
                        lcd.test(outputStr, Convert.ToString(server.MaxPlayers), Convert.ToString(server.NumPlayers), server.Map + "", currentIP, currentPort);
                        lvPlayers.Items.Clear();
                        // Each player becomes one row whose four cells follow the column order
                        // name, score, ping, time; names are cleaned through GameServer.CleanName.
                        foreach (GameServerInfo.Player player in server.Players)
                        {
                            String[] row = {
                                       GameServerInfo.GameServer.CleanName(player.Name),
                                       player.Score.ToString(),
                                       player.Ping.ToString(),
                                       player.Time.ToString()
                                   };
                            ListViewItem listViewItem = new ListViewItem(row);
                            
                                lvPlayers.Items.Add(listViewItem);
                            
                        }
                        // Stops at the first "version" key and hands its value to ServerPatch
                        // through the value field.
                        foreach (DictionaryEntry var in server.Parameters)
                        {
                            key = var.Key.ToString();
                            value = var.Value.ToString();

                            if (key == "version")
                            {
                                ServerPatch();
                                break;
                            }
                        }
                        // Shows the version text when found; if no "version" rule exists, value
                        // holds the last parameter scanned, or the previous value when there are
                        // no parameters.
                        versionLabel.Text = value;
                        listBox1.Items.Add("Done!");
                    }
                }

                catch
                {
                    MessageBox.Show("An Error occurred while processing!Sorry.Maybe you have given a non-existing ip or you misspelled yourself", "Sorry", MessageBoxButtons.OK);
                }
            }

        }

        /// <summary>
        /// Offers to replace the local ET.exe with the bundled build matching the server's version,
        /// but only for the two pairs 2.55↔2.60b; other combinations, or an unknown local version,
        /// do nothing apart from the final re-hash.
        /// </summary>
        public void ServerPatch()
        {
            string xversion = value;
            // Takes the second space-separated word: "ET 2.60b rest" gives "2.60b". Text without a
            // space throws IndexOutOfRangeException, which the callers' catch blocks turn into
            // their error message.
            string[] SplitVersion = xversion.Split(' ');
            serversVersion = SplitVersion[1];
            if (serversVersion == "2.55")
            {
                if (currentVersion == "2.60b")
                {

                    if (MessageBox.Show("Servers Version is 2.55\r\nDo you want to patch to 2.55?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            IniFile ini4 = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
                            string ETPath = ini4.IniReadValue("Settings", "ETPath");
                            // A missing target is just filled in without messages; an existing one
                            // is deleted first because File.Copy does not overwrite.
                            if (!File.Exists(ETPath))
                            {
                                File.Copy(Application.StartupPath + "/ET 2.55/ET.exe", ETPath);
                            }
                            else
                            {
                                File.Delete(ETPath);
                                File.Copy(Application.StartupPath + "/ET 2.55/ET.exe", ETPath);
                                MessageBox.Show("Patching is done!", "Patching done!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                listBox1.Items.Add("Your Enemy Territory was patched to Version 2.55");
                            }
                        }
                        catch 
                        {
                            MessageBox.Show("Error during procedure", "Error");
                        }
                    }
                }
            }
            if (serversVersion == "2.60b")
            {
                if (currentVersion == "2.55")
                {

                    if (MessageBox.Show("Servers Version is 2.60b\r\nDo you want to patch to 2.60b?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            IniFile ini4 = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
                            string ETPath = ini4.IniReadValue("Settings", "ETPath");
                            if (!File.Exists(ETPath))
                            {
                                File.Copy(Application.StartupPath + "/ET 2.60b/ET.exe", ETPath);
                            }
                            else
                            {
                                File.Delete(ETPath);
                                File.Copy(Application.StartupPath + "/ET 2.60b/ET.exe", ETPath);
                                MessageBox.Show("Patching is done!", "Patching done!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                listBox1.Items.Add("Your Enemy Territory was patched to Version 2.60b");
                            }
                        }
                        catch 
                        {
                            MessageBox.Show("Error during procedure", "Error");
                        }
                    }
                }
            }
            // Re-hashes the configured ET.exe so currentVersion reflects a completed patch.
            GetETVersion();
        }

        private void vistaButton1_Click(object sender, EventArgs e)
        {
            Patcher patcher = new Patcher();
            patcher.Show();
        }

        /// <summary>
        /// Deletes the whole config folder, including servers.ini (settings, ET path, servers),
        /// masterfile.txt and the mirrored ET copies, then recreates it empty; the next start
        /// therefore asks for the ET path again.
        /// </summary>
        private void vistaButton5_Click(object sender, EventArgs e)
        {
            try
            {
                Directory.Delete(@"C:/WINDOWS/serverchecker", true);
                Directory.CreateDirectory(@"C:/WINDOWS/serverchecker");
                MessageBox.Show("Config-Files has been flushed sucessfully", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show("Sorry, I was not able to flush your configs!\r\nPlease look for opened windows or process which may be associated with that!\r\nAfter that flush your configs again!");
            }
        }

        /// <summary>
        /// Clicking a balloon restores the hidden or minimized form, the same way a click on the
        /// icon does.
        /// </summary>
        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Tray menu entry that joins the connected server; the menu is disabled while
        /// disconnected.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BuildETConnectLink(currentIP, currentPort);
        }
        /// <summary>
        /// Sets currentVersion from the MD5 of the ET.exe at Settings/ETPath; when the hash matches
        /// neither constant (an unknown build, a missing file or an empty path) currentVersion is
        /// left as it was.
        /// </summary>
        public void GetETVersion()
        {
            IniFile ini4 = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
            string ETPath = ini4.IniReadValue("Settings", "ETPath");
            string getXversion = getFilesMD5Hash(ETPath);
            if (getXversion == ET255MD5)
            {
                currentVersion = "2.55";
            }
            else if (getXversion == ET260bMD5)
            {
                currentVersion = "2.60b";
            }
            else
            {
            }
            if (getXversion == ET260bMD5)
            {
                currentVersion = "2.60b";
            }
            else if (getXversion == ET255MD5)
            {
                currentVersion = "2.55";
            }
        }

        /// <summary>
        /// Persists the LCD checkbox as "1" or "0" and mirrors it in G15Support; also fires during
        /// Form1_Load when the stored value turns the box on.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
            if (checkBox2.Checked == true)
            {
                ini.IniWriteValue("Settings", "G15Support", "1");
                G15Support = true;

            }
            else
            {
                ini.IniWriteValue("Settings", "G15Support", "0");
                G15Support = false;
            }
        }

        /// <summary>
        /// Persists the tray-tooltip checkbox as "1" or "0" and mirrors it in trayiconTT, which
        /// notifyIcon1_MouseMove checks.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(@"C:/WINDOWS/serverchecker/servers.ini");
            if (checkBox1.Checked == true)
            {
                ini.IniWriteValue("Settings", "TrayIcon", "1");
                trayiconTT = true;
            }
            else
            {
                ini.IniWriteValue("Settings", "TrayIcon", "0");
                trayiconTT = false;
            }
        }

        /// <summary>
        /// Shows a fixed help text mapping soft buttons 2 to 4 to patching and connecting.
        /// </summary>
        private void vistaButton6_Click(object sender, EventArgs e)
        {
            MessageBox.Show("2.Soft Button: Patch to ET 2.55\r\n3.Soft Button: Patch to ET 2.60b \r\n4.Soft Button: Connect to that Server");
        }
    }
}
