/*
 * Exercises the picture database and the model builder against files in fresh temporary folders.
 * The first test round-trips userpic.xml through PictureDB writes and reads, then merges a second
 * album into it. The other two write a database, run FacesModel.BuildModels on its folder and
 * check what it leaves behind: BestModel.txt, the copied NewPictures tree with NewFaces.txt, and
 * the merged userpic.xml.20pp.xml.
 */
using System;
using System.IO;
using System.Linq;
using PhotoTag.WebServicePhotoTag;
using Xunit;
using static PhotoTag.Tests.Ui;

namespace PhotoTag.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Builds the person record that AddEntry attaches to a face; only the name is set, which
        /// is all these assertions read.
        /// </summary>
        static DBPersonId Person(string name)
        {
            DBPersonId person = new DBPersonId();
            person.name = name;
            return person;
        }

        [Fact]
        public void PictureDBWritesReadsAndMergesFacesByPicture()
        {
            string file = Path.Combine(TempDir(), "userpic.xml");
            PictureDB db = new PictureDB(file);
            db.InitDb();
            db.AddEntry("p1", "f1", Person("anna"));
            db.AddEntry("p2", "f2", Person("bob"));
            db.WriteDB();

            PictureDB back = new PictureDB(file);
            back.ReadDB();
            // Two entries with different picture names give two pictures; FindFace must match both
            // picture and face name, so p2 with f1 finds nothing.
            Assert.Equal(2, back.album.pictures.Length);
            Assert.Equal("bob", back.FindFace("p2", "f2").persons[0].name);
            Assert.Null(back.FindFace("p2", "f1"));
            Assert.Null(back.FindPicture("p3"));

            PictureDB other = new PictureDB("other.xml");
            other.InitDb();
            other.AddEntry("p2", "fx", Person("carl"));
            other.AddEntry("p3", "f3", Person("dan"));
            other.AddEntry("p3", "f4", Person("eve"));
            // other's p2 face joins the existing p2 instead of adding a picture, and p3 arrives
            // with both its faces, so the order stays p1, p2, p3.
            back.MergeAlbum(other.album);
            Assert.Equal(new[] { "p1", "p2", "p3" }, back.album.pictures.Select(p => p.FileName));
            Assert.Equal("carl", back.FindFace("p2", "fx").persons[0].name);
            Assert.Equal(new[] { "f3", "f4" }, back.FindPicture("p3").faces.Select(f => f.filename));

            // Reading a file that does not exist leaves pictures null, not an empty array.
            PictureDB missing = new PictureDB(Path.Combine(TempDir(), "none.xml"));
            missing.ReadDB();
            Assert.Null(missing.album.pictures);
        }

        [Fact]
        public void BuildModelsListsTheFacesOfEachPersonAndCopiesThem()
        {
            string dataDir = TempDir();
            string f1 = Photo(dataDir, "f1", "blank"), f2 = Photo(dataDir, "f2", "blank"), f3 = Photo(dataDir, "f3", "blank");
            PictureDB db = new PictureDB(Path.Combine(dataDir, "userpic.xml"));
            db.InitDb();
            db.AddEntry(f1, f1, Person("anna"));
            db.AddEntry(f3, f3, Person("bob"));
            db.AddEntry(f2, f2, Person("anna"));
            // gone.jpg is never created, so carl's face points at no file.
            db.AddEntry("gone.jpg", Path.Combine(dataDir, "gone.jpg"), Person("carl"));
            db.WriteDB();

            new FacesModel(dataDir).BuildModels();

            string[] model = File.ReadAllLines(Path.Combine(dataDir, "BestModel.txt"));
            // The first line of BestModel.txt is skipped; the rest are name,path rows grouped by
            // person, so anna's f1 and f2 come before bob's f3 although f3 was added between them,
            // and carl's missing photo gives no row.
            Assert.Equal(new[] { "anna," + f1, "anna," + f2, "bob," + f3 }, model.Skip(1));
            // Copies are numbered per person from 1: anna's second face becomes anna/2.jpg.
            Assert.True(File.Exists(Path.Combine(dataDir, "NewPictures", "anna", "2.jpg")));
            Assert.True(File.Exists(Path.Combine(dataDir, "NewPictures", "bob", "1.jpg")));
            Assert.Equal(3, File.ReadAllLines(Path.Combine(dataDir, "NewPictures", "NewFaces.txt")).Length);
            // The merged database holds three pictures, not the four written to userpic.xml.
            PictureDB merged = new PictureDB(Path.Combine(dataDir, "userpic.xml.20pp.xml"));
            merged.ReadDB();
            Assert.Equal(3, merged.album.pictures.Length);
        }

        [Fact]
        public void BuildModelsKeepsTheTenPeopleWithMostFacesAndTenFacesEach()
        {
            string dataDir = TempDir();
            string face = Photo(dataDir, "face", "blank");
            PictureDB db = new PictureDB(Path.Combine(dataDir, "userpic.xml"));
            db.InitDb();
            // many gets 12 faces, person0 one and person1 to person9 two each: eleven people in
            // all.
            for (int i = 0; i < 12; i++)
                db.AddEntry("p" + i, face, Person("many"));
            for (int p = 0; p < 10; p++)
                for (int i = 0; i < (p == 0 ? 1 : 2); i++)
                    db.AddEntry("q" + p + "." + i, face, Person("person" + p));
            db.WriteDB();

            new FacesModel(dataDir).BuildModels();

            string[] names = File.ReadAllLines(Path.Combine(dataDir, "BestModel.txt")).Skip(1).Select(l => l.Split(',')[0]).ToArray();
            // Ten distinct names with ten rows for many: the people are cut to ten by face count,
            // dropping person0 with the fewest, and many's twelve faces are cut to ten.
            Assert.Equal(10, names.Distinct().Count());
            Assert.Equal(10, names.Count(n => n == "many"));
            Assert.DoesNotContain("person0", names);
        }
    }
}
