/*
 * Drives the face engine wrapper Detection on generated photos, each test with its own data folder
 * from TempDir. It checks face detection with eyes and mouth, the people store in db.xml with its
 * thumbnails, the eye-colour classifier and the Log and LogTimer helpers. Detection results are
 * checked by geometry, with the eyes and mouth placed relative to the face rectangle, rather than
 * by exact pixel values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using FaceRecW;
using Xunit;
using static PhotoTag.Tests.Ui;

namespace PhotoTag.Tests
{
    public class DetectionTests
    {
        /// <summary>
        /// True only when p lies strictly inside the face rectangle; a point on an edge counts as
        /// outside.
        /// </summary>
        static bool Inside(Point1 p, Face f)
        {
            return p.x > f.x && p.x < f.x + f.width && p.y > f.y && p.y < f.y + f.height;
        }

        [Fact]
        public void DetectFindsTheFaceItsEyesAndMouthAndKeepsTheFaceImage()
        {
            string dataDir = TempDir();
            string photo = Photo(TempDir(), "astro", "astronaut");
            Detection detection = new Detection(dataDir);

            // The face image goes into the data folder's faces subfolder, named after the photo
            // plus a two-digit face index, here 00, and is as wide as the detected face.
            Face face = Assert.Single(detection.Detect(photo));
            Assert.Equal(Path.Combine(dataDir, "faces", "astro.00.jpg"), face.filename);
            using (Bitmap image = new Bitmap(face.filename))
                Assert.Equal(face.width, image.Width);
            Assert.Equal(2, face.numOfEyes);
            Assert.True(Inside(face.leftEye, face) && Inside(face.rightEye, face) && face.leftEye.x < face.rightEye.x);
            Assert.Equal(0, face.hasRedEyes);

            FaceDataEx[] ex;
            Face same = Assert.Single(detection.DetectEx(photo, out ex));
            Assert.True(ex[0].LeftEyeBox.Top.x < ex[0].LeftEyeBox.Right.x && ex[0].LeftEyeBox.Top.y < ex[0].LeftEyeBox.Right.y);
            Assert.True(ex[0].leftEye1.x < ex[0].leftEye2.x && ex[0].rightEye1.x < ex[0].rightEye2.x);
            // The mouth corners must lie in the lower half of the face: their y is greater than
            // the face top plus half its height.
            Assert.True(ex[0].mouthLeft.x < ex[0].mouthRight.x && ex[0].mouthLeft.y > same.y + same.height / 2);

            Face[] again = { face };
            // With the eye count and left eye cleared, FindEyes must find eyes again by itself,
            // inside the same face rectangle.
            again[0].numOfEyes = 0;
            again[0].leftEye = new Point1();
            detection.FindEyes(again);
            Assert.True(again[0].numOfEyes > 0);
            Assert.True(Inside(again[0].leftEye, face));

            // A blank photo yields no faces, and with no person added yet recognition returns no
            // candidates.
            Assert.Empty(detection.Detect(Photo(TempDir(), "none", "blank")));
            Assert.Empty(detection.RecognizeFace(face));
        }

        [Fact]
        public void PeopleAndTheirThumbnailsAreKeptInDbXml()
        {
            string dataDir = TempDir();
            Directory.CreateDirectory(Path.Combine(dataDir, "thumbs"));
            string face = Photo(dataDir, "face", "blank");
            File.Copy(face, Path.Combine(dataDir, "thumbs", "anna.jpg"));
            Detection detection = new Detection(dataDir);

            // The thumbnail is stored as the name plus a number, anna0.jpg, in thumbs; the
            // expected path is joined with backslashes. An unknown name gives an empty string, not
            // null.
            detection.AddPerson("anna", face);
            Assert.True(detection.PersonExists("anna"));
            Assert.Equal(dataDir + "\\thumbs\\anna0.jpg", detection.GetFaceThumb("anna"));
            Assert.Equal("", detection.GetFaceThumb("bob"));

            // A second Detection on the same folder reads anna back, so AddPerson kept her on
            // disk.
            Detection reopened = new Detection(dataDir);
            Assert.Equal("anna", Assert.Single(reopened.GetFaces()).name);
            Assert.True(File.Exists(reopened.GetFaceThumb("anna")));
            reopened.DeInit();
        }

        [Fact]
        public void EyeColorNamesTheColourFamily()
        {
            // Grey-blue 120,125,135 is BLU, dark grey BLK, light grey GRY and orange-brown BRO; a
            // clear green matches no family and gives XXX.
            Assert.Equal("BLU", Detection.EyeColor(Color.FromArgb(120, 125, 135)));
            Assert.Equal("BLK", Detection.EyeColor(Color.FromArgb(50, 50, 50)));
            Assert.Equal("GRY", Detection.EyeColor(Color.FromArgb(200, 200, 200)));
            Assert.Equal("BRO", Detection.EyeColor(Color.FromArgb(150, 100, 50)));
            Assert.Equal("XXX", Detection.EyeColor(Color.FromArgb(50, 150, 50)));
        }

        [Fact]
        public void LogWritesByLevelAndLogTimerCountsWholeSeconds()
        {
            string file = Path.Combine(TempDir(), "log.txt");
            // At level 1 WriteLine and Error reach the file but Info does not; the file is read
            // only after unload.
            Log.Init(file, "", 1);
            Log.WriteLine("written");
            Log.Info("left out");
            Log.Error("error");
            Log.unload();
            string log = File.ReadAllText(file);
            Assert.Contains("written", log);
            Assert.Contains("error", log);
            Assert.DoesNotContain("left out", log);
            // Log is opened again on another file so logging keeps working after unload.
            Log.Init(Path.Combine(TempDir(), "log.txt"), "", 2);

            LogTimer timer = new LogTimer();
            Thread.Sleep(1200);
            timer.Stop();
            // 1.2 seconds reads as 1: the duration counts whole seconds and drops the fraction.
            Assert.Equal(1, timer.GetDurationSeconds());
        }
    }
}
