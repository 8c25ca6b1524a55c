/*
 * Drives a 160x43 monochrome LCD through the LgLcd interop layer and reacts to its soft buttons.
 * The constructor connects to and opens the first device only when an LCDMon process is running.
 * It also wires button events from a g15buttons handler to the buttondown methods. test renders
 * server details into a GDI bitmap, and Draw converts it to one byte per pixel and pushes it to
 * the device. Button 8 launches ET against the IP and port last passed to test. Buttons 2 and 4
 * overwrite the configured ET.exe with a bundled version, and refuse while an ET process is
 * running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using obmevia.lglcd;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using INIMANAGER;

namespace ServerChecker
{
    public class Buttons
    {
        /// <summary>
        /// Interop structs kept for the object's lifetime: the connection and open contexts carry
        /// the handles Draw needs, and Bitmap is the frame buffer reused by every update.
        /// </summary>
        private LgLcd.lgLcdConnectContext ConnectContext;
        private LgLcd.lgLcdDeviceDesc DeviceDesc;
        private LgLcd.lgLcdOpenContext OpenContext;
        private LgLcd.lgLcdBitmap160x43x1 Bitmap;
        private LgLcd.lgLcdBitmapHeader Header;
        private Graphics g;
        private int fpse;

        /// <summary>
        /// Set by test and read by buttondown8; they stay null until test has run once, which keeps
        /// button 8 from launching anything.
        /// </summary>
        public string currentIP;
        public string currentPort;

        /// <summary>
        /// Renders a fixed four-line layout onto a white 160x43 canvas and sends it to the LCD: the
        /// title at y 1, then server name, players as current / max, and map at y 10, 20 and 30. It
        /// also records ip and port so that a later button-8 press connects to the server last
        /// shown.
        /// </summary>
        public void test(string servername, string maxplayers, string currentplayers, string map, string ip, string port)
        {
            currentIP = ip;
            currentPort = port;
            //init size of canvas
            Bitmap localBMP = new Bitmap(160, 43);

            //grab graphics object for drawing
            g = Graphics.FromImage(localBMP);

            //set white background
            g.FillRectangle(System.Drawing.Brushes.White, 0, 0, localBMP.Width, localBMP.Height);

            //setup pen, pen is your paintbrush in GID land
            Pen blackpen = new Pen(Color.Black, 3);

            //draw text
            Font font = new Font("icq", 7);
            g.FillRectangle(System.Drawing.Brushes.White, 10, 10, 140, 10);

            g.DrawString("Welcome to "+name, font, System.Drawing.Brushes.Black, 10, 1);
            g.DrawString("ServerName : "+servername, font, System.Drawing.Brushes.Black, 1, 10);
            g.DrawString("Players : "+currentplayers+" / "+maxplayers, font, System.Drawing.Brushes.Black, 1, 20);
            g.DrawString("Map : "+map, font, System.Drawing.Brushes.Black, 1, 30);
            fpse = 0;
            // Draw copies a fixed byte count from the bitmap, so the canvas must stay exactly
            // 160x43.
            Draw(localBMP, true);
         }


        private void fps()
        {
            Font fnt = new Font("icq", 7);
            while (true)
            {
            }
        }


        /// <summary>
        /// Starts ET connected to the last displayed server, but only when no process named ET is
        /// running and test has supplied an IP; otherwise the press is silently ignored.
        /// </summary>
        public void buttondown8(int buttons)
        {
            bool ETStart = IsProcessOpen("ET");
            if (!ETStart)
            {
                if (currentIP != null)
                {
                    BuildETConnectLink1(currentIP, currentPort);
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Replaces the configured ET.exe with the bundled 2.55 copy, refusing with a warning while
        /// a process named ET is running.
        /// </summary>
        public void buttondown2(int buttons)
        {
            bool ETStart = IsProcessOpen("ET");
            if (ETStart)
            {
                MessageBox.Show("Enemy Territory is open! Aborting!", "Alert!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                patchto255VOID();
            }
        }
        /// <summary>
        /// Same as buttondown2, but installs the bundled 2.60b executable.
        /// </summary>
        public void buttondown4(int buttons)
        {
            bool ETStart = IsProcessOpen("ET");
            if (ETStart)
            {
                MessageBox.Show("Enemy Territory is open! Aborting!", "Alert!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                patchto260bVOID();
            }
        }
        private void buttonup(int buttons)
        {
        }

        private void Connect(int buttons)
        {
            if (MessageBox.Show("Do you want to connect now?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Form1 f = new Form1();
                BuildETConnectLink1(f.currentIP, f.currentPort);
            }
        }

        /// <summary>
        /// The handler and the delegate wrapping its actualizebuttons are held in fields, so they
        /// stay referenced for as long as native code may invoke the soft-button callback.
        /// </summary>
        public gButtons.g15buttons g15h;
        private LgLcd.lgLcdOnSoftButtonsCB cbuttons;
        string name = "ServerChecker 1.6.5";

        /// <summary>
        /// LCDErrorHandler turns any non-zero lgLcd result into an exception, so the first failing
        /// step skips the remaining setup and lands in the catch. That catch only shows a message,
        /// so the object exists even when no device was opened.
        /// </summary>
        public Buttons()
        {
            try
            {
                // Setup is attempted only when a process named exactly LCDMon is found; otherwise
                // the user is told and all LCD fields keep their defaults.
                bool LCDOn = IsProcessOpen("LCDMon");
                if (LCDOn)
                {
                    OpenContext = new LgLcd.lgLcdOpenContext();
                    ConnectContext = new LgLcd.lgLcdConnectContext();
                    DeviceDesc = new LgLcd.lgLcdDeviceDesc();
                    LCDErrorHandler(LgLcd.lgLcdInit(), "lcdInit failed");

                    // connecting to LCD subsystem
                    ConnectContext.appFriendlyName = name;
                    ConnectContext.isAutostartable = true;
                    ConnectContext.isPersistent = true;
                    ConnectContext.onConfigure.configCallback = null;
                    ConnectContext.onConfigure.configContext = System.IntPtr.Zero;
                    ConnectContext.connection = LgLcd.LGLCD_INVALID_CONNECTION;
                    // lgLcdConnect fills ConnectContext.connection, which the enumerate and open
                    // calls below depend on, so this order must be kept.
                    LCDErrorHandler(LgLcd.lgLcdConnect(ref ConnectContext), "lgLcdConnect failed");

                    // getting device description
                    LCDErrorHandler(LgLcd.lgLcdEnumerate(ConnectContext.connection, 0, out DeviceDesc), "Init.lgLcdEnumerate failed");

                    // context for opening device
                    OpenContext.connection = ConnectContext.connection;
                    // Index 0 selects the same first device that the enumerate call above
                    // described.
                    OpenContext.index = 0; // first device

                    // buttons
                    g15h = new gButtons.g15buttons();
                    g15h.Button2Down += new gButtons.g15buttons.Button(this.buttondown2);
                    g15h.Button4Down += new gButtons.g15buttons.Button(this.buttondown4);
                    g15h.Button8Down += new gButtons.g15buttons.Button(this.buttondown8);

                    cbuttons = new LgLcd.lgLcdOnSoftButtonsCB(g15h.actualizebuttons);


                    OpenContext.onSoftbuttonsChanged.softbuttonsChangedContext = (System.IntPtr)5;
                    OpenContext.onSoftbuttonsChanged.softbuttonsChangedCallback = cbuttons;

                    // open device
                    OpenContext.device = LgLcd.LGLCD_INVALID_DEVICE;
                    // lgLcdOpen fills OpenContext.device, the handle Draw later passes to
                    // lgLcdUpdateBitmap.
                    LCDErrorHandler(LgLcd.lgLcdOpen(ref OpenContext), "lgLcdOpen failed");

                    // show Bitmap
                    Header.Format = LgLcd.LGLCD_BMP_FORMAT_160x43x1;
                    Bitmap.hdr = Header;
                    // The frame buffer holds one byte per pixel; it is allocated once here and
                    // overwritten by each Draw.
                    Bitmap.pixels = new byte[LgLcd.LGLCD_BMP_HEIGHT * LgLcd.LGLCD_BMP_WIDTH];
                    OpenContext.onSoftbuttonsChanged = new LgLcd.lgLcdSoftbuttonsChangedContext();

                }
                else
                {
                    MessageBox.Show("Sorry but no LCD handler (Logitech LCD Manager?) was found", "Aborting!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show("Seems that your G15 failed to load...Aborting!", "Aborting!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
       


        // error handling
        private bool LCDErrorHandler(int ErrorLevel, string Message)
        {
            // Zero means success and returns true. Any other code throws an exception whose text
            // is the given message with the numeric code appended in parentheses.
            if (ErrorLevel == 0)
            {
                return true;
            }
            else
            {
                throw new Exception(Message + " (" + ErrorLevel + ")");
            }
        }

        // zeichnen
        public void Draw(Bitmap Bitmap, bool Foreground)
        {
            try
            {
                // The source is locked as 24-bit RGB at 3 bytes per pixel. A 160-pixel row is 480
                // bytes, already a multiple of 4, so rows carry no padding and 160 x 43 x 3 =
                // 20640 bytes cover the whole image contiguously.
                System.Drawing.Imaging.BitmapData SrcBD = Bitmap.LockBits(new Rectangle(0, 0, 160, 43), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                IntPtr Scan0 = SrcBD.Scan0;
                byte[] bBits = new byte[20640];
                System.Runtime.InteropServices.Marshal.Copy(Scan0, bBits, 0, 20640);

                byte[] Bits = new byte[LgLcd.LGLCD_BMP_HEIGHT * LgLcd.LGLCD_BMP_WIDTH];
                // Only the first byte of each pixel is read, which is blue in GDI's BGR order, and
                // it is inverted: white 255 becomes 0 and black 0 becomes 255. Index a/3 maps
                // pixel n to Bits[n].
                for (int a = 0; a < bBits.Length; a = a + 3) Bits[a / 3] = (byte)(255 - bBits[a]);

                Bitmap.UnlockBits(SrcBD);

                // Copies into the buffer allocated by the constructor. If the constructor never
                // reached that point, this throws and the empty catch drops the frame.
                Bits.CopyTo(this.Bitmap.pixels, 0);
                Bits = null;

                // update bitmap
                LgLcd.lgLcdUpdateBitmap(OpenContext.device, ref this.Bitmap, LgLcd.LGLCD_PRIORITY_NORMAL);


            }
            catch
            {
            }
        }

        // not very flexible string-cutting routine
        private string CutLongString(string longString, int length)
        {
            // Empty or whitespace-only strings return unchanged. With length 8, "hello world" is
            // cut to "hello wo", the last space at index 5 trims it to "hello", and the ellipsis
            // makes "hello …". Without a space the hard cut is kept.
            if (longString.Trim() != string.Empty)
            {
                if (longString.Length > length)
                {
                    // cut
                    longString = longString.Substring(0, length);

                    // find last space
                    int pos = longString.LastIndexOf(" ");
                    if (pos > -1)
                        if (pos < length)
                            longString = longString.Substring(0, pos);

                    // add ellipsis
                    longString += " …";
                }
            }
            return longString;
        }

        /// <summary>
        /// Compares each running process's name, which has no .exe extension, exactly and
        /// case-sensitively against name, and returns true at the first match.
        /// </summary>
        public static bool IsProcessOpen(string name)
        {
            foreach (Process clsProcess in Process.GetProcesses())
            {
                try
                {
                    // A process that exits during the scan throws here and is skipped instead of
                    // ending the search.
                    if (Path.GetFileName(clsProcess.ProcessName) == name)
                    {
                        return true;
                    }
                }
                catch (InvalidOperationException)
                {
                    // this process ended while the list was read
                }
            }
            return false;
        }


        /// <summary>
        /// Reads the ET.exe location from the Settings/ETPath key of the shared ini file and
        /// overwrites it with the copy in the "ET 2.55" folder beside this program. The
        /// confirmation box appears only when an existing file was replaced, and any exception ends
        /// in a generic error box.
        /// </summary>
        public static void patchto255VOID()
        {
            try
            {
                
                IniFile ini = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                string ETPath = ini.IniReadValue("Settings", "ETPath");
                if (!File.Exists(ETPath))
                {
                    File.Copy(Application.StartupPath + "/ET 2.55/ET.exe", ETPath);
                }
                else
                {
                    File.Delete(ETPath);
                    File.Copy(Application.StartupPath + "/ET 2.55/ET.exe", ETPath);
                    MessageBox.Show("Patching is done!", "Patching done!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                MessageBox.Show("Error during procedure", "Error");
            }
        }

        /// <summary>
        /// Same steps as patchto255VOID, but the executable comes from the "ET 2.60b" folder.
        /// </summary>
        public static void patchto260bVOID()
        {
            try
            {

                IniFile ini = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                string ETPath = ini.IniReadValue("Settings", "ETPath");
                if (!File.Exists(ETPath))
                {
                    File.Copy(Application.StartupPath + "/ET 2.60b/ET.exe", ETPath);
                }
                else
                {
                    File.Delete(ETPath);
                    File.Copy(Application.StartupPath + "/ET 2.60b/ET.exe", ETPath);
                    MessageBox.Show("Patching is done!", "Patching done!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
         }
            catch
            {
                MessageBox.Show("Error during procedure", "Error");
            }
        }



        /// <summary>
        /// Derives the ET folder by deleting "ET.exe" from the configured path, so
        /// "D:/Games/ET/ET.exe" becomes "D:/Games/ET/". It passes that folder as home, base and
        /// build path, followed by "+connect IP:Port", and also uses it as the working directory.
        /// </summary>
        public void BuildETConnectLink1(string IP, string Port)
        {
            try
            {
                IniFile ini = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                string ETPathexeonly = ini.IniReadValue("Settings", "ETPath");
                string ETPath = ETPathexeonly.Replace("ET.exe", "");
                /*Connect to ET via cmdline parameter*/
                ProcessStartInfo processInfo;

                processInfo = new ProcessStartInfo("ET.exe");
                processInfo.Arguments = "+fs_homepath \"" + ETPath + "\" +fs_basepath \"" + ETPath + "\" +fs_buildpath \"" + ETPath + "\" +connect " + IP + ":" + Port;
                processInfo.WorkingDirectory = ETPath;
                Process.Start(processInfo);
            }
            catch
            {
                // Any exception while reading the path or starting the process is treated as a
                // wrong ET path, and the setup form is opened so the user can set the path again.
                MessageBox.Show("It seems like that you setted not your ET Path correctly please do that!", "Wrong ET Path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FirstStart f = new FirstStart();
                f.Show();
            }
        }

    }
}
