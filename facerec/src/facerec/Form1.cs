using System;
using System.IO;
using System.Windows.Forms;

namespace PhotoTag
{
    /// <summary>
    /// The first-run configuration wizard, shown while FirstTime is 1. Finish creates the data
    /// folder with its thumbs folder (Detection copies the people's thumbnails there), keeps the
    /// chosen tagging options and clears FirstTime.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            checkBoxIPTC.Checked = Properties.Settings.Default.IPTCTag;
            checkBoxFileName.Checked = Properties.Settings.Default.FileNameTag;
        }

        private void buttonFinish_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(Properties.Settings.Default.DataDir + "\\thumbs");

            Properties.Settings.Default.IPTCTag = checkBoxIPTC.Checked;
            Properties.Settings.Default.FileNameTag = checkBoxFileName.Checked;
            Properties.Settings.Default.FirstTime = 0;
            Properties.Settings.Default.Save();
            Close();
        }
    }
}
