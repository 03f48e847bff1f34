using System;
using System.Windows.Forms;

namespace PhotoTag
{
    /// <summary>
    /// The registration dialog shown when the trial is over. The key scheme is not part of this
    /// program, so CheckL accepts no value and the dialog never returns OK.
    /// </summary>
    public partial class FormRegister : Form
    {
        public FormRegister()
        {
            InitializeComponent();
        }

        public static bool CheckL(ulong key)
        {
            return false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ulong key;
            if (ulong.TryParse(textBoxKey.Text, out key) && CheckL(key))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("The registration key is not valid.", "Error");
        }
    }
}
