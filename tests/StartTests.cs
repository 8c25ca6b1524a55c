/*
 * Runs the program's own entry point inside the test process and checks how it starts up: it
 * refuses to run when there is no ET.exe, and it runs the first-start setup when there are no
 * settings yet. Dialogs records the messages shown, and these are checked once the entry point
 * returns.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using INIMANAGER;
using Xunit;

namespace ServerChecker.Tests
{
    public class StartTests
    {
        static void Main()
        {
            // Invokes the assembly's entry point through reflection on the test thread; Main
            // returns only when that entry point returns.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
        }

        [Fact]
        public void RefusesToStartOutsideTheEtFolder()
        {
            Harness.EtFolder(false);
            File.Delete("ET.exe");
            using (Dialogs d = new Dialogs())
            {
                Main();
                Assert.True(d.Saw("No ET.exe found: Please make sure you put this file in your ET folder"), d.ToString());
                // A refused start must not create the program's settings folder.
                Assert.False(Directory.Exists("C:/WINDOWS/serverchecker"));
            }
        }

        [Fact]
        public void FirstStartSetupWritesTheEtPath()
        {
            string dir = Harness.EtFolder(false);
            using (Dialogs d = new Dialogs())
            {
                FirstStart setup = null;
                // A WinForms timer ticks on the thread running the program's message loop, so it
                // can act on the setup form while Main blocks; it is started before Main for that
                // reason.
                Timer t = new Timer { Interval = 100 };
                t.Tick += delegate
                {
                    // Looks the setup form up by name among the open forms until it appears, then
                    // keeps it.
                    setup = setup ?? Application.OpenForms["FirstStart"] as FirstStart;
                    // Once the file dialog has been handed to Dialogs, later ticks return at once,
                    // so the setup button is clicked only one time.
                    if (setup == null || d.FileDialog != null) return;
                    d.FileDialog = Harness.Get<OpenFileDialog>(setup, "openFileDialog1");
                    // Dialogs answers the dialog with the full path of ET.exe in the prepared
                    // folder.
                    d.FileName = Path.Combine(dir, "ET.exe");
                    Harness.Click(setup, "vistaButton1");
                };
                t.Start();
                Main();
                t.Dispose();
                Assert.True(d.Saw("It seems that no settings file is there"), d.ToString());
                Assert.True(d.Saw("Please restart ServerChecker"), d.ToString());
            }
            IniFile ini = new IniFile(Harness.Ini);
            // Setup stores the full path of ET.exe as ETPath and the folder itself as ETPath2.
            Assert.Equal(Path.Combine(dir, "ET.exe"), ini.IniReadValue("Settings", "ETPath"));
            Assert.Equal(dir, ini.IniReadValue("Settings", "ETPath2"));
        }
    }
}
