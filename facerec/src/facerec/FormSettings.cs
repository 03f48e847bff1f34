using System;
using System.Windows.Forms;

namespace PhotoTag
{
    /// <summary>
    /// The Settings menu's dialog. Form2 keeps one instance and shows it again and again, so the
    /// boxes are reloaded from the settings each time it is shown (the first-run wizard may have
    /// changed them since) and whenever the dialog closes without OK.
    /// </summary>
    public partial class FormSettings : Form
    {
        public FormSettings()
        {
            InitializeComponent();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
                LoadValues();
            base.OnVisibleChanged(e);
        }

        private void LoadValues()
        {
            checkBoxIPTC.Checked = Properties.Settings.Default.IPTCTag;
            checkBoxFileName.Checked = Properties.Settings.Default.FileNameTag;
            checkBoxUpdates.Checked = Properties.Settings.Default.CheckUpdates;
        }

        private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                LoadValues();
                return;
            }

            Properties.Settings.Default.IPTCTag = checkBoxIPTC.Checked;
            Properties.Settings.Default.FileNameTag = checkBoxFileName.Checked;
            Properties.Settings.Default.CheckUpdates = checkBoxUpdates.Checked;
            Properties.Settings.Default.Save();
        }
    }
}
