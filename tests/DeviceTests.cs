/*
 * Tests for the G15 LCD, the tray icon and the main window. The LCD image is read back from
 * LgLcd.pgm, soft-button presses are made by writing LgLcd.buttons, and a started game leaves its
 * command line in ET.log. Window and tray events are raised through Mono's Windows Forms internals
 * by reflection, and minimizing goes through xdotool. Each test first builds a fresh ET folder
 * with Harness.EtFolder, which also becomes the working folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ServerChecker.Tests
{
    /// <summary>The G15 LCD, the tray and the window, through the LgLcd, LCDMon and user32 stand-ins.</summary>
    public class DeviceTests
    {
        /// <summary>The rows of LgLcd.pgm above the second line, as 0 (dark) / 255 (light).</summary>
        static byte[] LcdTop()
        {
            // A binary PGM image is a text header followed by one byte per pixel, so the last 160
            // * 43 = 6880 bytes are the pixels of the 160x43 screen whatever the header's length.
            byte[] pgm = File.ReadAllBytes("LgLcd.pgm");
            // The first 10 rows, 1600 bytes, hold the top text line.
            return pgm.Skip(pgm.Length - 160 * 43).Take(160 * 10).ToArray();
        }

        static byte[] Drawn(string text)
        {
            // Renders the text as the program is expected to draw it: font "icq" at size 7, placed
            // at (10, 1). The comparison is pixel-exact, so a change of font, size or position on
            // the LCD fails the test.
            using (Bitmap b = new Bitmap(160, 43))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.FillRectangle(Brushes.White, 0, 0, 160, 43);
                g.DrawString(text, new Font("icq", 7), Brushes.Black, 10, 1);
                // Row-major, matching the PGM order: index i maps to x = i % 160 and y = i / 160,
                // so i = 165 reads pixel (5, 1). Only the blue channel is kept, one byte per pixel
                // like the PGM.
                return Enumerable.Range(0, 160 * 10).Select(i => b.GetPixel(i % 160, i / 160).B).ToArray();
            }
        }

        [Fact]
        public void LcdShowsTheServerAndSoftButton8StartsTheGame()
        {
            // The set-up folder has G15Support = 1, so the main window starts the LCD module.
            Harness.EtFolder();
            using (new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                Assert.Equal(Drawn("Welcome to ServerChecker 1.6.5"), LcdTop());
                byte[] before = File.ReadAllBytes("LgLcd.pgm");
                ServerTests.Connect(f);
                // Connecting to the test server must change the LCD image.
                Assert.NotEqual(before, File.ReadAllBytes("LgLcd.pgm"));
                // "8" in this file presses soft button 8.
                File.WriteAllText("LgLcd.buttons", "8");
                // WaitFor keeps pumping window messages for up to 5 seconds, so the program can
                // read the button press and start the game.
                Assert.True(Harness.WaitFor(() => File.Exists("ET.log")));
                Assert.Equal(Harness.GameStarted("127.0.0.1:27960"), File.ReadAllText("ET.log").Trim());
            }
        }

        [Fact]
        public void PatcherRefusesWhileTheGameRuns()
        {
            // Harness.EtFolder makes the new folder the working folder, so the copy below lands
            // beside ET.exe.
            string dir = Harness.EtFolder();
            File.Copy("/bin/sleep", "ET");
            // A process named ET now runs for 30 seconds, which the patcher must take as the open
            // game.
            using (Process game = Process.Start(new ProcessStartInfo(Path.Combine(dir, "ET"), "30") { UseShellExecute = false }))
            using (Dialogs d = new Dialogs())
            using (Patcher patcher = new Patcher())
            {
                patcher.Show();
                Harness.Click(patcher, "vistaButton1");
                // Killed once the click has returned. The Dialogs timer has already answered and
                // recorded the message box during the modal loop.
                game.Kill();
                Assert.True(d.Saw("Enemy Territory is open! Aborting!"), d.ToString());
            }
        }

        [Fact]
        public void ProcessCheckSkipsProcessesThatEndWhileItLooks()
        {
            // A second thread keeps starting short-lived "true" processes for 2 seconds. Meanwhile
            // every call to IsProcessOpen must still return false, and none may throw, while
            // processes end mid-scan.
            Stopwatch w = Stopwatch.StartNew();
            System.Threading.Thread churn = new System.Threading.Thread(() =>
            {
                while (w.ElapsedMilliseconds < 2000)
                    using (Process p = Process.Start(new ProcessStartInfo("true") { UseShellExecute = false })) p.WaitForExit();
            });
            churn.Start();
            while (w.ElapsedMilliseconds < 2000) Assert.False(Buttons.IsProcessOpen("no such process"));
            churn.Join();
        }

        [Fact]
        public void WindowDragsMinimizesToTheTrayComesBackAndExits()
        {
            Harness.EtFolder();
            using (Dialogs d = new Dialogs())
            using (Form1 f = Harness.MainWindow())
            {
                Assert.True(f.notifyIcon1.Visible);
                // Left button down at (300, 420), the start of a window drag.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 300, 420, 0) });
                // minimized as the user does, through the window manager, which manages Mono's outer window of the form
                object hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd").GetMethod("ObjectFromHandle").Invoke(null, new object[] { f.Handle });
                // The X window id of the form's outer window, the one xdotool can minimize.
                string window = Harness.Get<IntPtr>(hwnd, "WholeWindow").ToString();
                Started.Xdotool("windowminimize " + window);
                // Minimizing must hide the form, while the tray icon stays visible.
                Assert.True(Harness.WaitFor(() => !f.Visible));
                Assert.True(f.notifyIcon1.Visible);
                // Raises the tray icon's Click, which must bring the window back in the Normal
                // state.
                typeof(NotifyIcon).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.notifyIcon1, new object[] { EventArgs.Empty });
                // on screen again (Mono's own Visible flag stays false after Show() of an iconified form)
                Assert.True(Harness.WaitFor(() => Started.Xdotool("search --onlyvisible --name \"^ServerChecker 1.6.5$\"").Split('\n').Contains(window)));
                Assert.Equal(FormWindowState.Normal, f.WindowState);
                // button2 must show the tray balloon whose title is "Click here".
                Harness.Click(f, "button2");
                Assert.True(d.Saw("Balloon Click here"), d.ToString());
                Harness.Click(f, "exitToolStripMenuItem");
                // The exit menu item must dispose the form, not just hide it.
                Assert.True(f.IsDisposed);
            }
        }
    }
}
