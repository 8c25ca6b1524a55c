/*
 * Tests for the main window as Form1_Load opens it: settings read from servers.ini, the et: link
 * registration, the start log, the first-start setup, the language flags, the saved checkboxes,
 * removing all configs, the About box and the G15 help. Every test opens the window inside a
 * Dialogs object, whose timer answers message boxes with Answer (Yes unless set) and records them
 * in Seen.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using INIMANAGER;
using Microsoft.Win32;
using Xunit;

namespace ServerChecker.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartReadsSettingsRegistersEtLinksAndLogs()
        {
            string dir = Harness.EtFolder();
            // TrayIcon 0 here and G15Support 1 from EtFolder must show as checkBox1 unchecked and
            // checkBox2 checked.
            new IniFile(Harness.Ini).IniWriteValue("Settings", "TrayIcon", "0");
            // Removes the et: class first, so the assertion at the end shows the start wrote it.
            // The false argument keeps this from throwing when the key is absent.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\Classes\\et", false);
            using (Dialogs d = new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                Assert.True(Harness.Get<CheckBox>(f, "checkBox2").Checked);
                Assert.False(Harness.Get<CheckBox>(f, "checkBox1").Checked);
                string[] log = Harness.Log(f);
                Assert.Contains("Your version is up-to-date congratulations ;D", log);
                Assert.Contains("G15 was found starting module...", log);
                // Hex digits are uppercase, two per byte ("X2"), so the logged hash must use the
                // same form to match.
                string md5 = string.Concat(MD5.Create().ComputeHash(File.ReadAllBytes("ET.exe")).Select(b => b.ToString("X2")));
                Assert.Contains("Getted MD5 Hash from ET.exe is : " + md5, log);
                Assert.Contains("Your version couldnt be recognized", log);
                // The closing message is the second-to-last log line.
                Assert.Equal("This is it! Enjoy using ServerChecker", log[log.Length - 2]);
                // On a normal start only tray balloons may appear, with no message box.
                Assert.DoesNotContain(d.Seen, s => !s.StartsWith("Balloon"));
            }
            // The default value of the command key must end with the quoted program path and %1,
            // so et: links open ServerChecker with the link as its argument.
            using (RegistryKey command = Registry.CurrentUser.OpenSubKey("Software\\Classes\\et\\Shell\\open\\command"))
                Assert.EndsWith("ServerChecker.exe\" %1", (string)command.GetValue(null));
        }

        [Fact]
        public void MainWindowWithoutEtPathOpensTheSetup()
        {
            Harness.EtFolder();
            // An empty ETPath must make the start report the missing path and open the setup form.
            new IniFile(Harness.Ini).IniWriteValue("Settings", "ETPath", "");
            using (Dialogs d = new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                Assert.True(d.Saw("You did not specified your ET Path"), d.ToString());
                // OpenForms looks forms up by Name, which the designer sets to "FirstStart".
                Form setup = Application.OpenForms["FirstStart"];
                Assert.NotNull(setup);
                // Closed here, so the setup form doesn't outlive the test.
                setup.Close();
            }
        }

        [Fact]
        public void LanguageFlagsSwitchTheTexts()
        {
            Harness.EtFolder();
            using (new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                // pictureBox2 switches the texts to German, and pictureBox1 switches them back to
                // English.
                Harness.Click(f, "pictureBox2");
                Assert.Equal("Willkommen zum ServerChecker v1. Momentan bist du verbunden mit:", Harness.Get<Label>(f, "label1").Text);
                Assert.Equal("Nicht verbunden!", f.serverNameLabel.Text);
                Assert.Equal("Hinzufügen", Harness.Get<VistaButtonTest.VistaButton>(f, "vistaButton3").ButtonText);
                Harness.Click(f, "pictureBox1");
                Assert.Equal("Welcome to ServerChecker v1. Currently you are connected with:", Harness.Get<Label>(f, "label1").Text);
                Assert.Equal("Add", Harness.Get<VistaButtonTest.VistaButton>(f, "vistaButton3").ButtonText);
            }
        }

        [Fact]
        public void SettingsCheckboxesAreSavedAndReadBack()
        {
            Harness.EtFolder();
            IniFile ini = new IniFile(Harness.Ini);
            using (Dialogs d = new Dialogs())
            {
                using (Form1 f = Harness.MainWindow())
                {
                    Harness.Get<CheckBox>(f, "checkBox1").Checked = true;
                    // Each checkbox change must be written to servers.ini at once, while the
                    // window is still open.
                    Assert.Equal("1", ini.IniReadValue("Settings", "TrayIcon"));
                    Harness.Get<CheckBox>(f, "checkBox2").Checked = false;
                    Assert.Equal("0", ini.IniReadValue("Settings", "G15Support"));
                }
                // With G15Support now 0, the second start asks about a G15 keyboard. The answer No
                // must leave checkBox2 unchecked, while TrayIcon 1 from the first window checks
                // checkBox1.
                d.Answer = DialogResult.No;
                using (Form1 f = Harness.MainWindow())
                {
                    Assert.True(d.Saw("Do you got an G15 Keyboard"), d.ToString());
                    Assert.True(Harness.Get<CheckBox>(f, "checkBox1").Checked);
                    Assert.False(Harness.Get<CheckBox>(f, "checkBox2").Checked);
                }
            }
        }

        [Fact]
        public void RemoveAllConfigsEmptiesTheSettingsFolder()
        {
            Harness.EtFolder();
            using (Dialogs d = new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                Harness.Click(f, "vistaButton5");
                Assert.True(d.Saw("Config-Files has been flushed sucessfully"), d.ToString());
                // The folder held servers.ini and the copied "ET 2.55" and "ET 2.60b" folders, and
                // all of them must be gone.
                Assert.Empty(Directory.GetFileSystemEntries("C:/WINDOWS/serverchecker"));
            }
        }

        [Fact]
        public void AboutBoxNamesTheVersionAndCloses()
        {
            Harness.EtFolder();
            using (new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                Harness.Click(f, "button10");
                AboutBox1 about = (AboutBox1)Application.OpenForms["AboutBox1"];
                Assert.Equal("ServerChecker", Harness.Get<Label>(about, "labelProductName").Text);
                // The label comes from the assembly version of the program under test, so it must
                // be 1.6.5.
                Assert.Equal("Version 1.6.5", Harness.Get<Label>(about, "labelVersion").Text);
                Harness.Click(about, "okButton");
                // OK must close the dialog and leave it disposed.
                Assert.True(about.IsDisposed);
            }
        }

        [Fact]
        public void G15HelpNamesTheSoftButtons()
        {
            Harness.EtFolder();
            using (Dialogs d = new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                Harness.Click(f, "vistaButton6");
                // vistaButton6 must show the help text that names each soft button's task.
                Assert.True(d.Saw("4.Soft Button: Connect to that Server"), d.ToString());
            }
        }
    }
}
