namespace PhotoTag
{
    partial class Form1
    {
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
            this.labelWelcome = new System.Windows.Forms.Label();
            this.checkBoxIPTC = new System.Windows.Forms.CheckBox();
            this.checkBoxFileName = new System.Windows.Forms.CheckBox();
            this.buttonFinish = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelWelcome
            // 
            this.labelWelcome.Location = new System.Drawing.Point(20, 15);
            this.labelWelcome.Name = "labelWelcome";
            this.labelWelcome.Size = new System.Drawing.Size(360, 45);
            this.labelWelcome.Text = "Welcome! Choose how the names you give the faces are kept in your photos.";
            // 
            // checkBoxIPTC
            // 
            this.checkBoxIPTC.Location = new System.Drawing.Point(20, 65);
            this.checkBoxIPTC.Name = "checkBoxIPTC";
            this.checkBoxIPTC.Size = new System.Drawing.Size(360, 24);
            this.checkBoxIPTC.Text = "Write the names into the photos as keywords (IPTC)";
            // 
            // checkBoxFileName
            // 
            this.checkBoxFileName.Location = new System.Drawing.Point(20, 95);
            this.checkBoxFileName.Name = "checkBoxFileName";
            this.checkBoxFileName.Size = new System.Drawing.Size(360, 24);
            this.checkBoxFileName.Text = "Add the names to the photos' file names";
            // 
            // buttonFinish
            // 
            this.buttonFinish.BackColor = System.Drawing.Color.Orange;
            this.buttonFinish.Location = new System.Drawing.Point(295, 135);
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.Size = new System.Drawing.Size(85, 30);
            this.buttonFinish.Text = "Finish";
            this.buttonFinish.UseVisualStyleBackColor = false;
            this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
            // 
            // Form1
            // 
            this.AcceptButton = this.buttonFinish;
            this.BackColor = System.Drawing.Color.LightSeaGreen;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.labelWelcome);
            this.Controls.Add(this.checkBoxIPTC);
            this.Controls.Add(this.checkBoxFileName);
            this.Controls.Add(this.buttonFinish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration wizard";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelWelcome;
        private System.Windows.Forms.CheckBox checkBoxIPTC;
        private System.Windows.Forms.CheckBox checkBoxFileName;
        private System.Windows.Forms.Button buttonFinish;
    }
}
