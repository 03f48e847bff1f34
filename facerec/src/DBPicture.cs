using System;
using System.Drawing;

/// <summary>
/// One person named on a face, as userpic.xml stores it.
/// </summary>
[Serializable]
public class DBPersonId
{
    public string name;
    public int place;
    public int rank;
    public int UserRank;
}

/// <summary>
/// One face of a picture: its rectangle, its face image and the persons named on it.
/// </summary>
[Serializable]
public class DBFace
{
    public Rectangle rect;
    public string filename;
    public DBPersonId[] persons;
}

[Serializable]
public class DBPicture
{
    public string FileName;
    public DBFace[] faces;
}
