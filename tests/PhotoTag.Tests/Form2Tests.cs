/*
 * Drives the main window Form2 on generated photos: the first-run wizard, paging through a folder
 * five photos at a time, tagging a face by a typed or listed name, marking a false face, resizing
 * the face images and learning tagged people so later faces get suggestions. Dialogs the form
 * opens are answered through Answer, which returns the list of forms it met. Private handlers,
 * fields and controls are reached by name through Call, Click and Get, so renaming one of them
 * breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using facerec;
using Xunit;
using static PhotoTag.Tests.Ui;

namespace PhotoTag.Tests
{
    public class Form2Tests
    {
        [Fact]
        public void FirstStartRunsTheWizardThenAsksForAFolder()
        {
            // FirstTime 1 makes Show run the wizard Form1 before the folder prompt; the second
            // answer, Cancel, closes that prompt.
            string dataDir = Settings();
            Properties.Settings.Default.FirstTime = 1;
            Form2 form = new Form2();
            List<Form> dialogs = Answer(new[] { DialogResult.OK, DialogResult.Cancel },
                f => { if (f is Form1) ((Button)f.Controls["buttonFinish"]).PerformClick(); });
            form.Show();
            // The test polls until both dialogs were shown and the folder prompt has closed.
            WaitFor(() => dialogs.Count == 2 && !dialogs[1].Visible);

            Assert.IsType<Form1>(dialogs[0]);
            // Finishing the wizard creates the thumbs folder and sets FirstTime back to 0.
            Assert.True(Directory.Exists(Path.Combine(dataDir, "thumbs")));
            Assert.Equal(0, Properties.Settings.Default.FirstTime);
            Assert.Equal(6, Get<MenuStrip>(form, "menuStrip1").Items.Count);
            // With the folder prompt cancelled, the notice asking for a folder stays visible.
            Assert.True(Get<Label>(form, "labelSelectNotice").Visible);
            form.Close();
        }

        [Fact]
        public void AFolderShowsItsPhotosAPageAtATimeWithTheirFaces()
        {
            Settings();
            string photos = TempDir();
            for (int i = 0; i < 7; i++)
                Photo(photos, "a" + i, "astronaut");
            Form2 form = Start(photos);

            // Seven photos make two pages: the label gives the start index, the end index
            // exclusive and the total, 0 - 5 first, then 5 - 7.
            Assert.Equal("photos: 0 - 5 of 7", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            ListView faces = Get<ListView>(form, "listViewFaces");
            Assert.Equal(5, faces.Items.Count);
            // Each astronaut photo gives one face, and every face starts untagged.
            Assert.All(faces.Items.Cast<ListViewItem>(), item => Assert.Equal("Who is this?", item.Text));
            Assert.False(Get<Label>(form, "labelNoFaces").Visible);

            // clicking the third photo highlights its face and names the photo
            PictureBox third = Get<PictureBox>(form, "pictureBox3");
            // The handler gets the picture box as sender and maps it to a photo: the third box is
            // index 2 in PhotoList and selects face item 2.
            Call(form, "pictureBoxAll_Click", third, EventArgs.Empty);
            Assert.Equal(Get<List<string>>(form, "PhotoList")[2], Get<ToolStripStatusLabel>(form, "toolStripStatusFileName").Text);
            Assert.Equal(new[] { 2 }, faces.SelectedIndices.Cast<int>().ToArray());

            Click(form, "buttonNext_Click");
            // Faces of the new page are awaited before counting; only two photos remain, so the
            // third picture box is hidden.
            WaitForFaces(form);
            Assert.Equal("photos: 5 - 7 of 7", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            Assert.Equal(2, faces.Items.Count);
            Assert.False(Get<PictureBox>(form, "pictureBox3").Visible);

            List<Form> end = Answer(DialogResult.Cancel);
            // On the last page Next opens FormEndOfFolder instead of paging.
            Click(form, "buttonNext_Click");
            Assert.IsType<FormEndOfFolder>(end.Single());

            // a click on the photo range shows the next page too, and on the last page does nothing
            Call(form, "LoadPhotos", photos);
            // Reloading the folder returns to the first page, so the status-label click has a page
            // to move to.
            WaitForFaces(form);
            Click(form, "toolStripStatusLabel1_Click");
            WaitForFaces(form);
            Assert.Equal("photos: 5 - 7 of 7", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            Assert.Equal(2, faces.Items.Count);
            Click(form, "toolStripStatusLabel1_Click");
            // The click on the last page leaves index at 5, the start of that page.
            Assert.Equal(5, Get<int>(form, "index"));

            string blank = TempDir();
            Photo(blank, "empty", "blank");
            Call(form, "LoadPhotos", blank);
            WaitForFaces(form);
            // A folder whose only photo is blank shows the no-faces label.
            Assert.True(Get<Label>(form, "labelNoFaces").Visible);
            form.Close();
        }

        [Fact]
        public void TaggingANewNameRecordsThePersonAndRenamesThePhoto()
        {
            string dataDir = Settings(fileName: true);
            string photos = TempDir();
            string photo = Photo(photos, "img", "astronaut");
            Form2 form = Start(photos);

            TypeTag(form, 0, "Eileen");

            // The typed name is lowercased before it is shown and stored: Eileen becomes eileen in
            // the list, in userpic.xml, in db.xml and in the thumbnail name.
            Assert.Equal("eileen", Get<ListView>(form, "listViewFaces").Items[0].Text);
            Assert.Contains("eileen", File.ReadAllText(Path.Combine(dataDir, "userpic.xml")));
            Assert.Contains("eileen", File.ReadAllText(Path.Combine(dataDir, "db.xml")));
            Assert.True(File.Exists(Path.Combine(dataDir, "thumbs", "eileen.jpg")));
            // With file-name tagging on, img.jpg becomes img.eileen.jpg, and the old path is gone.
            Assert.True(File.Exists(Path.Combine(photos, "img.eileen.jpg")));
            Assert.False(File.Exists(photo));
            Assert.Equal("Tagged: 1", Get<ToolStripStatusLabel>(form, "toolStripStatusTagCount").Text);
            // FileShare.ReadWrite lets the read succeed while the log may still be open for
            // writing.
            using (StreamReader log = new StreamReader(new FileStream(Path.Combine(dataDir, "log.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains("TagPerson: eileen", log.ReadToEnd());

            // the summary lists the tag; its exit closes the program
            List<Form> done = Answer(DialogResult.Abort);
            // Abort on the summary closes the program and disposes Form2; the summary line names
            // the photo by its name before the rename.
            Click(form, "buttonDone_Click");
            ListBox lines = (ListBox)done.Single().Controls["listBoxTagged"];
            Assert.EndsWith("img.jpg tagged as: eileen", (string)lines.Items[0]);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AnEmptyNameTagsNothing()
        {
            string dataDir = Settings();
            string photos = TempDir();
            Photo(photos, "img", "astronaut");
            Form2 form = Start(photos);
            Get<ListView>(form, "listViewFaces").Items[0].Selected = true;
            // An empty name makes TagFromText show an Error message and record nothing: no
            // userpic.xml is written and no person is added.
            Get<ComboBox>(form, "comboBoxNames").Text = "";

            List<Form> message = Answer(DialogResult.OK);
            Call(form, "TagFromText");

            Assert.Equal("Error", message.Single().Text);
            Assert.False(File.Exists(Path.Combine(dataDir, "userpic.xml")));
            Assert.Empty(((FaceRecW.Detection)Get<object>(form, "_detection")).GetFaces());
            form.Close();
        }

        [Fact]
        public void AKnownNameFromTheListTagsAndARetagReplacesTheFileNameTag()
        {
            string dataDir = Settings(fileName: true);
            string photos = TempDir();
            Photo(photos, "img", "astronaut");
            Photo(photos, "other", "messi");
            Form2 form = Start(photos);
            ListView faces = Get<ListView>(form, "listViewFaces");
            // Tagging the second face as bob first makes bob a known person for the first face's
            // name list.
            TypeTag(form, 1, "bob");

            // the name panel lists every known person; a click on one (Mono commits the selection) tags the face
            faces.Items[0].Selected = true;
            ComboBox names = Get<ComboBox>(form, "comboBoxNames");
            Assert.True(Get<Panel>(form, "panelSelectPerson").Visible);
            Assert.Contains("bob", names.Items.Cast<object>());
            // ?anna is a suggestion entry: choosing it tags the face as anna, without the question
            // mark.
            names.Items.Add("?anna");
            names.Items.Add("{~~~~~~~~~~~~~~~~~");
            // the separator row under the suggestions names nobody: a click on it, or OK, tags nothing
            names.SelectedItem = "{~~~~~~~~~~~~~~~~~";
            Call(names, "OnSelectionChangeCommitted", EventArgs.Empty);
            Click(form, "button1_Click");
            Assert.Equal("Who is this?", faces.Items[0].Text);
            // The panel stays open because the separator did not count as a choice.
            Assert.True(Get<Panel>(form, "panelSelectPerson").Visible);
            names.SelectedItem = "?anna";
            Call(names, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal("anna", faces.Items[0].Text);
            // The anna tag renames img.jpg to img.anna.jpg.
            Assert.True(File.Exists(Path.Combine(photos, "img.anna.jpg")));

            // a retag asks first, then the old file-name tag gives way to the new one; a suggestion
            // highlighted with the arrow keys and OK tags without its '?'
            faces.Items[0].Selected = true;
            names.Items.Add("?bob");
            names.SelectedItem = "?bob";
            List<Form> question = Answer(DialogResult.OK);
            Click(form, "button1_Click");
            Assert.Equal("bob", faces.Items[0].Text);
            Assert.Equal("Warning", question.Single().Text);
            Assert.True(File.Exists(Path.Combine(photos, "img.bob.jpg")));
            // The retag replaces the old tag: img.anna.jpg becomes img.bob.jpg, and anna is gone
            // from userpic.xml as well.
            Assert.False(File.Exists(Path.Combine(photos, "img.anna.jpg")));
            string userpic = File.ReadAllText(Path.Combine(dataDir, "userpic.xml"));
            Assert.DoesNotContain("anna", userpic);
            form.Close();
        }

        [Fact]
        public void NotAFaceKeepsTheFaceImageAside()
        {
            string dataDir = Settings();
            string photos = TempDir();
            Photo(photos, "img", "astronaut");
            Form2 form = Start(photos);
            Get<ListView>(form, "listViewFaces").Items[0].Selected = true;

            List<Form> thanks = Answer(DialogResult.OK);
            // Not a face, on button4, thanks the user with one dialog, puts the face image into
            // falsefaces and closes the name panel.
            Click(form, "button4_Click");

            Assert.Single(thanks);
            Assert.Single(Directory.GetFiles(Path.Combine(dataDir, "falsefaces"), "*.jpg"));
            Assert.False(Get<Panel>(form, "panelSelectPerson").Visible);
            form.Close();
        }

        [Fact]
        public void TheTrackBarResizesTheFaces()
        {
            Settings();
            string photos = TempDir();
            Photo(photos, "img", "astronaut");
            Form2 form = Start(photos);

            Get<TrackBar>(form, "trackBar1").Value = 50;
            // The trackbar value takes effect on the timer tick, so the tick handler is called
            // directly; 50 gives 50 by 50 face images, and the single face is drawn again at that
            // size.
            Click(form, "timerChangePhotoSize_Tick");

            ListView faces = Get<ListView>(form, "listViewFaces");
            Assert.Equal(new Size(50, 50), faces.LargeImageList.ImageSize);
            Assert.Single(faces.LargeImageList.Images);
            form.Close();
        }

        [Fact]
        public void LearningTheTaggedPeopleSuggestsTheirNamesForLaterFaces()
        {
            string dataDir = Settings();
            string photos = TempDir();
            Photo(photos, "p0", "astronaut");
            Photo(photos, "p1", "messi");
            Form2 form = Start(photos);
            TypeTag(form, 0, "eileen");
            // Two people with one photo each are tagged, so learning has two names to tell apart.
            TypeTag(form, 1, "leo");

            List<Form> learn = Answer(DialogResult.OK);
            // The Learn menu opens FormTrain, and its run leaves BestModel.txt and the names.txt
            // under tempbase.
            Click(form, "trainToolStripMenuItem_Click");
            Assert.IsType<FormTrain>(learn.Single());
            Assert.True(File.Exists(Path.Combine(dataDir, "BestModel.txt")));
            Assert.True(File.Exists(Path.Combine(dataDir, "tempbase", "names.txt")));

            string later = TempDir();
            Photo(later, "q0", "astronaut", 0.9);
            Photo(later, "q1", "messi", 0.9);
            Call(form, "LoadPhotos", later);
            WaitForFaces(form);
            // SimilarList holds one row per face, with the top suggestion first: eileen for the
            // astronaut, leo for the other.
            List<string[]> similar = Get<List<string[]>>(form, "SimilarList");
            Assert.Equal("eileen", similar[0][0]);
            Assert.Equal("leo", similar[1][0]);
            // The first face's button in buttonPool is coloured LightBlue.
            Assert.Equal(Color.LightBlue, ((ButtonPool)Get<object>(form, "buttonPool")).Get(0).BackColor);
            form.Close();
        }
    }
}
