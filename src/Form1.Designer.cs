namespace ServerChecker
{
    partial class Form1
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                notifyIcon1.Dispose(); // Mono's NotifyIcon does not add itself to components
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setAlarmForThisServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapChaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.serverNameLabel = new System.Windows.Forms.Label();
            this.playersLabel = new System.Windows.Forms.Label();
            this.modNameLabel = new System.Windows.Forms.Label();
            this.mapNameLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.button11 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.addServerPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.portTextBox = new System.Windows.Forms.TextBox();
            this.serverIPTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.connectServerPanel = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.selectServerComboBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ipLabel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lvPlayers = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colScore = new System.Windows.Forms.ColumnHeader();
            this.colPing = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.protocolLabel = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.versionLabel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.vistaButton3 = new VistaButtonTest.VistaButton();
            this.vistaButton4 = new VistaButtonTest.VistaButton();
            this.vistaButton2 = new VistaButtonTest.VistaButton();
            this.vistaButton1 = new VistaButtonTest.VistaButton();
            this.refreshButton = new VistaButtonTest.VistaButton();
            this.connectButton = new VistaButtonTest.VistaButton();
            this.DisconnectButton = new VistaButtonTest.VistaButton();
            this.playerListButton = new VistaButtonTest.VistaButton();
            this.vistaButton5 = new VistaButtonTest.VistaButton();
            this.vistaButton6 = new VistaButtonTest.VistaButton();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel2.SuspendLayout();
            this.addServerPanel.SuspendLayout();
            this.connectServerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
            this.notifyIcon1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseMove);
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.setAlarmForThisServerToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // setAlarmForThisServerToolStripMenuItem
            // 
            this.setAlarmForThisServerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mapChaToolStripMenuItem});
            resources.ApplyResources(this.setAlarmForThisServerToolStripMenuItem, "setAlarmForThisServerToolStripMenuItem");
            this.setAlarmForThisServerToolStripMenuItem.Name = "setAlarmForThisServerToolStripMenuItem";
            // 
            // mapChaToolStripMenuItem
            // 
            this.mapChaToolStripMenuItem.Name = "mapChaToolStripMenuItem";
            resources.ApplyResources(this.mapChaToolStripMenuItem, "mapChaToolStripMenuItem");
            this.mapChaToolStripMenuItem.Click += new System.EventHandler(this.mapChaToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::ServerChecker.Properties.Resources.x;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label6.Name = "label6";
            // 
            // serverNameLabel
            // 
            resources.ApplyResources(this.serverNameLabel, "serverNameLabel");
            this.serverNameLabel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.serverNameLabel.Name = "serverNameLabel";
            // 
            // playersLabel
            // 
            resources.ApplyResources(this.playersLabel, "playersLabel");
            this.playersLabel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.playersLabel.Name = "playersLabel";
            // 
            // modNameLabel
            // 
            resources.ApplyResources(this.modNameLabel, "modNameLabel");
            this.modNameLabel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.modNameLabel.Name = "modNameLabel";
            // 
            // mapNameLabel
            // 
            resources.ApplyResources(this.mapNameLabel, "mapNameLabel");
            this.mapNameLabel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.mapNameLabel.Name = "mapNameLabel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.label4.ForeColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ServerChecker.Properties.Resources.EN;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click_1);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ServerChecker.Properties.Resources.DE;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click_1);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.label7.ForeColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.panel2.Controls.Add(this.checkBox2);
            this.panel2.Controls.Add(this.button11);
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Controls.Add(this.button10);
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.label7);
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // button11
            // 
            this.button11.BackgroundImage = global::ServerChecker.Properties.Resources.feed;
            resources.ApplyResources(this.button11, "button11");
            this.button11.Name = "button11";
            this.toolTip1.SetToolTip(this.button11, resources.GetString("button11.ToolTip"));
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button10
            // 
            this.button10.BackgroundImage = global::ServerChecker.Properties.Resources.house;
            resources.ApplyResources(this.button10, "button10");
            this.button10.Name = "button10";
            this.toolTip1.SetToolTip(this.button10, resources.GetString("button10.ToolTip"));
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.toolTip1.SetToolTip(this.button4, resources.GetString("button4.ToolTip"));
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::ServerChecker.Properties.Resources.wrench;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.toolTip1.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::ServerChecker.Properties.Resources.add;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Click me to get your server information!";
            // 
            // addServerPanel
            // 
            this.addServerPanel.Controls.Add(this.vistaButton3);
            this.addServerPanel.Controls.Add(this.label5);
            this.addServerPanel.Controls.Add(this.portTextBox);
            this.addServerPanel.Controls.Add(this.serverIPTextBox);
            this.addServerPanel.Controls.Add(this.label9);
            this.addServerPanel.Controls.Add(this.label10);
            this.addServerPanel.Controls.Add(this.label8);
            resources.ApplyResources(this.addServerPanel, "addServerPanel");
            this.addServerPanel.Name = "addServerPanel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Name = "label5";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // portTextBox
            // 
            resources.ApplyResources(this.portTextBox, "portTextBox");
            this.portTextBox.Name = "portTextBox";
            // 
            // serverIPTextBox
            // 
            resources.ApplyResources(this.serverIPTextBox, "serverIPTextBox");
            this.serverIPTextBox.Name = "serverIPTextBox";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label8.Name = "label8";
            // 
            // connectServerPanel
            // 
            this.connectServerPanel.Controls.Add(this.vistaButton4);
            this.connectServerPanel.Controls.Add(this.vistaButton2);
            this.connectServerPanel.Controls.Add(this.label12);
            this.connectServerPanel.Controls.Add(this.selectServerComboBox);
            this.connectServerPanel.Controls.Add(this.label15);
            resources.ApplyResources(this.connectServerPanel, "connectServerPanel");
            this.connectServerPanel.Name = "connectServerPanel";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label12.Name = "label12";
            // 
            // selectServerComboBox
            // 
            this.selectServerComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.selectServerComboBox, "selectServerComboBox");
            this.selectServerComboBox.Name = "selectServerComboBox";
            this.selectServerComboBox.SelectedIndexChanged += new System.EventHandler(this.selectServerComboBox_SelectedIndexChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label15.Name = "label15";
            // 
            // ipLabel
            // 
            resources.ApplyResources(this.ipLabel, "ipLabel");
            this.ipLabel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.ipLabel.Name = "ipLabel";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label14.Name = "label14";
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lvPlayers
            // 
            this.lvPlayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colScore,
            this.colPing,
            this.colTime});
            this.lvPlayers.FullRowSelect = true;
            this.lvPlayers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.lvPlayers, "lvPlayers");
            this.lvPlayers.Name = "lvPlayers";
            this.lvPlayers.UseCompatibleStateImageBehavior = false;
            this.lvPlayers.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colScore
            // 
            resources.ApplyResources(this.colScore, "colScore");
            // 
            // colPing
            // 
            resources.ApplyResources(this.colPing, "colPing");
            // 
            // colTime
            // 
            resources.ApplyResources(this.colTime, "colTime");
            // 
            // protocolLabel
            // 
            resources.ApplyResources(this.protocolLabel, "protocolLabel");
            this.protocolLabel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.protocolLabel.Name = "protocolLabel";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label16.Name = "label16";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            resources.GetString("listBox1.Items")});
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            // 
            // versionLabel
            // 
            resources.ApplyResources(this.versionLabel, "versionLabel");
            this.versionLabel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.versionLabel.Name = "versionLabel";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label13.Name = "label13";
            // 
            // vistaButton3
            // 
            this.vistaButton3.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton3.ButtonText = "Add";
            resources.ApplyResources(this.vistaButton3, "vistaButton3");
            this.vistaButton3.Name = "vistaButton3";
            this.vistaButton3.Click += new System.EventHandler(this.vistaButton3_Click);
            // 
            // vistaButton4
            // 
            this.vistaButton4.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton4.ButtonText = "Remove this Server";
            resources.ApplyResources(this.vistaButton4, "vistaButton4");
            this.vistaButton4.Name = "vistaButton4";
            this.vistaButton4.Click += new System.EventHandler(this.vistaButton4_Click);
            // 
            // vistaButton2
            // 
            this.vistaButton2.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton2.ButtonText = "Connect";
            resources.ApplyResources(this.vistaButton2, "vistaButton2");
            this.vistaButton2.Name = "vistaButton2";
            this.vistaButton2.Click += new System.EventHandler(this.vistaButton2_Click_1);
            // 
            // vistaButton1
            // 
            this.vistaButton1.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton1.ButtonText = "Patcher";
            resources.ApplyResources(this.vistaButton1, "vistaButton1");
            this.vistaButton1.Name = "vistaButton1";
            this.vistaButton1.Click += new System.EventHandler(this.vistaButton1_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.BackColor = System.Drawing.Color.Transparent;
            this.refreshButton.ButtonText = "Refresh";
            resources.ApplyResources(this.refreshButton, "refreshButton");
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // connectButton
            // 
            this.connectButton.BackColor = System.Drawing.Color.Transparent;
            this.connectButton.ButtonText = "Connect via ET";
            resources.ApplyResources(this.connectButton, "connectButton");
            this.connectButton.Name = "connectButton";
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click_1);
            // 
            // DisconnectButton
            // 
            this.DisconnectButton.BackColor = System.Drawing.Color.Transparent;
            this.DisconnectButton.ButtonText = "Disconnect";
            resources.ApplyResources(this.DisconnectButton, "DisconnectButton");
            this.DisconnectButton.Name = "DisconnectButton";
            this.DisconnectButton.Click += new System.EventHandler(this.DisconnectButton_Click);
            // 
            // playerListButton
            // 
            this.playerListButton.BackColor = System.Drawing.Color.Transparent;
            this.playerListButton.ButtonText = "Playerlist";
            resources.ApplyResources(this.playerListButton, "playerListButton");
            this.playerListButton.Name = "playerListButton";
            this.playerListButton.Click += new System.EventHandler(this.playerListButton_Click);
            // 
            // vistaButton5
            // 
            this.vistaButton5.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton5.ButtonText = "Remove all Configs";
            resources.ApplyResources(this.vistaButton5, "vistaButton5");
            this.vistaButton5.Name = "vistaButton5";
            this.vistaButton5.Click += new System.EventHandler(this.vistaButton5_Click);
            // 
            // vistaButton6
            // 
            this.vistaButton6.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton6.ButtonText = "G15 Help";
            resources.ApplyResources(this.vistaButton6, "vistaButton6");
            this.vistaButton6.Name = "vistaButton6";
            this.vistaButton6.Click += new System.EventHandler(this.vistaButton6_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(86)))), ((int)(((byte)(98)))));
            this.Controls.Add(this.vistaButton6);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.lvPlayers);
            this.Controls.Add(this.vistaButton5);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.vistaButton1);
            this.Controls.Add(this.protocolLabel);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.connectButton);
            this.Controls.Add(this.DisconnectButton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.playerListButton);
            this.Controls.Add(this.ipLabel);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.connectServerPanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.addServerPanel);
            this.Controls.Add(this.mapNameLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.modNameLabel);
            this.Controls.Add(this.playersLabel);
            this.Controls.Add(this.serverNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.addServerPanel.ResumeLayout(false);
            this.addServerPanel.PerformLayout();
            this.connectServerPanel.ResumeLayout(false);
            this.connectServerPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label serverNameLabel;
        public System.Windows.Forms.Label playersLabel;
        public System.Windows.Forms.Label modNameLabel;
        public System.Windows.Forms.Label mapNameLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel addServerPanel;
        private System.Windows.Forms.TextBox portTextBox;
        private System.Windows.Forms.TextBox serverIPTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Panel connectServerPanel;
        private System.Windows.Forms.ComboBox selectServerComboBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem setAlarmForThisServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapChaToolStripMenuItem;
        public System.Windows.Forms.Label ipLabel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.ListView lvPlayers;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colScore;
        private System.Windows.Forms.ColumnHeader colPing;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.Button button11;
        public System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Label label5;
        private VistaButtonTest.VistaButton playerListButton;
        private VistaButtonTest.VistaButton DisconnectButton;
        private VistaButtonTest.VistaButton connectButton;
        private VistaButtonTest.VistaButton refreshButton;
        private VistaButtonTest.VistaButton vistaButton2;
        private VistaButtonTest.VistaButton vistaButton3;
        private VistaButtonTest.VistaButton vistaButton4;
        public System.Windows.Forms.Label protocolLabel;
        private System.Windows.Forms.Label label16;
        private VistaButtonTest.VistaButton vistaButton1;
        public System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        public System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private VistaButtonTest.VistaButton vistaButton5;
        private VistaButtonTest.VistaButton vistaButton6;
    }
}
