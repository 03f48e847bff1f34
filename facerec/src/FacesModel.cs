/*
 * Groups face images from a user picture database by person name, picks sample faces for each
 * person, and copies them into per-name folders with an appended manifest. BuildModels is the
 * entry point. It calls LoadUserPics, which fills personList, trims it to the ten people with the
 * most faces and writes a merged database beside the source file. It then marks up to ten pictures
 * per person as selected, writes them to BestModel.txt through DumpModel, and copies them through
 * BuildModel. personList is shared state that several steps replace whole, so LoadUserPics must
 * run first.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

public class FacesModel
{
    /// <summary>
    /// Keyed by person name, so enumeration in DumpModel and BuildModel runs in key order.
    /// </summary>
    SortedList<string, PersonEntry> personList;
    /// <summary>
    /// This is a struct, so a changed copy has no effect until it is stored back into personList.
    /// </summary>
    private struct PersonEntry
    {
        public string name;
        /// <summary>
        /// These are indexes into pictures. BuildModels sets them; until then the field is null,
        /// and DumpModel and BuildModel would fail.
        /// </summary>
        public int[] selected;
        public string[] pictures;
        public PictureDB pictureDB;
    }

    PictureDB _usersPictureDef;
    string _newPictures = "C:\\data\\NewPictures\\";
    string _newFacesFile = "NewFaces.txt";
    string _baseDirReal = "C:\\work\\flickr\\FlickrNetWebSite\\data\\00000000@N00\\";
    string _userPicFile = "C:\\work\\flickr\\FlickrNetWebSite\\data\\00000000@N00\\UserPic.xml";
    string _userPicFile20pp = "C:\\work\\flickr\\FlickrNetWebSite\\data\\00000000@N00\\UserPic.xml.20pp.xml";
    string _modelDir = "C:\\data\\SampleBase\\";
    string _baseDir = "C:\\data\\";

    private FacesModel()
    {
    }

    public FacesModel(string baseDir)
    {
        _baseDirReal = baseDir + "\\";
        _userPicFile = _baseDirReal + "userpic.xml";
        _newPictures = _baseDirReal + "NewPictures\\";
    }

    private void LoadUserPics()
    {
        personList = new SortedList<string, PersonEntry>();
        // If the file is missing, an empty database is started instead of failing.
        _usersPictureDef = new PictureDB(_userPicFile);
        try
        {
            _usersPictureDef.ReadDB();
        }
        catch (FileNotFoundException)
        {
            _usersPictureDef.InitDb();
        }

        if (_usersPictureDef.album.pictures == null)
            return;

        foreach (DBPicture p in _usersPictureDef.album.pictures)
        {
            foreach (DBFace face in p.faces)
            {
                // Faces whose image file is gone are skipped, so every collected path existed when
                // the list was loaded.
                if (!File.Exists(face.filename))
                    continue;
                foreach (DBPersonId person in face.persons)
                {
                    int index = personList.IndexOfKey(person.name);
                    if (index > -1)
                    {
                        PersonEntry entry = personList[person.name];
                        // Resizing replaces the array on this struct copy, which is why the entry
                        // is written back into the list.
                        Array.Resize<string>(ref entry.pictures, entry.pictures.Length + 1);
                        entry.pictures[entry.pictures.Length - 1] = face.filename;
                        entry.pictureDB.AddEntry(p.FileName, face.filename, person);
                        personList[person.name] = entry;
                    }
                    else
                    {
                        PersonEntry entry = new PersonEntry();
                        entry.name = person.name;
                        entry.pictures = new string[1];
                        entry.pictures[0] = face.filename;
                        // Each new person gets a PictureDB on the same path, and this code only
                        // uses it in memory. Its album is merged into the combined database later.
                        entry.pictureDB = new PictureDB("c:\\temp.db");
                        entry.pictureDB.InitDb();
                        entry.pictureDB.AddEntry(p.FileName, face.filename, person);
                        personList.Add(person.name, entry);
                    }
                }
            }
        }

        RemoveExtraModels(10);
        // The output name appends a suffix to the source name, so userpic.xml becomes
        // userpic.xml.20pp.xml.
        PictureDB db = new PictureDB(_usersPictureDef.FileName + ".20pp.xml");
        db.InitDb();
        foreach (KeyValuePair<string, PersonEntry> x in personList)
        {
            db.MergeAlbum(x.Value.pictureDB.album);
        }
        db.WriteDB();
    }
    private string RemoveIllegalChars(string name)
    {
        string removed = name.Replace('"', '_');
        // The double quote and each of these eight characters become '_', because the name is used
        // as a folder name.
        foreach (char c in "\\/:*?<>|")
            removed = removed.Replace(c, '_');
        return removed;
    }
    private void addNewFace(string newFace, string newName)
    {
        // Characters that a Windows file name cannot hold are replaced because the name becomes a
        // folder name.
        newName = RemoveIllegalChars(newName);
        //copy the file
        string dest = _newPictures + newName + "\\";
        if (!Directory.Exists(dest))
            Directory.CreateDirectory(dest);
        // Picks the first free number, so if 1.jpg and 2.jpg exist the face is copied as 3.jpg.
        string filename = dest + "1.jpg";
        int index = 1;
        while (File.Exists(filename))
        {
            index++;
            filename = dest + index.ToString() + ".jpg";
        }
        File.Copy(newFace, filename);
        //update new faces file
        string manifest = _newPictures + _newFacesFile;
        using (StreamWriter w = File.AppendText(manifest))
        {
            // Appends a "name,path" line; File.AppendText creates the manifest if it does not
            // exist.
            w.WriteLine(newName + "," + filename);
        }
    }

    private string BuildModel()
    {
        // Builds the name followed by ".index" for each selected picture. For example, Ann with
        // {0,1} and Bob with {0} gives "Ann.0.1Bob.0".
        string ids = "";
        foreach (PersonEntry e in personList.Values)
        {
            ids += e.name;
            foreach (int p in e.selected)
            {
                ids = ids + "." + p.ToString();
                addNewFace(e.pictures[p], e.name);
            }
        }
        return ids;
    }

    private int Analyze()
    {
        int total = 0, matched = 0;
        PictureDB testdb = new PictureDB(_baseDir + "pictures.xml");
        testdb.ReadDB();
        // Pairs pictures by position in the two databases and compares the first person of each
        // picture's first face, counting only test pictures that name someone.
        for (int i = 0; i < testdb.album.pictures.Length; i++)
        {
            DBPicture p = testdb.album.pictures[i];
            DBPicture pu = _usersPictureDef.album.pictures[i];
            if (p.faces[0].persons.Length > 0)
            {
                total++;
                if (p.faces[0].persons[0].name == pu.faces[0].persons[0].name)
                    matched++;
            }
        }

        // The result is in thousandths, so 45 matches out of 60 gives 750.
        return (int)(matched * 1000d / total);
    }

    private void CreateNewSampleBase(string backupName)
    {
        // Removes the whole model folder recursively, then rebuilds it with only the two
        // configuration files from a fixed template folder.
        Directory.Delete(_modelDir, true);
        Directory.CreateDirectory(_modelDir);
        File.Copy("C:\\Data\\empty SampleBase\\OpenCV.txt", _modelDir + "OpenCV.txt");
        File.Copy("C:\\Data\\empty SampleBase\\OpenCVCFG.txt", _modelDir + "OpenCVCFG.txt");
    }

    private void RemoveExtraModels(int max)
    {
        // At or below the limit, the list is left unchanged.
        if (personList.Count <= max)
            return;

        List<PersonEntry> l = new List<PersonEntry>(personList.Values);
        // The sort is by picture count, largest first. List.Sort is not stable, so people with
        // equal counts may come out in any order.
        l.Sort(new comp());
        SortedList<string, PersonEntry> temp = new SortedList<string, PersonEntry>();
        for (int i = 0; i < Math.Min(10, l.Count); i++)
        {
            PersonEntry pe = l[i];
            // Each kept person is also cut to their first ten pictures; their pictureDB keeps all
            // of them.
            int l1 = Math.Min(10, pe.pictures.Length);
            string[] s = new string[l1];
            for (int j = 0; j < l1; j++)
                s[j] = pe.pictures[j];
            pe.pictures = s;
            temp.Add(pe.name, pe);
        }
        personList = temp;
    }
    public void BuildModels()
    {
        LoadUserPics();

        SortedList<string, PersonEntry> temp = new SortedList<string, PersonEntry>();
        foreach (PersonEntry x in personList.Values)
        {
            PersonEntry p = x;
            // Selects indexes 0 to min(10, count) - 1; a person with 4 pictures gets {0,1,2,3}.
            int l = Math.Min(10, p.pictures.Length);
            p.selected = new int[l];
            for (int i = 0; i < l; i++)
                p.selected[i] = i;
            temp.Add(p.name, p);
        }
        personList = temp;
        // Must follow the selection above, because both calls read selected.
        DumpModel();
        BuildModel();
    }

    public void CopyFolderOverwrite(string source, string dest)
    {
        string[] filesList = Directory.GetFiles(source);
        foreach (string file in filesList)
        {
            // Strips the source prefix to get the relative path. For example, source C:\a and file
            // C:\a\x.jpg become dest + "\x.jpg", so dest should have no trailing separator.
            // Existing files are overwritten.
            string copyTo = dest + file.Remove(0, source.Length);
            File.Copy(file, copyTo, true);
        }
        {
            string[] directoryList = Directory.GetDirectories(source);
            foreach (string dir in directoryList)
            {
                string copyTo = dest + dir.Remove(0, source.Length);
                if (!Directory.Exists(copyTo))
                    Directory.CreateDirectory(copyTo);
                CopyFolderOverwrite(dir, copyTo);
            }
        }
    }

    private string LastPart(string file)
    {
        // Returns the text after the last backslash, or the whole string if there is none.
        string[] s = file.Split('\\');
        return s[s.Length - 1];
    }
    /// <summary>
    /// Copies the tree recursively and leaves the source in place. File.Copy without overwrite
    /// throws if a target file already exists.
    /// </summary>
    private void DirectoryMove(string source, string target)
    {
        Directory.CreateDirectory(target);
        //now Create all of the directories
        string[] directoryList = Directory.GetDirectories(source);
        foreach (string dir in directoryList)
        {
            Directory.CreateDirectory(target + "\\" + LastPart(dir));
            DirectoryMove(dir,target + "\\" + LastPart(dir));
        }
        {
            string[] filesList = Directory.GetFiles(source);
            foreach (string file in filesList)
            {
                File.Copy(file, target + "\\" + LastPart(file));
            }
        }
    }

    class comp : IComparer<PersonEntry>
    {
        /// <summary>
        /// Orders by picture count, descending; equal counts compare as 0.
        /// </summary>
        public int Compare(PersonEntry p1, PersonEntry p2)
        {
            if (p1.pictures.Length == p2.pictures.Length)
                return 0;
            if (p1.pictures.Length > p2.pictures.Length)
                return -1;
            return 1;
        }
    }

    private void DumpModel()
    {
        // The first line is the current time, then one "name,path" line per selected picture.
        StreamWriter sw = new StreamWriter(this._baseDirReal + "BestModel.txt");
        sw.WriteLine(System.DateTime.Now.ToString());

        PersonEntry pe;
        foreach (KeyValuePair<string, PersonEntry> p in personList)
        {
            pe = p.Value;
            foreach (int x in pe.selected)
            {
                sw.WriteLine(p.Key + "," + pe.pictures[x]);
            }
        }
        sw.Close();
    }
}
