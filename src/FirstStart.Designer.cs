namespace ServerChecker
{
    partial class FirstStart
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private VistaButtonTest.VistaButton vistaButton1;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.vistaButton1 = new VistaButtonTest.VistaButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(380, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to ServerChecker!\r\nPlease choose the ET.exe in your Enemy Territory folder.";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "ET-Exe Files|ET.exe";
            this.openFileDialog1.Title = "Choose your ET-Path";
            // 
            // vistaButton1
            // 
            this.vistaButton1.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton1.ButtonText = "Choose ET.exe";
            this.vistaButton1.Location = new System.Drawing.Point(140, 65);
            this.vistaButton1.Name = "vistaButton1";
            this.vistaButton1.Size = new System.Drawing.Size(139, 32);
            this.vistaButton1.TabIndex = 1;
            this.vistaButton1.Click += new System.EventHandler(this.vistaButton1_Click);
            // 
            // FirstStart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(86)))), ((int)(((byte)(98)))));
            this.ClientSize = new System.Drawing.Size(420, 115);
            this.Controls.Add(this.vistaButton1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FirstStart";
            this.Text = "ServerChecker Setup";
            this.ResumeLayout(false);
        }
    }
}
