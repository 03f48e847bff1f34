namespace PhotoTag
{
    partial class FormUpdates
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
            this.textBoxUpdates = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxUpdates
            // 
            this.textBoxUpdates.Location = new System.Drawing.Point(15, 15);
            this.textBoxUpdates.Multiline = true;
            this.textBoxUpdates.Name = "textBoxUpdates";
            this.textBoxUpdates.ReadOnly = true;
            this.textBoxUpdates.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxUpdates.Size = new System.Drawing.Size(370, 150);
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.Orange;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(310, 175);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 30);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // FormUpdates
            // 
            this.AcceptButton = this.buttonOK;
            this.BackColor = System.Drawing.Color.LightSeaGreen;
            this.ClientSize = new System.Drawing.Size(400, 220);
            this.Controls.Add(this.textBoxUpdates);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormUpdates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Updates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxUpdates;
        private System.Windows.Forms.Button buttonOK;
    }
}
