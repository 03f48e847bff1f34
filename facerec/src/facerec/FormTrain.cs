using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FaceRecW;

namespace PhotoTag
{
    /// <summary>
    /// The Learn dialog. When shown it builds the learning set from userpic.xml (FacesModel),
    /// has the face engine learn it (CreateProfiles) and reloads the face base (InitFaceBase), so
    /// that later faces get name suggestions.
    /// </summary>
    public partial class FormTrain : Form
    {
        private Detection _detection;

        public FormTrain(Detection detection)
        {
            InitializeComponent();
            _detection = detection;
        }

        private void FormTrain_Shown(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            try
            {
                new FacesModel(Properties.Settings.Default.DataDir).BuildModels();
                List<Detection.Person> persons = new List<Detection.Person>(_detection.GetFaces());
                string profiles = _detection.CreateProfiles(persons);
                _detection.InitFaceBase();
                labelStatus.Text = "Learned the tagged faces of " + persons.Count + " people into " + profiles;
            }
            catch (Exception ex)
            {
                Log.Error("learning failed: " + ex);
                labelStatus.Text = "Learning failed: " + ex.Message;
            }
            Cursor = Cursors.Default;
            buttonClose.Enabled = true;
        }
    }
}
