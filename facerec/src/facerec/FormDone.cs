using System;
using System.Windows.Forms;

namespace PhotoTag
{
    /// <summary>
    /// The summary of the tagging: Exit returns Abort, which closes Form2; Back returns to the
    /// tagging.
    /// </summary>
    public partial class FormDone : Form
    {
        public FormDone(int tagCount, string[] tagged)
        {
            InitializeComponent();
            labelCount.Text = "Faces tagged: " + tagCount;
            listBoxTagged.Items.AddRange(tagged);
        }
    }
}
