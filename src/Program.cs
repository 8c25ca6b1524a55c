/*
 * Decides at startup which window to show. ET.exe must be present in the current working
 * directory; without it only a message appears. If the ini file under C:/WINDOWS/serverchecker
 * exists, the main form runs; otherwise the setup form opens.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ServerChecker
{
    static class Program
    {
        /// <summary>
        /// Fixed absolute path, the same one Buttons reads ETPath from.
        /// </summary>
        public static bool IniExist()
        {
            if (File.Exists("C:/WINDOWS/serverchecker/servers.ini"))
            {               
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The check is relative, so the result depends on the working directory the program starts
        /// in.
        /// </summary>
        public static bool ETExist()
        {
            if (File.Exists("ET.exe"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (ETExist())
            {
                if (IniExist())
                {
                    // When the folder is missing, it is created and the icon, images and ini are
                    // copied from the serverchecker subfolder of the working directory. File.Copy
                    // throws if a target already exists.
                    if (Directory.Exists("C:/WINDOWS/serverchecker/"))
                    {
                    }
                    else
                    {
                        Directory.CreateDirectory("C:/WINDOWS/serverchecker/");
                        File.Copy("./serverchecker/icon.ico", "C:/WINDOWS/serverchecker/icon.ico");
                        File.Copy("./serverchecker/background.png", "C:/WINDOWS/serverchecker/background.png");
                        File.Copy("./serverchecker/gameicon.png", "C:/WINDOWS/serverchecker/gameicon.png");
                        File.Copy("./serverchecker/servers.ini", "C:/WINDOWS/serverchecker/servers.ini");
                    }

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Form1());
                }
                else
                {
                    MessageBox.Show("It seems that no settings file is there please start now the setup");
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FirstStart());
                }
            }
            else
            {
                MessageBox.Show("Please make sure you put this file in your ET folder (the same where your ET.exe is)", "No ET.exe found");
            }
        }
    }
}
