/*
 * Shows an About dialog labelled with its own assembly's name and version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PhotoTag
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            // Read from the assembly that defines this form, not the entry assembly.
            AssemblyName name = typeof(FormAbout).Assembly.GetName();
            labelProduct.Text = name.Name + " version " + name.Version;
        }
    }
}
