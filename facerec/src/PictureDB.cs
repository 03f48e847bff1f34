using System;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;
using PhotoTag.WebServicePhotoTag;

public class PictureDB
{
    private string _FileName;

    //-- Fields --
    public DBAlbum album;

    public PictureDB(string FileName)
    {
        //-- Constructor --
        _FileName = FileName;
    }

    //Constuctor | Filename

    public string FileName
    {
        get
        {
            //Return the file name
            return _FileName;
        }
        set
        {
            //Update the file name
            _FileName = value;
        }
    }

    public void AddEntry(string PictureName, string FaceName, DBPersonId Person)
    {
        // An all-zero rectangle is stored when no face position is known.
        AddEntry(PictureName, FaceName, Person, new Rectangle(0, 0, 0, 0));
    }

    //AddEntry

    internal void AddEntry(string PictureName, string FaceName, DBPersonId Person, Rectangle rect)
    {
        //Declare & initialize variables
        int Index = 0;

        //Check if the album has a picture list
        if (album.pictures == null) {
            // Starting from an empty array lets the resize below handle the first and later
            // entries the same way.
            album.pictures = new DBPicture[0];
        }

        //Get the current picture counter
        Index = album.pictures.Length;
        // Growing by one element per call copies the whole array each time, so adding n pictures
        // one at a time costs O(n²) copies.
        Array.Resize(ref album.pictures, Index + 1);
        album.pictures[Index] = new DBPicture();

        //Add the file name
        album.pictures[Index].FileName = PictureName;

        // Each new entry holds exactly one face with exactly one person; no lookup is done first,
        // so adding an existing picture name creates a second entry with that name.
        album.pictures[Index].faces = new DBFace[1];
        album.pictures[Index].faces[0] = new DBFace();
        album.pictures[Index].faces[0].rect = rect;

        album.pictures[Index].faces[0].filename = FaceName;

        album.pictures[Index].faces[0].persons = new DBPersonId[1];
        album.pictures[Index].faces[0].persons[0] = Person;
    }

    public void UpdatePerson(string PictureName, string FaceName, DBPersonId Person)
    {
        //Declare & initialize variables
        DBFace face = FindFace(PictureName, FaceName);

        // Replaces any earlier persons with this single one. FindFace returns null when the
        // picture or face is missing, and that null is dereferenced here.
        face.persons = new DBPersonId[1];
        face.persons[0] = Person;
    }

    //UpdatePerson

    public void SetFacePerson(ref DBFace face, DBPersonId person)
    {
        face.persons = new DBPersonId[1];
        face.persons[0] = person;
    }

    public void InitDb()
    {
        album = new DBAlbum();
    }

    public void ReadDB()
    {
        ReadDB(FileName);
    }

    //ReadDB

    public void ReadDB(string folder)
    {
        //Check if the file exists
        if (!File.Exists(_FileName))
        {
            //Init the database
            InitDb();
            // A missing file yields an empty album rather than an error, so a first run needs no
            // file on disk.
            return;
        }

        //Declare & initialize variables
        XmlSerializer _XmlSerializer = new XmlSerializer(typeof(DBAlbum));

        //Open the file for reading
        FileStream _FileStream = new FileStream(_FileName, FileMode.Open);

        try
        {
            //Deserialize the database
            album = (DBAlbum)_XmlSerializer.Deserialize(_FileStream);
        }
        finally
        {
            //Release all resources
            _FileStream.Close();
        }
    }

    //ReadDB

    public void WriteDB()
    {
        //Declare & initialize variables
        XmlSerializer _XmlSerializer = new XmlSerializer(typeof(DBAlbum));

        //Open the file for writing
        FileStream _FileStream = new FileStream(_FileName, FileMode.Create);

        //Serialize the database
        _XmlSerializer.Serialize(_FileStream, album);

        //Release all resources
        _FileStream.Close();
    }

    //WriteDB

    public DBPicture FindPicture(string fileName)
    {
        if(album == null || album.pictures == null)
        {
            return null;
        }
        
        foreach(DBPicture picture in album.pictures)
        {
            if(picture.FileName == fileName)
            {
                return picture;
            }
        }

        return null;
    }

    public DBFace FindFace(string pictureFileName, string faceFileName)
    {
        DBPicture picture = FindPicture(pictureFileName);
        if(picture == null)
        {
            return null;
        }

        // Assumes every stored picture has a faces array; a picture whose faces are null would
        // throw here.
        foreach(DBFace face in picture.faces)
        {
            if(face.filename == faceFileName)
            {
                return face;
            }
        }
        
        return null;
    }

    public void MergeAlbum(DBAlbum newAlbum)
    {
        if(newAlbum.pictures == null)
        {
            return;
        }

        // A picture whose file name is not yet in the album is added; the faces of a picture
        // already present are appended to that picture's faces.
        foreach (DBPicture picture in newAlbum.pictures)
        {
            DBPicture tmp = FindPicture(picture.FileName);
            if(tmp == null)
            {
                AddEntry(picture);
            }
            else
            {
                int count = tmp.faces.Length;
                Array.Resize(ref tmp.faces, count + picture.faces.Length);
                picture.faces.CopyTo(tmp.faces, count);
            }
        }
    }

    public void AddEntry(DBPicture picture)
    {
                //Declare & initialize variables
        int Index = 0;

        //Check if the album has a picture list
        if (album.pictures == null) {
            album.pictures = new DBPicture[0];
        }

        //Get the current picture counter
        Index = album.pictures.Length;
        Array.Resize(ref album.pictures, Index + 1);
        // The picture object is stored as given, not copied, so later changes to it show up in the
        // album.
        album.pictures[Index] = picture;
    }

    public DBFace GetFace(string pictureFileName, string FaceFileName)
    {
        // Unlike FindPicture, this assumes the album and its picture list exist and that file
        // names are non-null.
        foreach (DBPicture picture in album.pictures)
        {
            if (picture.FileName.Equals(pictureFileName))
            {
                foreach (DBFace faceTmp in picture.faces)
                {
                    if (faceTmp.filename.Equals(FaceFileName))
                    {
                        return faceTmp;
                    }
                }
            }
        }

        return null;
    }
}
