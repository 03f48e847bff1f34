/*
 * Checks Form2's menus and start-up checks: the settings dialog after the first-run wizard, About
 * and the two browser links, the updates query against a local UpdatesServer, the trial and
 * registration, saving settings on close, and keyword tagging written into the photo. Answer gives
 * each dialog a result and, where given, an action to run on the dialog first. State is read back
 * through Properties.Settings and the files on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using facerec;
using PhotoTag.WebServicePhotoTag;
using Xunit;
using static PhotoTag.Tests.Ui;

namespace PhotoTag.Tests
{
    public class MenuTests
    {
        [Fact]
        public void SettingsShowTheWizardsChoiceAreSavedOnOkAndKeptOnCancel()
        {
            Settings();
            Form2 form = new Form2();

            // the first-run wizard runs after Form2 made its settings dialog
            Properties.Settings.Default.FirstTime = 1;
            // In the wizard, file-name tagging is ticked and Finish clicked; the settings dialog
            // that follows is answered OK with IPTC ticked as well.
            Answer(DialogResult.Cancel, f => { ((CheckBox)f.Controls["checkBoxFileName"]).Checked = true; Click(f, "buttonFinish_Click"); });
            Call(form, "ConfigurationWizard");
            Answer(DialogResult.OK, f => ((CheckBox)f.Controls["checkBoxIPTC"]).Checked = true);
            Click(form, "settingsToolStripMenuItem1_Click");
            // Reload reads the stored settings, so the asserts see what was saved, not only what
            // is in memory.
            Properties.Settings.Default.Reload();
            Assert.True(Properties.Settings.Default.IPTCTag);
            Assert.True(Properties.Settings.Default.FileNameTag);

            // Cancel after unticking leaves FileNameTag set, and the box reads ticked again once
            // the dialog has closed.
            List<Form> again = Answer(DialogResult.Cancel, f => ((CheckBox)f.Controls["checkBoxFileName"]).Checked = false);
            Click(form, "settingsToolStripMenuItem1_Click");
            Assert.True(Properties.Settings.Default.FileNameTag);
            Assert.True(((CheckBox)again.Single().Controls["checkBoxFileName"]).Checked);
            form.Close();
        }

        [Fact]
        public void AboutShowsTheVersionAndHelpGoesToTheBrowser()
        {
            Settings();
            Form2 form = new Form2();
            List<Form> about = Answer(DialogResult.OK);
            Click(form, "aboutToolStripMenuItem1_Click");
            // The label joins the product name and its four-part version.
            Assert.Equal("PhotoTag version 1.0.0.0", about.Single().Controls["labelProduct"].Text);

            string dir = TempDir();
            string browser = Path.Combine(dir, "browser");
            // BROWSER is set to a shell script that appends each argument it gets to a file named
            // opened; chmod makes it runnable.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> " + dir + "/opened\n");
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);
            Click(form, "helpToolStripMenuItem2_Click");
            Click(form, "feedbackToolStripMenuItem_Click");
            // Polls until the script has recorded both addresses.
            WaitFor(() => File.Exists(dir + "/opened") && File.ReadAllLines(dir + "/opened").Length == 2);
            Assert.Contains("/help/v1/Help.htm", File.ReadAllText(dir + "/opened"));
            Assert.Contains("/feedback.htm", File.ReadAllText(dir + "/opened"));
            form.Close();
        }

        [Fact]
        public void TheUpdatesServiceTextIsShownToOlderVersionsOnly()
        {
            Settings();
            Properties.Settings.Default.CheckUpdates = true;
            new Thread(new UpdatesServer(8731, "1.1", "PhotoTag 1.1 finds more faces").Run) { IsBackground = true }.Start();
            Form2 form = new Form2();

            List<Form> updates = Answer(DialogResult.OK);
            Call(form, "CheckUpdates");

            Assert.Equal("PhotoTag 1.1 finds more faces", updates.Single().Controls["textBoxUpdates"].Text);
            // A client at 1.1 is not older than the newest version, so the reply is an empty
            // string.
            Assert.Equal("", new ServicePhotoTag().GetUpdates("1.1"));
            form.Close();
        }

        [Fact]
        public void TheTrialRunsThirtyDaysFromTheFirstStartThenAsksForAKey()
        {
            Settings();
            // With L3 at DateTime tick 0, Show sets it to the current time, checked within a
            // minute, and shows a prompt that is not FormRegister.
            Properties.Settings.Default.L3 = new DateTime(0);
            Form2 form = new Form2();
            List<Form> prompt = Answer(DialogResult.Cancel);
            form.Show();
            WaitFor(() => prompt.Count == 1 && !prompt[0].Visible);
            Assert.IsNotType<FormRegister>(prompt[0]);
            Assert.True((DateTime.Now - Properties.Settings.Default.L3).TotalMinutes < 1);

            Properties.Settings.Default.L3 = DateTime.Now.AddDays(-29);
            // 29 days after L3 is still inside the thirty days, so CheckLicense returns true; 31
            // days is past them.
            Assert.True((bool)Call(form, "CheckLicense"));
            form.Close();

            // past the trial the start stops at the registration dialog and the program closes
            Properties.Settings.Default.L3 = DateTime.Now.AddDays(-31);
            Form2 late = new Form2();
            List<Form> register = Answer(DialogResult.Cancel);
            late.Show();
            WaitFor(() => late.IsDisposed);
            // Past the thirty days Show opens FormRegister, and cancelling it disposes the form.
            Assert.IsType<FormRegister>(register.Single());

            // the registration dialog takes no key
            FormRegister dialog = new FormRegister();
            dialog.Controls["textBoxKey"].Text = "123456789";
            List<Form> message = Answer(DialogResult.OK);
            Click(dialog, "buttonOK_Click");
            Assert.Equal("Error", message.Single().Text);
            // The key 123456789 gets an Error message, and the dialog result stays other than OK.
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
        }

        [Fact]
        public void ClosingSavesTheSettings()
        {
            Settings();
            // Saving first gives Reload a stored starting point, so an IPTCTag of true afterwards
            // can only come from the save in Close.
            Properties.Settings.Default.Save();
            Form2 form = Start(TempDir());

            Properties.Settings.Default.IPTCTag = true;
            form.Close();

            Properties.Settings.Default.Reload();
            Assert.True(Properties.Settings.Default.IPTCTag);
            // L2 is stored as text and parsed as uint; its sum with L1 is 0 after closing.
            Assert.Equal(0u, Properties.Settings.Default.L1 + uint.Parse(Properties.Settings.Default.L2));
        }

        [Fact]
        public void TheNameIsWrittenIntoThePhotoAsAKeywordAndARetagReplacesIt()
        {
            Settings(iptc: true);
            string photos = TempDir();
            string photo = Photo(photos, "img", "astronaut");
            Form2 form = Start(photos);

            TypeTag(form, 0, "eileen");
            // Exiftool with -s3 prints only the tag value, so each field holds the single keyword.
            Assert.Equal("eileen", Exiftool("-s3 -IPTC:Keywords \"" + photo + "\"").Trim());
            Assert.Equal("eileen", Exiftool("-s3 -XMP-dc:Subject \"" + photo + "\"").Trim());

            // OK answers the warning that a retag brings up.
            Answer(DialogResult.OK);
            TypeTag(form, 0, "bob");
            Assert.Equal("bob", Exiftool("-s3 -IPTC:Keywords \"" + photo + "\"").Trim());
            Assert.Equal("bob", Exiftool("-s3 -XMP-dc:Subject \"" + photo + "\"").Trim());
            // After the retag both fields hold only bob, so eileen was removed. The keyword tool
            // overwrites the original, so the folder keeps a single file.
            Assert.Single(Directory.GetFiles(photos));
            form.Close();
        }
    }
}
