using System;
using System.Windows.Forms;

namespace PhotoTag
{
    /// <summary>
    /// Says that the last page of the folder was reached; OK means choose another folder.
    /// </summary>
    public partial class FormEndOfFolder : Form
    {
        public FormEndOfFolder()
        {
            InitializeComponent();
        }
    }
}
