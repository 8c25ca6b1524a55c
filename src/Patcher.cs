/*
 * Each of two buttons calls a Buttons patch method only when Buttons.IsProcessOpen("ET") returns
 * false. Otherwise it shows a warning and runs nothing.
 */
using System;
using System.Windows.Forms;

namespace ServerChecker
{
    public partial class Patcher : Form
    {
        public Patcher()
        {
            InitializeComponent();
        }

        private void vistaButton1_Click(object sender, EventArgs e)
        {
            if (Buttons.IsProcessOpen("ET"))
            {
                MessageBox.Show("Enemy Territory is open! Aborting!", "Alert!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Buttons.patchto255VOID();
            }
        }

        private void vistaButton2_Click(object sender, EventArgs e)
        {
            if (Buttons.IsProcessOpen("ET"))
            {
                MessageBox.Show("Enemy Territory is open! Aborting!", "Alert!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The only difference from vistaButton1 is the call to patchto260bVOID in place of
                // patchto255VOID.
                Buttons.patchto260bVOID();
            }
        }
    }
}
