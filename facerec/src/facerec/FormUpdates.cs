using System;
using System.Windows.Forms;

namespace PhotoTag
{
    /// <summary>
    /// Shows the text the updates service sent back.
    /// </summary>
    public partial class FormUpdates : Form
    {
        public FormUpdates(string updates)
        {
            InitializeComponent();
            textBoxUpdates.Text = updates;
        }
    }
}
