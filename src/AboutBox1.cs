/*
 * The About dialog: construction puts the assembly's version into the version label, and the OK
 * button closes the form.
 */
using System;
using System.Windows.Forms;

namespace ServerChecker
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            labelVersion.Text = String.Format("Version {0}", typeof(AboutBox1).Assembly.GetName().Version.ToString(3));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
