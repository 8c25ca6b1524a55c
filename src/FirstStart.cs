/*
 * Lets the user pick a file with openFileDialog1 and saves it under [Settings] in
 * C:/WINDOWS/serverchecker/servers.ini, creating the folder and file first if needed. It then asks
 * for a restart and closes the form; cancelling the dialog writes nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using INIMANAGER;

namespace ServerChecker
{
    public partial class FirstStart : Form
    {
        public FirstStart()
        {
            InitializeComponent();
        }

        private void vistaButton1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!Directory.Exists("C:/WINDOWS/serverchecker/"))
                {
                    Directory.CreateDirectory("C:/WINDOWS/serverchecker/");
                }
                if (!File.Exists("C:/WINDOWS/serverchecker/servers.ini"))
                {
                    // Closing the stream from File.Create releases the new empty file so IniFile
                    // can read and rewrite it.
                    File.Create("C:/WINDOWS/serverchecker/servers.ini").Close();
                }
                IniFile ini = new IniFile("C:/WINDOWS/serverchecker/servers.ini");
                ini.IniWriteValue("Settings", "ETPath", openFileDialog1.FileName);
                // For a chosen file C:\Games\ET\ET.exe, ETPath2 becomes C:\Games\ET.
                ini.IniWriteValue("Settings", "ETPath2", Path.GetDirectoryName(openFileDialog1.FileName));
                MessageBox.Show("Your ET Path is set. Please restart ServerChecker now!", "Setup done", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }
    }
}
