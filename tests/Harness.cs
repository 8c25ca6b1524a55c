using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using INIMANAGER;

namespace ServerChecker.Tests
{
    /// <summary>The program's world for one test: a fresh ET folder as the working folder, the forms' parts by name.</summary>
    static class Harness
    {
        /// <summary>
        /// Designer fields are private, so non-public members must be found too.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string Bin = Path.GetDirectoryName(typeof(Harness).Assembly.Location);
        /// <summary>
        /// On Unix this path has no root, so it resolves under the current folder. Each test's
        /// fresh ET folder therefore gets its own settings.
        /// </summary>
        public const string Ini = "C:/WINDOWS/serverchecker/servers.ini";

        /// <summary>A new ET folder holding ET.exe, its path with a space as the default install folder's has; set up: servers.ini as
        /// the first-start setup leaves it (G15 answered), and the patch copies the first main-window start makes (the test host is not started from here).</summary>
        public static string EtFolder(bool setUp = true)
        {
            string dir = Path.Combine(Path.GetTempPath(), "sc " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Bin, "ET 2.60b/ET.exe"), Path.Combine(dir, "ET.exe"));
            // This must come before the setup writes below, or the relative settings path would
            // land in the previous test's folder.
            Environment.CurrentDirectory = dir;
            if (setUp)
            {
                Directory.CreateDirectory("C:/WINDOWS/serverchecker");
                IniFile ini = new IniFile(Ini);
                ini.IniWriteValue("Settings", "ETPath", dir + "/ET.exe");
                ini.IniWriteValue("Settings", "ETPath2", dir);
                ini.IniWriteValue("Settings", "G15Support", "1");
                foreach (string v in new[] { "ET 2.55", "ET 2.60b" })
                {
                    Directory.CreateDirectory("C:/WINDOWS/serverchecker/" + v);
                    File.Copy(Path.Combine(Bin, v, "ET.exe"), "C:/WINDOWS/serverchecker/" + v + "/ET.exe");
                }
            }
            return dir;
        }

        /// <summary>The line the ET stand-in logs when it is started connected to the server from this ET folder.</summary>
        public static string GameStarted(string server)
        {
            // Spaces are escaped with a backslash and a slash is added: "/tmp/sc 1a2b" gives
            // "/tmp/sc\ 1a2b/".
            string dir = Environment.CurrentDirectory.Replace(" ", "\\ ") + "/";
            return "ET 2.60b +fs_homepath " + dir + " +fs_basepath " + dir + " +fs_buildpath " + dir + " +connect " + server;
        }

        public static T Get<T>(object o, string name)
        {
            // GetField and GetProperty do not return private members of base classes, so each base
            // type is searched in turn.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null) return (T)p.GetValue(o, null);
            }
            // A missing member throws instead of giving a default, so a renamed control fails the
            // test at once.
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>Clicks a control or menu item of a form, through the handler its designer wired.</summary>
        public static void Click(object form, string name)
        {
            object c = Get<object>(form, name);
            // A ToolStripItem is not a Control, so it is clicked through PerformClick. Controls go
            // through the protected OnClick, which raises Click.
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick();
            else typeof(Control).GetMethod("OnClick", All).Invoke(c, new object[] { EventArgs.Empty });
        }

        public static void Pump(int ms)
        {
            Stopwatch w = Stopwatch.StartNew();
            // The do-while pumps messages at least once, even when ms is 0.
            do { Application.DoEvents(); System.Threading.Thread.Sleep(10); } while (w.ElapsedMilliseconds < ms);
        }

        public static bool WaitFor(Func<bool> done, int ms = 5000)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done() && w.ElapsedMilliseconds < ms) Pump(20);
            // The condition is checked once more after the deadline, so a late success still
            // counts.
            return done();
        }

        /// <summary>The main window as the program opens it (Form1_Load runs).</summary>
        public static Form1 MainWindow()
        {
            Form1 f = new Form1();
            f.Show();
            // The short pump lets Load and the messages it queued run before the test goes on.
            Pump(100);
            return f;
        }

        public static string[] Log(Form1 f)
        {
            return f.listBox1.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }
    }

    /// <summary>Answers the program's modal dialogs while a test runs, and keeps what they and the tray balloons said.</summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        /// <summary>
        /// Used only for Yes/No boxes; every other box is answered OK.
        /// </summary>
        public DialogResult Answer = DialogResult.Yes;
        public FileDialog FileDialog;
        public string FileName;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, only while messages are pumped: in Pump,
        /// in DoEvents or inside a modal dialog's loop.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };

        public Dialogs()
        {
            timer.Tick += delegate { Check(); };
            timer.Start();
        }

        public void Check()
        {
            // The list is copied because closing a form changes OpenForms while it is being
            // walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                string type = f.GetType().Name;
                // A box whose DialogResult is already set is answered but not yet closed. Skipping
                // it records each box only once.
                if (type == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                {
                    // MessageBoxForm, BalloonWindow, DialogForm and the fields read here are
                    // Mono's internal names, so this works on Mono only.
                    Seen.Add(f.Text + ": " + Harness.Get<string>(f, "msgbox_text"));
                    MessageBoxButtons b = Harness.Get<MessageBoxButtons>(f, "msgbox_buttons");
                    f.DialogResult = b == MessageBoxButtons.YesNo ? Answer : DialogResult.OK;
                }
                else if (type == "BalloonWindow" && f.Visible)
                {
                    Seen.Add("Balloon " + Harness.Get<string>(f, "Title") + ": " + Harness.Get<string>(f, "Text"));
                    f.Close();
                }
                else if (type == "DialogForm" && FileDialog != null && f.Visible)
                {
                    // Types the chosen name into the dialog and presses its Open button, as a user
                    // would.
                    Harness.Get<ComboBox>(FileDialog, "fileNameComboBox").Text = FileName;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(FileDialog, new object[] { null, EventArgs.Empty });
                }
            }
        }

        public bool Saw(string text)
        {
            // Check runs first, to catch a dialog that opened after the last tick.
            Check();
            return Seen.Any(s => s.Contains(text));
        }

        public override string ToString()
        {
            return string.Join("\n", Seen);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
