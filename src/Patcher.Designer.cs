namespace ServerChecker
{
    partial class Patcher
    {
        private System.Windows.Forms.Label label1;
        private VistaButtonTest.VistaButton vistaButton1;
        private VistaButtonTest.VistaButton vistaButton2;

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
            this.vistaButton1 = new VistaButtonTest.VistaButton();
            this.vistaButton2 = new VistaButtonTest.VistaButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Patch your Enemy Territory to:";
            // 
            // vistaButton1
            // 
            this.vistaButton1.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton1.ButtonText = "2.55";
            this.vistaButton1.Location = new System.Drawing.Point(20, 45);
            this.vistaButton1.Name = "vistaButton1";
            this.vistaButton1.Size = new System.Drawing.Size(139, 32);
            this.vistaButton1.TabIndex = 1;
            this.vistaButton1.Click += new System.EventHandler(this.vistaButton1_Click);
            // 
            // vistaButton2
            // 
            this.vistaButton2.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton2.ButtonText = "2.60b";
            this.vistaButton2.Location = new System.Drawing.Point(180, 45);
            this.vistaButton2.Name = "vistaButton2";
            this.vistaButton2.Size = new System.Drawing.Size(139, 32);
            this.vistaButton2.TabIndex = 2;
            this.vistaButton2.Click += new System.EventHandler(this.vistaButton2_Click);
            // 
            // Patcher
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(86)))), ((int)(((byte)(98)))));
            this.ClientSize = new System.Drawing.Size(340, 95);
            this.Controls.Add(this.vistaButton2);
            this.Controls.Add(this.vistaButton1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Patcher";
            this.Text = "Patcher";
            this.ResumeLayout(false);
        }
    }
}
