/*
 * Drives the photo-tagging window. It pages through a chosen folder's .jpg files five at a time,
 * detects and recognizes faces for each page on a worker thread, and lets the user name each face.
 * Photo paths live in PhotoList. Faces are numbered in detection order, with their data in
 * FaceList, FaceTags and SimilarList, and are linked to photos through FacePhoto and PhotoFace.
 * ResetData rebuilds all of this per folder and ResetFaceData per page. Loading a page runs
 * UpdatePhotoView, then StartFaceDetectionProc, whose worker posts back to the UI thread to build
 * the face list and re-enable controls through SetView. Every tagging path ends in TagPerson,
 * which updates the picture database and, depending on settings, the photo's keywords and file
 * name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;

using FaceRecW;
using PhotoTag;


namespace facerec
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Photos per page. It must match the five picture boxes InitPhotoList puts into
        /// photosPictures, because UpdatePhotoView indexes that array by position within the page.
        /// </summary>
        readonly int PhotoWindowSize = 5;

        private const int ButtonPad = 5;
        /// <summary>
        /// Margin around the highlighted photo: label2 sits 10 px left of and above the box and is
        /// 20 px wider, so a box at (12, 13) that is 135 px wide gets a highlight at (2, 3) that is
        /// 155 px wide. UpdateFaceView also keeps each face button 10 px narrower than its list
        /// item.
        /// </summary>
        private const int ButtonPadHorizontal = 10;

        /// <summary>
        /// Appended to _dataDir to name the folder that receives faces marked 'Not a face'; it
        /// carries its own leading backslash.
        /// </summary>
        private const string FalseFacesDir = "\\falsefaces";

        /// <summary>
        /// CheckLicense compares this against the ticks elapsed since the start date stored in the
        /// L3 setting.
        /// </summary>
        private const long ExpirationDate = 25920000000000L;  // 30 days in ticks
        private const long LXor = 15395562L;
        private const int lKey = 1398101;

        /// <summary>
        /// index and IndexEnd bound the current page as the half-open range [index, IndexEnd) of
        /// PhotoList. IndexEnd is clamped to the list length, so the last page may hold fewer than
        /// PhotoWindowSize photos.
        /// </summary>
        private int index;
        private int IndexEnd;
        /// <summary>
        /// Full photo paths in file-system order. Tagging rewrites an entry in place when it
        /// renames the file, so later lookups see the new name.
        /// </summary>
        private List<string> PhotoList;

        /// <summary>
        /// Parallel lists indexed by face number, which is the order in which AddFace received the
        /// faces. FaceTags starts at 'Who is this?', the value TagPerson treats as untagged.
        /// </summary>
        private List<FaceRecW.Face> FaceList;
        private List<string> FaceTags;
        /// <summary>
        /// PhotoFace maps a PhotoList index to its face numbers, and FacePhoto maps each face
        /// number back to its PhotoList index. AddFace keys FacePhoto by FaceList.Count, so its
        /// keys run from 0 to Count - 1.
        /// </summary>
        private Dictionary<int, List<int>> PhotoFace;
        private Dictionary<int, int> FacePhoto;

        /// <summary>
        /// 60 x 60, 32-bit copies of every face image on the page. UpdateFaceView copies these into
        /// the list view's own image list at the slider size.
        /// </summary>
        private ImageList FacesImages;

        /// <summary>
        /// Tags made since the last training. It is shown in the status bar, passed to the Done
        /// dialog, and reset to 0 by CheckIfShouldBuildProfiles and CreateProfiles.
        /// </summary>
        private int TagCount;
        /// <summary>
        /// Number of pictures in the user database when the form loaded. CheckIfShouldBuildProfiles
        /// uses it to train sooner while the database is small.
        /// </summary>
        private int LastBaseRecalculate;

        /// <summary>
        /// Recognition suggestions per face number. A non-empty entry colors that face's button
        /// light blue and is listed first in the name panel.
        /// </summary>
        private List<string[]> SimilarList;
        private PictureDB _userPics ;
        private FaceRecW.Detection _detection;

        /// <summary>
        /// Latest tag per face image file, keyed by that file name, for the Done summary; recreated
        /// for each new folder.
        /// </summary>
        private Dictionary<string, PhotoTagData> taggedPhotos = new Dictionary<string,PhotoTagData>();
        private PhotoTag.FormSettings _settings;

        private string _dataDir;

        /// <summary>
        /// Supplies the buttons drawn under each face item, each wired to buttonFace_Click.
        /// </summary>
        private ButtonPool buttonPool;

        /// <summary>
        /// Page position of the photo being detected, written by the worker thread before it posts
        /// SelectPhotoInvoke.
        /// </summary>
        private int selectedPhoto;
        /// <summary>
        /// The five page boxes in screen order. After UpdatePhotoView, each visible box's Tag holds
        /// its absolute PhotoList index.
        /// </summary>
        private PictureBox[] photosPictures;

        /// <summary>
        /// Last state passed to SetView. DrawItem hides the face buttons while it is LoadingPhotos,
        /// and the status-label page step works only in DisplayPhotos.
        /// </summary>
        private ViewStates curViewState;

        /// <summary>
        /// Set by pictureBoxAll_Click while it selects faces in code, so that
        /// listViewFaces_ItemSelectionChanged ignores those changes and does not open the name
        /// panel.
        /// </summary>
        private bool selectionCancel = false;

        private int frame;

        private int delta = 1;

        /// <summary>
        /// Parameterless callback type used to post work from the detection thread to the UI thread
        /// through BeginInvoke.
        /// </summary>
        public delegate void InvokeDelegate();

        /// <summary>
        /// Starts a fresh folder: replaces every collection, rewinds to index 0 and drops the tag
        /// summary, so the Done dialog lists only tags from the current folder.
        /// </summary>
        private void ResetData()
        {
            index = 0;

            IndexEnd = 0;

            PhotoList = new List<string>();

            FaceList = new List<FaceRecW.Face>();
            FaceTags = new List<string>();

            FacesImages = new ImageList();

            SimilarList = new List<string[]>();

            // Faces are stored at 60 x 60 whatever their source size; the list view rescales these
            // copies, not the files.
            FacesImages.ColorDepth = ColorDepth.Depth32Bit;
            FacesImages.ImageSize = new Size(60, 60);

            PhotoFace = new Dictionary<int, List<int>>();
            FacePhoto = new Dictionary<int, int>();

            taggedPhotos = new Dictionary<string, PhotoTagData>();
        }

        /// <summary>
        /// Clears per-page face data but keeps the photo list and tag summary. It must run before
        /// the worker starts, because AddFace appends to these lists and numbers faces by their
        /// count.
        /// </summary>
        private void ResetFaceData()
        {
            FaceList.Clear();
            FaceTags.Clear();
            PhotoFace.Clear();
            FacePhoto.Clear();
            FacesImages.Images.Clear();
            SimilarList.Clear();
            imageListPeople.Images.Clear();
        }

        /// <summary>
        /// Records or replaces the tag for one face image, so tagging the same face twice leaves a
        /// single entry with the newest tag and photo path.
        /// </summary>
        private void AddTagToTaggedList(string filename, string faceFileName, string tag)
        {
            PhotoTagData data = new PhotoTagData();
            data.filename = filename;
            data.facefilename = faceFileName;
            data.tag = tag;

            if (taggedPhotos.ContainsKey(faceFileName))
            {
                taggedPhotos[faceFileName] = data;
            }
            else
            {
                taggedPhotos.Add(faceFileName, data);
            }
        }

        /// <summary>
        /// Builds one 'photo tagged as: name' line per taggedPhotos entry, in the dictionary's
        /// enumeration order, for FormDone.
        /// </summary>
        private string [] GetTaggedList()
        {
            string[] tagged = new string[taggedPhotos.Count];

            int i = 0;
            foreach (PhotoTagData photodata in taggedPhotos.Values)
            {
                tagged[i++] = photodata.filename + " tagged as: " + photodata.tag;
            }

            return tagged;
        }

        /// <summary>
        /// Appends a path and returns its PhotoList index, which is the photo number AddFace and
        /// FacePhoto use.
        /// </summary>
        private int AddPhoto(string PhotoName)
        {
            PhotoList.Add(PhotoName);
            return PhotoList.Count - 1;
        }

        /// <summary>
        /// Runs on the detection thread. It gives a face the next number, the default tag and its
        /// suggestions, stores a 60 x 60 copy of its image, and links it to PhotoNum both ways.
        /// Example: the first face of photo 7 gets number 0, with FacePhoto[0] = 7 and PhotoFace[7]
        /// = [0]; a second face in photo 7 gets number 1, and PhotoFace[7] becomes [0, 1].
        /// </summary>
        private int AddFace(FaceRecW.Face face, string [] similar, int PhotoNum)
        {
            int FaceNum = FaceList.Count;

            FaceList.Add(face);
            FaceTags.Add("Who is this?");

            SimilarList.Add(similar);

            // The image is copied and the file-backed bitmap is disposed at once, so GDI+ releases
            // its lock on the face file.
            Bitmap image = new Bitmap(face.filename);
            FacesImages.Images.Add(new Bitmap(image));
            image.Dispose();

            FacePhoto.Add(FaceNum, PhotoNum);

            List<int> faces;
            if (PhotoFace.TryGetValue(PhotoNum, out faces))
            {
                faces.Add(FaceNum);
                PhotoFace[PhotoNum] = faces;
            }
            else
            {
                faces = new List<int>();
                faces.Add(FaceNum);
                PhotoFace.Add(PhotoNum, faces);
            }

            return FaceNum;
        }

        /// <summary>
        /// Reads PhotoList at call time, so the result reflects renames made by earlier tags. It
        /// throws KeyNotFoundException for a face number that AddFace never added.
        /// </summary>
        private string GetPhoto(int faceNum)
        {
            return PhotoList[FacePhoto[faceNum]];
        }

        private string GetPhotoFileName(int photoNum)
        {
            return PhotoList[photoNum];
        }

        /// <summary>
        /// All faces of a photo share its PhotoList entry, so writing the new path here updates it
        /// for every one of them.
        /// </summary>
        private void UpdatePhotoName(int faceNum, string newName)
        {
            PhotoList[FacePhoto[faceNum]] = newName;
        }

        private List<int> GetFaces(int PhotoNum)
        {
            return PhotoFace[PhotoNum];
        }

        /// <summary>
        /// Resolves the data folder first, because the log, the detection engine and the picture
        /// database all build their paths from it. An empty DataDir setting is replaced with a
        /// folder under the user's application data and saved; exceptions while doing this are
        /// swallowed.
        /// </summary>
        public Form2()
        {
            InitializeComponent();

            try
            {
                _dataDir = global::PhotoTag.Properties.Settings.Default.DataDir;

                if (_dataDir == null || _dataDir.Length <= 0)
                {
                    _dataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Talnotix\\data";
                    global::PhotoTag.Properties.Settings.Default.DataDir = _dataDir;
                    global::PhotoTag.Properties.Settings.Default.Save();
                }
            }
            catch (Exception)
            {
            }

            Log.Init(_dataDir + "\\log.txt");

            Log.WriteLine("data dir = " + _dataDir);

            Log.WriteLine("starting form2");
            _settings = new PhotoTag.FormSettings();

            InitPhotoList();

            // The face buttons are children of the lower split panel, the same parent as
            // listViewFaces, which is why DrawItem offsets them by listViewFaces.Top.
            buttonPool = new ButtonPool(this.splitContainer2.Panel2, buttonFace_Click);

            _detection = new FaceRecW.Detection(_dataDir);
            // Only constructed here; Form2_Load either reads the database file or initializes an
            // empty one.
            _userPics = new PictureDB(_dataDir + "\\userpic.xml");

            
            Log.WriteLine("ctor end");
        }

        /// <summary>
        /// Maps page positions 0 to 4 to the designer boxes from left to right. The array length
        /// comes from PhotoWindowSize, so the two must change together.
        /// </summary>
        private void InitPhotoList()
        {
            photosPictures = new PictureBox[PhotoWindowSize ];

            photosPictures[0] = pictureBox1;
            photosPictures[1] = pictureBox2;
            photosPictures[2] = pictureBox3;
            photosPictures[3] = pictureBox4;
            photosPictures[4] = pictureBox5;
        }


        /// <summary>
        /// Runs only when the CheckUpdates setting is on. A service error is logged and leaves the
        /// text empty, and only a non-empty answer opens the modal FormUpdates.
        /// </summary>
        private void	CheckUpdates()
        {
            if (!global::PhotoTag.Properties.Settings.Default.CheckUpdates)
                return;

            string updateString = "";

            try
            {
                PhotoTag.WebServicePhotoTag.ServicePhotoTag server = new PhotoTag.WebServicePhotoTag.ServicePhotoTag();
                Log.WriteLine("checking for updates at: " + server.Url);
                updateString = server.GetUpdates("0");
            }
            catch (Exception e)
            {
                Log.Error("Check updates error: " + e.Message);
            }

            if (updateString != null && updateString.Length > 0)
            {
                Log.Info("updates: " + updateString);
                FormUpdates updatesForm = new FormUpdates(updateString);
                updatesForm.ShowDialog();
            }
        }

        /// <summary>
        /// Every call first hides the folder notice and re-enables the photo panel and menu, so
        /// only LoadingPhotos leaves them disabled. LoadingPhotos also closes the name panel,
        /// starts the hourglass and hides all face buttons; DisplayPhotos reverses these steps and
        /// stops the animation.
        /// </summary>
        private void SetView(ViewStates state)
        {
            Log.WriteLine("SetView, state = " + state);
            curViewState = state;

            labelSelectNotice.Visible = false;
            panelPhotos.Enabled = true;
            menuStrip1.Enabled = true;

            switch (state)
            {
                case ViewStates.SelectDir:
                    buttonSelect.Enabled = true;
                    trackBar1.Enabled = false;
                    buttonNext.Enabled = false;
                    labelSelectNotice.Visible = true; 

                    break;

                case ViewStates.DisplayPhotos:
                    trackBar1.Enabled = true;
                    buttonNext.Enabled = true;
                    listViewFaces.Enabled = true;
                    buttonSelect.Enabled = true;
                    trackBar1.Enabled = true;
                    panel1.Enabled = true;

                    pictureBoxHourGlass.Visible = false;
                    toolStripStatusMessage.Visible = false;
                    timerAnimation.Stop();

                    listViewFaces.Focus();
                    break;

                case ViewStates.EndOfPhotos:
                    trackBar1.Enabled = true;
                    buttonNext.Enabled = false;
                    break;

                case ViewStates.LoadingPhotos:
                    panelSelectPerson.Visible = false;
                    listViewFaces.Enabled = false;
                    buttonSelect.Enabled = false;
                    trackBar1.Enabled = false;
                    panel1.Enabled = false;
                    panelPhotos.Enabled = false;
                    menuStrip1.Enabled = false;

                    pictureBoxHourGlass.Visible = true;
                    toolStripStatusMessage.Visible = true;
                    timerAnimation.Start();

                    buttonPool.HideAll();
                    break;
            }
        }

        /// <summary>
        /// Recognition suggestions come first, followed by every person the detection engine knows,
        /// so a suggested name can appear twice. faceNum is only logged.
        /// </summary>
        private void LoadPeopleList(string[] recognized, int faceNum)
        {
            Log.WriteLine("LoadPeopleList " + faceNum);
            FaceRecW.Detection.Person[] people = _detection.GetFaces();
            comboBoxNames.Items.Clear();

            // Suggested names get a '?' prefix and are followed by a separator row. Each way of
            // tagging strips the '?' and tags nothing for the separator row.
            if (recognized.Length > 0)
            {
                Log.Info("recognized " + recognized.Length);
                foreach (string name in recognized)
                {
                    comboBoxNames.Items.Add("?" + name);
                }
                comboBoxNames.Items.Add("{~~~~~~~~~~~~~~~~~");

            }
            Log.Info("now adding all the rest: " + people.Length);
            for (int i = 0; i < people.Length; i++)
            {
                comboBoxNames.Items.Add(people[i].name);
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SelectDirectory();
        }

        /// <summary>
        /// The dialog opens at the path in the folder box. Cancel leaves the current folder and
        /// page untouched. On OK the path goes back into the box and, if the folder exists, it is
        /// loaded from its first page.
        /// </summary>
        private void SelectDirectory()
        {
            Log.WriteLine("SelectDirectory: " + comboBoxDir.Text);

            folderBrowserDialog1.SelectedPath = comboBoxDir.Text;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                comboBoxDir.Text = folderBrowserDialog1.SelectedPath;

                if (!Directory.Exists(comboBoxDir.Text))
                {
                    MessageBox.Show("Folder does not exist. Please select a folder!", "Error");
                    return;
                }

                LoadPhotos(comboBoxDir.Text);
  
            }

        }

        /// <summary>
        /// Reloads from scratch: reset, list the .jpg files, show the first page of thumbnails,
        /// then detect faces in the background. A missing folder, including an empty path, returns
        /// before any state changes.
        /// </summary>
        private void LoadPhotos(string dir)
        {
            Log.WriteLine("LoadPhotots, dir = " + dir);

            if (!Directory.Exists(dir))
            {
                return;
            }

            ResetData();

            ReadPhotos(dir);
            UpdatePhotoView();
            StartFaceDetectionProc();
        }

        /// <summary>
        /// The controls are disabled before the worker starts, so the page cannot change and no
        /// face can be tagged while the face lists are rebuilt on another thread.
        /// </summary>
        private void StartFaceDetectionProc()
        {
            SetView(ViewStates.LoadingPhotos);

            ResetFaceData();
            
            System.Threading.Thread t = new System.Threading.Thread(FaceDetectionProc);
            t.Start();
        }

        /// <summary>
        /// Worker-thread body. Detection fills the face collections, then PostDetectionInvoke is
        /// posted to the UI thread, where the lists are turned into controls.
        /// </summary>
        public void FaceDetectionProc()
        {
            DetectFaces();
            BeginInvoke(new InvokeDelegate(PostDetectionInvoke));
        }

        /// <summary>
        /// Runs on the UI thread after detection. It builds the face list, re-enables the controls
        /// and clears the highlight that the progress steps left on the last photo.
        /// </summary>
        public void PostDetectionInvoke()
        {
            UpdateFaceView();
            SetView(ViewStates.DisplayPhotos);
            SelectPhoto(null);
        }

        /// <summary>
        /// The argument is a page position, checked against the five boxes before highlighting.
        /// </summary>
        public void SelectPhotoInvoke(int selectedPhoto)
        {
            if (selectedPhoto < photosPictures.Length && selectedPhoto >= 0)
            {
                SelectPhoto(photosPictures[selectedPhoto]);

            }
            else
            {
                Log.WriteLine("bug");
            }
        }

        /// <summary>
        /// null hides the highlight and clears the file name in the status bar.
        /// </summary>
        private void SelectPhoto(PictureBox pic)
        {
            if (pic == null)
            {
                label2.Visible = false;
                toolStripStatusFileName.Text = "";
                return;
            }

            label2.Visible = true;
            label2.Location = new Point(pic.Location.X - ButtonPadHorizontal, pic.Location.Y - ButtonPadHorizontal);
            label2.Width = pic.Width + ButtonPadHorizontal * 2;
        }


        /// <summary>
        /// Runs on the worker over photos index to IndexEnd - 1. For each photo it posts a
        /// highlight, detects the faces and asks for suggestions for each face. A face whose
        /// recognition or registration throws is logged and skipped.
        /// </summary>
        private void DetectFaces()
        {
            Log.Info("DetectFaces");

            FaceRecW.Face[] faces;

            int numOfFaces = 0;

            for (int i = index; i < IndexEnd; i++)
            {
                // The value is relative to the page: photo 7 on the page starting at 5 is position
                // 2, the third box.
                selectedPhoto = i - index;
                BeginInvoke(new Action<int>(SelectPhotoInvoke), selectedPhoto);

                string PhotoName = PhotoList[i];

                Log.Info("detection for: " + PhotoName);
                faces = _detection.Detect(PhotoName);
                numOfFaces = faces.Length;

                Log.WriteLine("detection: " + PhotoName + ",  found: " + numOfFaces.ToString());

                for (int f = 0; f < numOfFaces; f++)
                {
                    try
                    {
                        string[] similar = _detection.RecognizeFace(faces[f]);
                        AddFace(faces[f], similar, i);
                    }
                    catch (Exception)
                    {
                        Log.Error("in photo: " + faces[f]);
                    }
                }
            }
            Log.Info("detection end");
        }

        /// <summary>
        /// Builds one list item per face number, using the matching image index, plus one pooled
        /// button carrying that face's tag. It runs after detection and after every face-size
        /// change. The 'no faces' notice shows exactly when the page has no faces.
        /// </summary>
        private void UpdateFaceView()
        {
            listViewFaces.LargeImageList.Images.Clear();
            listViewFaces.Items.Clear();

 
            buttonPool.HideAll();

            labelNoFaces.Visible = (FaceList.Count == 0);

            for (int i = 0; i < FaceList.Count; i++)
            {
                listViewFaces.LargeImageList.Images.Add(new Bitmap(FacesImages.Images[i]));
                String s = FaceTags[i];
                ListViewItem listViewItem = new ListViewItem(s, i);
                listViewItem.ToolTipText = "Click the face to tag it!";
                listViewFaces.Items.Add(listViewItem);

                Button button = buttonPool.Get(i);

                // A button is 80 px wide unless its item is narrower: a 70 px item gives a 60 px
                // button.
                button.Width = 80;
                if ((button.Width + ButtonPadHorizontal) > listViewItem.Bounds.Width)
                {
                    button.Width = listViewItem.Bounds.Width - ButtonPadHorizontal;
                }
                button.Text = s;

                if (SimilarList.Count > i && SimilarList[i].Length > 0)
                {
                    button.BackColor = Color.LightBlue;
                }
                else
                {
                    button.BackColor = Color.FromName("Windows");
                }

            }
        }

        /// <summary>
        /// Scales each page photo to the box height with its aspect ratio kept, spreads the photos
        /// across panel1, and empties and hides the boxes left over on a short last page. Any
        /// exception is logged in full and rethrown.
        /// </summary>
        private void UpdatePhotoView()
        {
            try
            {
                int i = 0;
                label2.Visible = false;
                toolStripStatusFileName.Text = "";

                // init photos
                int start = index;
                int end = IndexEnd;

                Log.Info("UpdatePhotoView: start = " + start + ", end = " + end + ", photolist count = " + PhotoList.Count + ", photosPictures = " + photosPictures.Length);

                // Shows a zero-based start and an exclusive end, for example 'photos: 5 - 10 of
                // 12'.
                toolStripStatusLabel1.Text = "photos: " + start + " - " + end + " of " + PhotoList.Count;

                // resize all photos to same height
                int totalWidth = 0;

                for (i = start; i < end; i++)
                {
                    Log.Info("after 0");
                    string photoFileName = PhotoList[i];

                    Bitmap image = new Bitmap(photoFileName);
                    Log.Info("after 1");

                    // Example: a 3000 x 2000 photo in a 90 px high box gives ratio 0.045 and a 135
                    // x 90 bitmap.
                    double ratio = (double)pictureBox1.Size.Height/ image.Height;
                    Size newSize = new Size((int)(image.Width*ratio), pictureBox1.Size.Height);

                    Image resizedImage = new Bitmap(image, newSize);
                    
                    Log.Info("after 2");

                    image.Dispose();


                    photosPictures[i - start].Visible = true;
                    // The previous page's bitmap is disposed before it is replaced.
                    if (photosPictures[i - start].Image != null)
                        photosPictures[i - start].Image.Dispose();
                    photosPictures[i - start].Image = resizedImage;

                    Log.Info("after 2.5");

                    // pictureBoxAll_Click compares this absolute index with the values in
                    // FacePhoto.
                    photosPictures[i - start].Tag = i;

                    // The bitmap already has the box height, so the ratio is normally 1 and the
                    // width stays 135 in the example.
                    float  origToDispRatio = (float)resizedImage.Height / photosPictures[i - start].Height;

                    photosPictures[i - start].Width = System.Convert.ToInt32(resizedImage.Width / origToDispRatio);

                    totalWidth += photosPictures[i - start].Width;
                }

                Log.Info("after 3");

                // calculate space between photos 
                int space = (panel1.Width - totalWidth - 24) / (PhotoWindowSize - 1);
                // The free width, minus 12 px at each side, is split into PhotoWindowSize - 1 gaps
                // with integer division, whatever the photo count: a 735 px panel and 600 px of
                // photos give (735 - 600 - 24) / 4 = 27. totalWidth is then reused as the running
                // left offset.
                totalWidth = 0;
 
                // allign photos
                for (i = start; i < end; i++)
                {
                    photosPictures[i - start].Left = 12 + totalWidth;

                    totalWidth += photosPictures[i - start].Width + space;
                }

                Log.WriteLine("PhotoWindowSize = " + PhotoWindowSize);
                // On a short last page these are the leftover positions, for example 2 to 4 when
                // only two photos remain.
                for (i = end; i < start + PhotoWindowSize; i++)
                {
                    Log.Info("erasing: i = " + i);
                    if (photosPictures[i - start].Image != null)
                        photosPictures[i - start].Image.Dispose();
                    photosPictures[i - start].Image = null;
                    photosPictures[i - start].Visible = false;
 
                }
            }
            catch (Exception ex)
            {
                Log.WriteLine(ex.ToString());
                Log.WriteLine(ex.Message);
                throw;
            }
        }
      
        /// <summary>
        /// Adds every entry matching *.jpg, without recursing and in file-system order, then sets
        /// the first page: 3 files give the range 0 to 3.
        /// </summary>
        private void ReadPhotos(string dir)
        {
            Log.Info("ReadPhotos: " + dir);

            string[] entries = Directory.GetFileSystemEntries(dir, "*.jpg");

            Log.WriteLine("num of files: " + entries.Length);

            foreach (string path in entries)
            {
                Log.Info(path);
                AddPhoto(path);
            }

            index = 0;
            IndexEnd = Math.Min(index + PhotoWindowSize, PhotoList.Count);

        }


        /// <summary>
        /// Loads the name choices for face number index and places the panel below the clicked
        /// item. If the panel would pass the form's right edge it moves left: a 780 px form and a
        /// 268 px panel at x 600 give x = 780 - 268 - 3 = 509. The list is disabled while the panel
        /// is open, and each close path re-enables it.
        /// </summary>
        private void DisplayPersonSelection(int index, int x, int y)
        {
            Log.WriteLine("listViewFaces_ItemSelectionChanged: " + index);
            
            string photo = GetPhoto(index);
            Face face = FaceList[index];
            string [] similarFace = SimilarList[index];
             
            LoadPeopleList(similarFace, index);

            Log.WriteLine("photo = " + photo + ", face = " + face.filename);

            int xx, yy;

            Point p = listViewFaces.Location;
            xx = p.X + x;
            // y is relative to the list view, so the tops of the list and its containers are added
            // to reach form coordinates.
            yy = listViewFaces.Location.Y + y + splitContainer2.Panel2.Top + splitContainer2.Top;

            if (xx + panelSelectPerson.Width > this.Width)
            {
                xx = this.Width - panelSelectPerson.Width - 3;
            }
         
            panelSelectPerson.Location = new Point(xx, yy);
            panelSelectPerson.Visible = true;
            listViewFaces.Enabled = false;
        }

        /// <summary>
        /// Selecting a face opens the name panel; deselecting hides it. The placeholder text starts
        /// with '[', which the OK and Enter handlers refuse as a tag.
        /// </summary>
        private void listViewFaces_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (selectionCancel == true)
                return;

            label2.Visible = false;
            toolStripStatusFileName.Text = "";

            if (e.IsSelected == true)
            {
               
                DisplayPersonSelection(e.ItemIndex, e.Item.Position.X, e.Item.Bounds.Top + e.Item.Bounds.Height);

                comboBoxNames.Text = "";
                comboBoxNames.SelectedText = "[Type name or select below]";
                comboBoxNames.Focus();
              
            }
            else if (e.IsSelected == false)
            {
                panelSelectPerson.Visible = false;
            }
        }

        /// <summary>
        /// Highlights the clicked photo, selects exactly the faces detected in it and shows its
        /// path in the status bar.
        /// </summary>
        private void pictureBoxAll_Click(object sender, EventArgs e)
        {
             // remove event handler so it is not called after we programatically select the photo
            selectionCancel = true;

            PictureBox pic = sender as PictureBox;
            if (pic == null)
            {
                return;
            }

            label2.Visible = true;

            int index = (int)pic.Tag;
            label2.Location = new Point(pic.Location.X - ButtonPadHorizontal, pic.Location.Y - ButtonPadHorizontal);
            label2.Width = pic.Width + ButtonPadHorizontal * 2;

            // Looping FacePhoto by position works because face numbers are also list item indices;
            // UpdateFaceView adds the items in face order.
            for (int i = 0; i < FacePhoto.Count; i++)
            {
                if (FacePhoto[i] == index)
                {
                    listViewFaces.Items[i].Selected = true;
                }
                else
                {
                    listViewFaces.Items[i].Selected = false;
                }
            }
            listViewFaces.Focus();

            selectionCancel = false;

            // update the file name
            toolStripStatusFileName.Text = GetPhotoFileName(index);
        }

        /// <summary>
        /// Lets the list view draw the item, then centers the item's pooled button under it, 20 px
        /// to the right, with its bottom 5 px below the item. The button text follows the item
        /// text, so a new tag shows on the button at the next redraw.
        /// </summary>
        private void listViewFaces_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;

            Button button = buttonPool.Get(e.Item.Index);
            button.Text = e.Item.Text;

            int x = e.Item.Bounds.Left + ((e.Item.Bounds.Width - button.Width) / 2) + 20;

            button.Location = new Point(x, e.Item.Bounds.Bottom - button.Height + 5 + listViewFaces.Top);

            if (curViewState == ViewStates.LoadingPhotos)
            {
                button.Visible = false;
            }
            else
            {
                button.Visible = true;
            }
        }


        /// <summary>
        /// The slider runs from 40 to 120. Changes made while the timer is already running are
        /// applied together at its next tick, because the tick reads the slider's current value.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            timerChangePhotoSize.Start();
        }

        /// <summary>
        /// Stopping the timer makes the resize run once. The face thumbnails become a square of the
        /// slider value, for example 80 x 80, and the face list is rebuilt at that size.
        /// </summary>
        private void timerChangePhotoSize_Tick(object sender, EventArgs e)
        {

            timerChangePhotoSize.Stop();

            int value = trackBar1.Value;
            Size newSize = new Size(value, value);
            listViewFaces.LargeImageList.ImageSize = newSize;
            
            Log.Info("face size = " + value);

            UpdateFaceView();
        }

        /// <summary>
        /// With 12 photos, index 5 moves the page to 10 to 12 and detects faces there. At index 10,
        /// 10 + 5 &gt;= 12, so the end-of-folder dialog shows instead, and its OK leads to choosing
        /// a new folder.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            Log.WriteLine("next page" + index);

            if (index + PhotoWindowSize >= PhotoList.Count)
            {
                FormEndOfFolder form = new FormEndOfFolder();

                DialogResult dr = form.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    SelectDirectory();
                }

                return;
            }

            index += PhotoWindowSize;

            IndexEnd = Math.Min(index + PhotoWindowSize, PhotoList.Count);
            if (IndexEnd < index)
            {
                Log.WriteLine("out of index");
                return;
            }

            UpdatePhotoView();

            StartFaceDetectionProc();

            Log.WriteLine("end next page");
        }

        /// <summary>
        /// Only an Abort result from the summary dialog closes this form.
        /// </summary>
        private void buttonDone_Click(object sender, EventArgs e)
        {
            FormDone form = new FormDone(TagCount, GetTaggedList());

            DialogResult result = form.ShowDialog();

            if (result == DialogResult.Abort)
            {
                Close();
            }
        }

        /// <summary>
        /// Every tagging path ends here. An empty tag, or the face's current tag, does nothing.
        /// Replacing an existing tag needs the user's OK, removes the old keyword and file-name tag
        /// as the settings require, and renames the person in the existing database entry; an
        /// untagged face gets a new entry. Both paths then record and count the tag, save the
        /// database, apply the new keyword and file-name tag, and may start training.
        /// </summary>
        private void TagPerson(string tag, int faceIndex)
        {
            Log.WriteLine("TagPerson: " + tag + ", " + faceIndex);

            string filename = GetPhoto(faceIndex);

            // A face tagged again with its own name keeps its one tag.
            if (tag.Length <= 0 || FaceTags[faceIndex] == tag)
            {
                return;
            }

            Log.WriteLine("tagging: file = " + filename);
            
            if (FaceTags[faceIndex] != "Who is this?"  && FaceTags[faceIndex] != tag)
            {
                Log.WriteLine("old tag = " + FaceTags[faceIndex]);

                DialogResult result = MessageBox.Show("do you want to replace the tag '" + FaceTags[faceIndex] + "' with '" + tag + "'?", "Warning", MessageBoxButtons.OKCancel);
                if (result != DialogResult.OK)
                {
                    return;
                }

                // Carries the path after the old tag is removed, so the new tag is added to the
                // renamed file.
                string newFileName = filename;

                if (PhotoTag.Properties.Settings.Default.IPTCTag)
                {
                    IPTCRemoveKeyword(filename, FaceTags[faceIndex]);
                }

                if (PhotoTag.Properties.Settings.Default.FileNameTag)
                {
                    newFileName = FileRenameTagRemove(filename, FaceTags[faceIndex]);
                    UpdatePhotoName(faceIndex, newFileName);
                }

                filename = newFileName;

                // Both lookup arguments are the face image file name, the same pair AddEntry
                // receives when a face is first tagged.
                DBFace dbFace = _userPics.FindFace(FaceList[faceIndex].filename, FaceList[faceIndex].filename);
                dbFace.persons[0].name = tag;

            }
            else // if new tag
            {
                Face face = FaceList[faceIndex];
                DBPersonId person = new DBPersonId();
                person.name = tag;
                person.place = 0;
                person.rank = 0;
                person.UserRank = 1;

                Rectangle rect;
                // With two eyes found, the left eye's x, y and the right eye's x, y fill the
                // rectangle's four fields; otherwise an empty rectangle is stored.
                if (face.numOfEyes == 2)
                {
                     rect = new Rectangle(face.leftEye.x, face.leftEye.y, face.rightEye.x, face.rightEye.y);
                }
                else
                {
                    rect = new Rectangle(0, 0, 0, 0);
                }
                _userPics.AddEntry(FaceList[faceIndex].filename, FaceList[faceIndex].filename, person, rect);
            }

            AddTagToTaggedList(filename, FaceList[faceIndex].filename, tag);
    
            TagCount++ ;
            toolStripStatusTagCount.Text = "Tagged: " + TagCount;

            _userPics.WriteDB();

            // Updated after the database and summary, so the check at the top of the next call
            // sees this tag.
            FaceTags[faceIndex] = tag;

            if (PhotoTag.Properties.Settings.Default.IPTCTag)
            {
                IPTCAddKeyword(filename, tag);
 
            }

            if (PhotoTag.Properties.Settings.Default.FileNameTag)
            {
                // The result is written back so that the next tag on any face of this photo starts
                // from the renamed file.
                string newFileName = FileRenameTag(filename, tag);
                UpdatePhotoName(faceIndex, newFileName);
            }

            CheckIfShouldBuildProfiles();
            Log.WriteLine("TagPerson end");

        }

        /// <summary>
        /// Removes '.tag' from a path containing '.tag.': 'C:\p\img.ann.jpg' with 'ann' loses
        /// tag.Length + 1 = 4 characters at the match, giving 'C:\p\img.jpg', and the file is
        /// moved. With no match, or a match at position 0, the path comes back unchanged and no
        /// file is touched.
        /// </summary>
        private string FileRenameTagRemove(string filename, string tag)
        {
            Log.WriteLine("tagging filerename: " + filename);

            int n = filename.IndexOf("." + tag + ".");
            if (n <= 0)
            {
                Log.WriteLine("couldnt rename");
                return filename;
            }

            string newFilename = filename.Remove(n, tag.Length + 1);

            Log.WriteLine("filerename: " + filename + " to: " + newFilename);
            File.Move(filename, newFilename);

            return newFilename;
        }

        /// <summary>
        /// Inserts '.tag' before the last dot and moves the file: 'C:\p\img.jpg' with 'ann' becomes
        /// 'C:\p\img.ann.jpg'. A path that already contains '.ann.' is returned unchanged, so a
        /// repeated tag is never stacked; a path with no dot, or its last dot at position 0, is
        /// also returned unchanged.
        /// </summary>
        private string FileRenameTag(string filename, string tag)
        {
            Log.WriteLine("tagging filerename: " + filename);

            int n = filename.IndexOf( "." + tag + "." );
            if (n >= 0)
            {
                Log.WriteLine("file: " + filename + " already contains tag: " + tag);
                return filename;
            }

            n = filename.LastIndexOf('.');
            if (n <= 0)
            {
                Log.WriteLine("couldnt rename");
                return filename;
            }

            string newFilename = filename.Substring(0, n) + "." + tag + filename.Substring(n);

            Log.WriteLine("filerename: " + filename + " to: " + newFilename);
            File.Move(filename, newFilename);

            return newFilename;
        }

        /// <summary>
        /// Quotes one argument by the usual Windows command-line rules: backslashes before a double
        /// quote are doubled and the quote is escaped, and trailing backslashes are doubled so they
        /// do not escape the closing quote. For example, a\"b becomes "a\\\"b" and C:\dir\ becomes
        /// "C:\dir\\". Spaces in paths and tags stay inside one argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            string escaped = Regex.Replace(value, "(\\\\*)\"", "$1$1\\\"");
            escaped = Regex.Replace(escaped, "(\\\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }
        
        private void IPTCRemoveKeyword(string filename, string keyword)
        {
            Log.WriteLine("tagging iptc: " + filename);

            string path = "ModifyingXMP.exe";
            
            // The "r" verb removes the keyword, and "a" in IPTCAddKeyword adds it. The window is
            // hidden and the call blocks until the tool exits.
            ProcessStartInfo psi = new ProcessStartInfo(path, "r " + QuoteArgument(filename) + " " + QuoteArgument(keyword));
            psi.WindowStyle = ProcessWindowStyle.Hidden;
			Process modifyXmp = Process.Start(psi);
			// Waiting keeps the steps in order, because TagPerson may rename this file as soon as
			// the call returns.
			modifyXmp.WaitForExit();
			modifyXmp.Close();
        }

        private void IPTCAddKeyword(string filename, string keyword)
        {
            Log.WriteLine("tagging iptc: " + filename);

            string path = "ModifyingXMP.exe";

            ProcessStartInfo psi = new ProcessStartInfo(path, "a " + QuoteArgument(filename) + " " + QuoteArgument(keyword));
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            Process modifyXmp = Process.Start(psi);
            // Waiting here likewise finishes the keyword write before TagPerson renames the file.
            modifyXmp.WaitForExit();
            modifyXmp.Close();
      }

        /// <summary>
        /// While the database held fewer than 10 pictures at load, more than 10 tags reset the
        /// count and fall through to training; otherwise training waits for more than 50 tags. With
        /// LastBaseRecalculate 4 the 11th tag opens training; with 200, the 51st does.
        /// </summary>
        private void CheckIfShouldBuildProfiles()
        {
            if (LastBaseRecalculate < 10 && TagCount > 10)
                TagCount = 0;
            else if (TagCount <= 50)
                return;

            TagCount = 0;
            FormTrain form = new FormTrain(_detection);
            form.ShowDialog();
        }

        /// <summary>
        /// Closes the name panel without tagging and returns input to the face list.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
           
            panelSelectPerson.Visible = false;
            listViewFaces.Enabled = true;
            listViewFaces.Focus();
        }

        /// <summary>
        /// Uses the typed text with leading '?' characters removed, then lowercased. A name the
        /// detection engine does not know is first added as a person with this face's image. An
        /// empty name shows an error and keeps the panel open.
        /// </summary>
        private void TagFromText()
        {
            Log.WriteLine("TagFromText");
            string tag = comboBoxNames.Text.TrimStart('?');

            if (tag.Length <= 0)
            {
                MessageBox.Show("the tag is empty. please enter a name.", "Error");
                return;
            }

            if ((listViewFaces.SelectedItems.Count <= 0))
            {
                Log.WriteLine("error: no face selected");
                return;
            }

            int index = listViewFaces.SelectedItems[0].Index;

            tag = tag.ToLower();
            if (!_detection.PersonExists(tag))
            {
                Log.WriteLine("new tag: " + tag);
                AddPerson(FaceList[index], tag);
            }

            TagPerson(tag, index);
            listViewFaces.SelectedItems[0].Text = tag;

            panelSelectPerson.Visible = false;
            listViewFaces.Enabled = true;
            listViewFaces.Focus();
        }

        /// <summary>
        /// Prefers a selected list entry and strips its '?'. Choosing the separator row returns
        /// with the panel still open. A listed name is used as it stands, without the lowercasing
        /// and person creation of TagFromText. Without a selection, typed text other than the '['
        /// placeholder goes through TagFromText.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if ((listViewFaces.SelectedItems.Count > 0) && (comboBoxNames.SelectedIndex >= 0))
            {
                int index = listViewFaces.SelectedItems[0].Index;
                string tag = comboBoxNames.SelectedItem.ToString().TrimStart('?');
                if (tag[0] == '{')
                {
                    return;
                }
                TagPerson(tag, index);
                listViewFaces.SelectedItems[0].Text = tag;
            }
            else if (comboBoxNames.Text.Length > 0 && comboBoxNames.Text[0] != '[' && panelSelectPerson.Visible == true)
            {
                TagFromText();
            }

            panelSelectPerson.Visible = false;
            listViewFaces.Enabled = true;
            listViewFaces.Focus();
        }

        /// <summary>
        /// Registers tag as a new person in the detection engine with the face image file; it
        /// always returns true.
        /// </summary>
        private bool AddPerson(Face face, string tag)
        {
            Log.WriteLine("AddPerson " + face.filename + ", " + tag);
            _detection.AddPerson(tag, face.filename);
            return true;
        }


        /// <summary>
        /// Also runs, with a null event, on SelectionChangeCommitted, so choosing a listed name
        /// tags at once. The '{' separator is ignored, and one leading '?' is removed.
        /// </summary>
        private void comboBoxNames_MouseClick(object sender, MouseEventArgs e)
        {
            if (comboBoxNames.SelectedIndex >= 0)
                Log.WriteLine("selected = " + comboBoxNames.SelectedText);
            if ((listViewFaces.SelectedItems.Count > 0) && (comboBoxNames.SelectedIndex >= 0)
                && (comboBoxNames.SelectedItem.ToString().Length > 0))
            {
                int index = listViewFaces.SelectedItems[0].Index;
                string tag = comboBoxNames.SelectedItem.ToString();
                if (tag[0] == '{')
                {
                    return;
                }
                if (tag[0] == '?')
                {
                    tag = tag.Substring(1);
                }
                TagPerson(tag, index);
                listViewFaces.SelectedItems[0].Text = tag;
                panelSelectPerson.Visible = false;
                listViewFaces.Enabled = true;
                listViewFaces.Focus();

                comboBoxNames.SelectedText = "";
                
            }
        }

        /// <summary>
        /// Enter tags only while the panel is open and the text is not empty, the '[' placeholder,
        /// or a '{' separator.
        /// </summary>
        private void comboBoxNames_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter && comboBoxNames.Text.Length > 0 && comboBoxNames.Text[0] != '[' && comboBoxNames.Text[0] != '{' && panelSelectPerson.Visible == true)
            {
                TagFromText();
                panelSelectPerson.Visible = false;
                listViewFaces.Enabled = true;
                listViewFaces.Focus();
            }

        }

        /// <summary>
        /// Trains on demand and restarts the count that CheckIfShouldBuildProfiles watches.
        /// </summary>
        private void CreateProfiles()
        {
            FormTrain form = new FormTrain(_detection);
            form.ShowDialog();
            TagCount = 0;
        }

        /// <summary>
        /// Persists setting changes made while the form was open.
        /// </summary>
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.WriteLine("saving config");

            PhotoTag.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Reads the picture database, or initializes an empty one when its file is missing, before
        /// any face can be tagged, and records its picture count. An empty or missing folder in the
        /// box leaves the folder-selection state in place.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            Log.WriteLine("form load started");

            
            // create people DB 
            if (File.Exists(_dataDir + "\\userpic.xml"))
            {
                _userPics.ReadDB();
                LastBaseRecalculate = _userPics.album.pictures.Length;
            }
            else
            {
                _userPics.InitDb();
            }


            SetView(ViewStates.SelectDir);

            LoadPhotos(comboBoxDir.Text);

            Log.WriteLine("form load ended");
        }

        /// <summary>
        /// Advances the hourglass one frame per 200 ms tick and wraps after the last frame: with 8
        /// frames it goes 6, 7, 0. Invalidate plus Update repaints immediately.
        /// </summary>
        private void timerAnimation_Tick(object sender, EventArgs e)
        {
            FrameDimension dimension = new FrameDimension(pictureBoxHourGlass.Image.FrameDimensionsList[0]);
            int frameCount = pictureBoxHourGlass.Image.GetFrameCount(dimension);

            frame++;
            if (frame >= frameCount)
            {
                frame = 0;
            }
            pictureBoxHourGlass.Image.SelectActiveFrame(dimension, frame);
            pictureBoxHourGlass.Invalidate();
            pictureBoxHourGlass.Update();
        }

        /// <summary>
        /// The button's Tag is cast to a face number. Clearing the selection and then selecting
        /// that item raises ItemSelectionChanged, which opens the name panel for that face.
        /// </summary>
        private void buttonFace_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }

            int index = (int)button.Tag;

            listViewFaces.SelectedItems.Clear();
            listViewFaces.Items[index].Selected = true;
        }


        /// <summary>
        /// Reads SelectedItems[0], so it expects the panel to be open for a selected face. The
        /// message shows only when the copy succeeded, and the face keeps its place and tag in the
        /// list.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            int index = listViewFaces.SelectedItems[0].Index;

            string filename = FaceList[index].filename;

            bool toldUser = SaveFalseFace(filename);

            if (toldUser)
            {
                MessageBox.Show("Thanks for helping us improve the application\n" + "The false detected face was stored aside in:\n" + _dataDir + "\\falsefaces\n\n" + "Once in a while please send all pictures in this folder to: support@phototagger.example\nWe will use the photo to train our system and improve following versions.\nThanks.", "Message");
            }

 
            panelSelectPerson.Visible = false;
            listViewFaces.Enabled = true;
            listViewFaces.Focus();
        }

        /// <summary>
        /// Copies the face image under the current time in ticks plus .jpg, creating the folder
        /// when needed. An existing file with that name, or any exception, gives false.
        /// </summary>
        private bool SaveFalseFace(string filename)
        {
            bool stored = false;
            try
            {
                if (!Directory.Exists(_dataDir + FalseFacesDir))
                {
                    Directory.CreateDirectory(_dataDir + FalseFacesDir);
                }

                string destFileName = _dataDir + FalseFacesDir + "\\" + DateTime.Now.Ticks.ToString();

                int i = 0;
                while (i < 100 && File.Exists(destFileName + ".jpg"))
                {
                    i++;
                }

                if (i < 100)
                {
                    File.Copy(filename, destFileName + ".jpg");
                    stored = true;
                }

            }
            catch (Exception)
            {

            }

            return stored;      
        }

        private void Form2_Shown(object sender, EventArgs e)
        {
            // These modal dialogs run in order: the trial check, updates, then the first-run
            // wizard, then the folder prompt when no folder is set.
            if (!CheckLicense()) return;
            // Reached only when CheckLicense passed; on failure it has already called Close.
            CheckUpdates();
            ConfigurationWizard();

            if (comboBoxDir.Text.Length <= 0)
            {
                SelectDirectory();             
            }
        }

        /// <summary>
        /// Shows the first-run form modally, and only when the FirstTime setting is 1.
        /// </summary>
        private void ConfigurationWizard()
        {
            Log.WriteLine("first time = " + global::PhotoTag.Properties.Settings.Default.FirstTime);
            if (global::PhotoTag.Properties.Settings.Default.FirstTime == 1)
            {
                Log.WriteLine("configuration wizard - activate");
                Form1 form1 = new Form1();
                form1.ShowDialog();
            }
        }

        /// <summary>
        /// Returns true while the trial runs, when the stored values pass FormRegister.CheckL, or
        /// when the registration dialog ends with OK. Otherwise it closes the form and returns
        /// false. An L3 date with zero ticks starts the trial now and is saved.
        /// </summary>
        private bool CheckLicense()
        {
            PhotoTag.Properties.Settings s = global::PhotoTag.Properties.Settings.Default;
            DateTime nullDate = s.L3;

            // check if first time fenletec was run on this computer - start the 30 days from this point:
            if (nullDate.Ticks == 0)
            {
                nullDate = DateTime.Now;
                global::PhotoTag.Properties.Settings.Default.L3 = nullDate;
                global::PhotoTag.Properties.Settings.Default.Save();
            }

            if ((DateTime.Now.Ticks - nullDate.Ticks) < ExpirationDate)
            {
                return true;
            }

            // uint.Parse throws FormatException when L2 is not an unsigned decimal number. The sum
            // is computed as uint before widening, so a total past uint.MaxValue wraps.
            uint a1 = s.L1;
            uint a2 = uint.Parse(s.L2);
            ulong a3 = a1 + a2;

            if (FormRegister.CheckL(a3))
            {
                return true;
            }

            DialogResult result;
            FormRegister form5 = new FormRegister();
            result = form5.ShowDialog();

            if (result == DialogResult.OK)
            {
                return true;
            }

            Close();
            return false;
        }
        private void selectFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            SelectDirectory();
        }

        private void helpToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Log.WriteLine("help");
            // Hands the help address to xdg-open, which opens it with the desktop's default
            // handler.
            Process.Start("xdg-open", "http://www.phototagger.example/help/v1/Help.htm");
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FormAbout form = new FormAbout();
            form.ShowDialog();
        }

        private void settingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Reuses the single settings form created in the constructor.
            _settings.ShowDialog();
        }

        private void trainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateProfiles();
        }

        private void exitToolStripMenuItem_Click_1(object sender, EventArgs e)
        {

        }

        private void feedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("xdg-open", "http://www.phototagger.example/feedback.htm");
        }

        private void splitContainer2_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            // next page, as Next does; while a page loads, or on the last page, the click does
            // nothing

            Log.WriteLine("next page" + index);

            // With 12 photos, a click at index 10 does nothing, since 10 + 5 >= 12.
            if (curViewState != ViewStates.DisplayPhotos || index + PhotoWindowSize >= PhotoList.Count)
            {
                return;
            }

            index += PhotoWindowSize;

            IndexEnd = Math.Min(index + PhotoWindowSize, PhotoList.Count);
            if (IndexEnd < index)
            {
                Log.WriteLine("out of index");
                return;
            }

            UpdatePhotoView();

            StartFaceDetectionProc();
        }

        /// <summary>
        /// One summary entry: the photo path at tagging time, the face image file that keys it, and
        /// the tag.
        /// </summary>
        private struct PhotoTagData
        {
            public string filename;
            public string facefilename;
            public string tag;
        }

        /// <summary>
        /// Of these states, only LoadingPhotos leaves the menu and the photo panel disabled, since
        /// SetView re-enables them on every call.
        /// </summary>
        private enum ViewStates
        {
            SelectDir = 0,
            DisplayPhotos = 1,
            EndOfPhotos = 2,
            LoadingPhotos = 3,
        }
    }
}
