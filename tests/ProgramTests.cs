/*
 * Runs the real program as a separate mono process and drives its windows from outside with
 * xdotool, so each test sees the program the way a user does. A test builds a Started, waits for a
 * window by its exact title, then clicks inside it at fixed offsets or sends keys, and checks the
 * files the program writes. The constructor changes this process's current directory to the temp
 * folder after launching. For that reason, a test that starts a second program from the ET folder
 * must first set the current directory back to that folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using INIMANAGER;
using Xunit;

namespace ServerChecker.Tests
{
    /// <summary>The program started as its users start it: mono ServerChecker.exe from the ET folder, its windows driven with xdotool.</summary>
    sealed class Started : IDisposable
    {
        /// <summary>
        /// The launched process; for the alone case this is unshare, which forks mono inside the
        /// new namespace and kills it if unshare itself dies.
        /// </summary>
        readonly Process process;

        /// <param name="alone">in a PID namespace of its own, where no other process (LCDMon) is seen</param>
        public Started(string args = "", bool alone = false)
        {
            // The whole command line starts with "mono ", so the same string serves unshare as its
            // program plus arguments, and with that prefix cut off serves mono directly.
            string command = "mono \"" + Path.Combine(Harness.Bin, "ServerChecker.exe") + "\" " + args;
            ProcessStartInfo info = alone ? new ProcessStartInfo("unshare", "--pid --fork --kill-child --mount-proc " + command) : new ProcessStartInfo("mono", command.Substring(5));
            info.UseShellExecute = false;
            // Captured here, before the directory is switched below, so the child keeps the folder
            // the test prepared.
            info.WorkingDirectory = Environment.CurrentDirectory;
            process = Process.Start(info);
            // the LCD stand-in loaded by earlier tests in this process watches this process's working folder
            Environment.CurrentDirectory = Path.GetTempPath();
        }

        /// <summary>
        /// Runs one xdotool command to completion and returns its trimmed standard output, which is
        /// empty when a search finds nothing.
        /// </summary>
        internal static string Xdotool(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process x = Process.Start(info))
            {
                string output = x.StandardOutput.ReadToEnd();
                x.WaitForExit();
                return output.Trim();
            }
        }

        /// <summary>The id of the visible window with that title, waiting for it to appear.</summary>
        public string Window(string title)
        {
            // Polls 150 times at 200 ms, so a window gets about 30 seconds to appear before the
            // test fails with a TimeoutException.
            for (int i = 0; i < 150; i++)
            {
                string ids = Xdotool("search --onlyvisible --name \"^" + title + "$\"");
                // The title is anchored with ^ and $ so only an exact match counts; when several
                // windows match, the first id listed is used.
                if (ids != "") return ids.Split('\n')[0];
                Thread.Sleep(200);
            }
            throw new TimeoutException("no window " + title);
        }

        public void Click(string window, int x, int y)
        {
            Xdotool("mousemove --window " + window + " " + x + " " + y + " click 1");
        }

        /// <summary>Clicks the first of a message box's two buttons (Yes).</summary>
        public void Yes(string window)
        {
            // The --shell output lists WINDOW, X, Y, WIDTH and HEIGHT as KEY=value lines, so index
            // 3 holds the width and index 4 the height.
            string[] size = Xdotool("getwindowgeometry --shell " + window).Split('\n');
            // The prefixes "WIDTH=" (6 characters) and "HEIGHT=" (7) are skipped; for a 300 by 120
            // box the click lands at 105, 97, left of centre and near the bottom edge.
            int w = int.Parse(size[3].Substring(6)), h = int.Parse(size[4].Substring(7));
            Click(window, w / 2 - 45, h - 23);
        }

        /// <summary>Whether the program ended by itself, without an error, within ten seconds.</summary>
        public bool Ended()
        {
            // A timeout and a non-zero exit code both count as not ended.
            return process.WaitForExit(10000) && process.ExitCode == 0;
        }

        public void Dispose()
        {
            // Kills a program still running at the end of a test, then waits so it has fully
            // exited before the next test starts one.
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }

    public class ProgramTests
    {
        /// <summary>
        /// False when a does not exist yet; b is expected to exist, since reading it would throw
        /// otherwise.
        /// </summary>
        static bool Same(string a, string b)
        {
            return File.Exists(a) && File.ReadAllText(a) == File.ReadAllText(b);
        }

        [Fact]
        public void StartCopiesPatchFilesDrawsTheLcdAndPatchesBySoftButton()
        {
            string dir = Harness.EtFolder() + "/";
            // Recursive delete throws when the folder is missing, so these folders must exist
            // beforehand; removing them makes the program recreate both copies on start.
            Directory.Delete("C:/WINDOWS/serverchecker/ET 2.55", true);
            Directory.Delete("C:/WINDOWS/serverchecker/ET 2.60b", true);
            using (Started p = new Started())
            {
                p.Window("ServerChecker 1.6.5");
                Assert.True(Same(dir + "C:/WINDOWS/serverchecker/ET 2.55/ET.exe", Harness.Bin + "/ET 2.55/ET.exe"));
                Assert.True(Same(dir + "C:/WINDOWS/serverchecker/ET 2.60b/ET.exe", Harness.Bin + "/ET 2.60b/ET.exe"));
                Assert.True(File.Exists(dir + "LgLcd.pgm"));
                // Writing this file stands for pressing an LCD soft button; the test then waits
                // for the patch dialog and checks that the 2.55 ET.exe was copied over.
                File.WriteAllText(dir + "LgLcd.buttons", "2");
                p.Window("Patching done!");
                Assert.True(Same(dir + "ET.exe", Harness.Bin + "/ET 2.55/ET.exe"));
            }
        }

        [Fact]
        public void WithoutLcdManagerTheG15IsRefused()
        {
            Harness.EtFolder();
            // With no other processes visible in its own PID namespace, the program is expected to
            // show its abort window, and Window fails the test if it never appears.
            using (Started p = new Started("", true))
                p.Window("Aborting!");
        }

        [Fact]
        public void PatcherCopiesTheChosenVersion()
        {
            string dir = Harness.EtFolder() + "/";
            using (Started p = new Started())
            {
                p.Click(p.Window("ServerChecker 1.6.5"), 72, 670);
                p.Click(p.Window("Patcher"), 89, 61);
                p.Window("Patching done!");
                Assert.True(Same(dir + "ET.exe", Harness.Bin + "/ET 2.55/ET.exe"));
            }
        }

        [Fact]
        public void ClosingTheMainWindowEndsTheProgram()
        {
            Harness.EtFolder();
            using (Started p = new Started())
            {
                // --sync waits until the window is really active, so alt+F4 reaches the main
                // window and not whatever had focus before.
                Started.Xdotool("windowactivate --sync " + p.Window("ServerChecker 1.6.5") + " key alt+F4");
                Assert.True(p.Ended());
            }
        }

        [Fact]
        public void EtLinkAsksAndStartsTheGame()
        {
            string dir = Harness.EtFolder() + "/";
            using (Started p = new Started("et://127.0.0.1:27960/84"))
            {
                p.Yes(p.Window("Question"));
                Assert.True(Harness.WaitFor(() => File.Exists(dir + "ET.log"), 10000));
                Assert.EndsWith("+connect 127.0.0.1:27960", File.ReadAllText(dir + "ET.log").Trim());
            }
            // The first Started moved the current directory to the temp folder, so it is set back
            // to make the second program start in the ET folder.
            Environment.CurrentDirectory = dir;
            using (Started p = new Started("et://127.0.0.1:27961/84"))
                p.Window("Alert!");
        }
    }
}
