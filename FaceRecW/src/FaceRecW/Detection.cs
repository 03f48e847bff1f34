/*
 * Wraps a native face library in detect.dll and keeps an XML-backed list of named people with
 * copied thumbnails. The constructor loads the people list from db.xml under the data directory,
 * initialises the native library with that directory, then pulls the recognition names table from
 * it. Detection, eye finding and recognition pass preallocated arrays of eight entries to native
 * calls that fill them and return how many were used. RecognizeFace maps the returned indexes into
 * the names table, so LoadNames must have run first. Adding a person copies its thumbnail and
 * rewrites db.xml.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;

namespace FaceRecW
{
	public class Detection
	{
		public Detection()
		{
		}

		[DllImport("detect.dll")]
		static extern int fixredeye(String filename, [In, Out] Face[] st, int count);
		/// <summary>
		/// Order matters: _dataDir and peopleList must be set before ReadDB uses them, and Init
		/// must run before LoadNames asks the native side for names.
		/// </summary>
		public Detection(String tempDir)
		{
			Log.WriteLine("Detection ctor: " + tempDir);
			_dataDir = tempDir;
			peopleList = new Dictionary<string, Person>();
			ReadDB();

			Log.WriteLine("calling Init");
			Init(_dataDir);
			Log.WriteLine("finished Init");

			LoadNames();
		}

		private void LoadNames()
		{
			// Room for at most 20 names; GetNames returns how many it filled, and only that many
			// are kept.
			int size = 20;
			System.Text.StringBuilder[] names = new System.Text.StringBuilder[size];
			// 25 copies of ten digits give each builder 250 characters of content before GetNames
			// writes into it.
			String filler = "0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789";
			for (int i = 0; i < size; i++)
				names[i] = new System.Text.StringBuilder(filler);

			Log.WriteLine("LoadNames: calling GetNames");
			size = GetNames(names, size);
			Log.WriteLine("LoadNames: finished GetNames: " + size);

			// _namesRecognition is indexed by the values Recognize returns, so its order follows
			// the native order.
			_namesRecognition = new String[size];
			for (int i = 0; i < size; i++)
				_namesRecognition[i] = names[i].ToString();
		}
		public Face[] Detect(String filename)
		{
			// The native side fills at most 8 faces; the count it returns must lie between 0 and
			// 8, or creating or filling trimmedFaces throws.
			Face[] faces = new Face[8];
			String filler = "0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789";
			for (int i = 0; i < 8; i++)
			{
				faces[i] = new Face();
				// Face strings are marshalled into fixed 260-character inline buffers, and the
				// 250-character filler fits within that.
				faces[i].filename = filler;
				faces[i].fixedFilename = "hello world";
			}
			Log.WriteLine("Detect: calling fixred");
			int count = fixredeye(filename, faces, 8);
			Log.WriteLine("Detect: finished fixred: " + count);
			// Only the first count entries are returned; a count of 2 yields faces[0] and
			// faces[1].
			Face[] trimmedFaces = new Face[count];
			for (int i = 0; i < count; i++)
			{
				trimmedFaces[i] = faces[i];
			}

			return trimmedFaces;
		}
		[DllImport("detect.dll")]
		static extern int FindFaces(String filename, [In, Out] Face[] st, [In, Out] FaceDataEx[] faceDataEx, int count);
		public Face[] DetectEx(String filename, out FaceDataEx[] faceEx)
		{
			Face[] faces = new Face[8];
			FaceDataEx[] faceDataEx = new FaceDataEx[8];
			String filler = "0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789" + "0123456789" + "0123456789" +
				"0123456789";
			for (int i = 0; i < 8; i++)
			{
				faces[i] = new Face();
				faces[i].filename = filler;
				faces[i].fixedFilename = "hello world";
				faceDataEx[i].leftEye1.x = 0;
			}
			Log.WriteLine("DetectEx: calling fixred");
			int count = FindFaces(filename, faces, faceDataEx, 8);
			Log.WriteLine("DetectEx: finished fixred: " + count);
			Face[] trimmedFaces = new Face[count];
			for (int i = 0; i < count; i++)
			{
				trimmedFaces[i] = faces[i];
			}
			// Unlike the returned faces, faceEx holds all 8 entries, so only as many as the
			// returned array's length belong to detected faces.
			faceEx = faceDataEx;
			return trimmedFaces;
		}
		[DllImport("detect.dll")]
		static extern int Recognize(ref Face face, [In, Out] int[] st, [In, Out] float[] marks, int size);
		public String[] RecognizeFace(Face face)
		{
			// Up to 8 candidate indexes and their scores come back; the scores in marks are not
			// passed on to the caller.
			int[] indexes = new int[8];
			float[] marks = new float[8];

			Log.WriteLine("RecognizeFace: calling Recognize");
			int count = Recognize(ref face, indexes, marks, 8);
			Log.WriteLine("RecognizeFace: finished Recognize: " + count);

			String[] names = new string[count];
			for (int i = 0; i < count; ++i)
			{
				// Each index must fall within the names loaded by LoadNames, or this throws
				// IndexOutOfRangeException.
				names[i] = _namesRecognition[indexes[i]];
			}
			return names;
		}
		[DllImport("detect.dll")]
		static extern void Init(String tempDir);
		public void DeInit()
		{
			Log.WriteLine("calling Deinit");
			Deinit();
			Log.WriteLine("finished Deinit");
		}
		[DllImport("detect.dll")]
		static extern void Deinit();

		/// <summary>
		/// Reinitialises the native base and reloads the names table, so indexes from later
		/// Recognize calls line up with the new names.
		/// </summary>
		public void InitFaceBase()
		{
			Init(_dataDir);

			LoadNames();
		}

		public bool PersonExists(String name)
		{
			return peopleList.ContainsKey(name);
		}
		/// <summary>
		/// Dictionary.Add throws ArgumentException for a name already present; PersonExists lets
		/// callers check first. The thumbnail is copied before the add, and db.xml is rewritten
		/// after each successful add. The result is the count minus one, so the first person added
		/// to an empty list gives 0.
		/// </summary>
		public int AddPerson(String name, String thumbnailImage)
		{
			Log.WriteLine("AddPerson: " + name);
			Person person;
			person.name = name;
			person.filename = this.SaveThumb(name,thumbnailImage);
			peopleList.Add(name, person);
			WriteDB();
			return peopleList.Count - 1;
		}
		const int MaxFilenameRetries = 100;
		/// <summary>
		/// Tries name.jpg under thumbs, then name0.jpg, name1.jpg and so on while the candidate
		/// exists; if name.jpg and name0.jpg exist the result is name1.jpg. When the counter
		/// reaches MaxFilenameRetries the name is replaced by one built from the current tick
		/// count.
		/// </summary>
		private String SaveThumb(String name, String orgFilename)
		{
			String destFilename = _dataDir + @"\thumbs\" + name + ".jpg";
			if (File.Exists(destFilename))
			{
				int i = 0;
				do
				{
					destFilename = _dataDir + @"\thumbs\" + name + i.ToString() + ".jpg";
					++i;
				}
				while(i<MaxFilenameRetries && File.Exists(destFilename));

				if (i == MaxFilenameRetries)
				{
					destFilename = _dataDir + @"\thumbs\" + name + DateTime.Now.Ticks.ToString() +".jpg";
				}

			}

			// File.Copy without overwrite throws if the chosen destination exists or the source is
			// missing.
			File.Copy(orgFilename,destFilename);
			return destFilename;
		}
		public bool AddFace(Face face, String name)
		{
			return false;
		}

		public struct Person
		{
			public String name;
			public String filename;
		}

	
		String[] _namesRecognition;
		Dictionary<string, Person> peopleList;
		/// <summary>
		/// Returns an empty array when peopleList was never created, as with the parameterless
		/// constructor; order follows dictionary enumeration.
		/// </summary>
		public Person[] GetFaces()
		{
			if (peopleList == null)
				return new Person[0];
			Person[] people = new Person[peopleList.Count];
			int i = 0;
			foreach (Person p in peopleList.Values)
			{
				people[i] = p;++i;
			}
			return people;
		}
		public String GetFaceThumb(String name)
		{
			Person person;
			if (peopleList.TryGetValue(name, out person))
			{
				return person.filename;
			}
			// Unknown names give an empty string rather than null.
			return "";
		}
		/// <summary>
		/// Serialises every person into db.xml, truncating earlier content through FileMode.Create,
		/// so after a write the file mirrors the in-memory list.
		/// </summary>
		private void WriteDB()
		{
			Person[] people = new Person[peopleList.Values.Count];
			int i = 0;
			foreach (Person p in peopleList.Values)
			{
				people[i] = p;++i;
			}
			Log.WriteLine("WriteDB " + i);

			XmlSerializer sz = new XmlSerializer(typeof(Person[]));

			// Create a file to write to.
			FileStream fs =
			   new FileStream(_dataDir + @"\db.xml", FileMode.Create);
			sz.Serialize(fs, people);
			fs.Close();
		}

		private void ReadDB()
		{
			Log.WriteLine("readdb1: " + _dataDir);
			// No db.xml leaves the people list empty.
			if (!System.IO.File.Exists(_dataDir + @"\db.xml"))
				return;
			Person[] people;
			XmlSerializer sz = new XmlSerializer(typeof(Person[]));

			FileStream fs =	new FileStream(_dataDir + @"\db.xml", FileMode.Open);
			// DTDs are ignored and no external resources are resolved while the file is read.
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Ignore;
			settings.XmlResolver = null;
			XmlReader reader = XmlReader.Create(fs, settings);
			try
			{
				people = (Person[])sz.Deserialize(reader);
			}
			finally
			{
				reader.Close();
				fs.Close();
			}
			Log.WriteLine("readdb");
			foreach (Person per in people)
			{
				Log.WriteLine("readdb: " + per.name + ", " + per.filename);
				// A name repeated in the file makes Add throw, which aborts construction.
				peopleList.Add(per.name, per);
			}
		}
		[DllImport("detect.dll")]
		static extern int CreateBestModel(String tempDir);

		public String CreateProfiles(List<Person> persons)
		{
			// The native model builder gets the data directory with a trailing backslash; the
			// returned path points at its tempbase subfolder.
			String tempDir = _dataDir + @"\";
			Log.WriteLine("calling CreateBestModel: " + tempDir);
			CreateBestModel(tempDir);
			Log.WriteLine("finished CreateBestModel");
			return tempDir + @"tempbase\";
		}
		[DllImport("detect.dll")]
		static extern int GetNames([In, Out]System.Text.StringBuilder[] names, int size);
		/// <summary>
		/// Default data directory, replaced by the constructor's argument.
		/// </summary>
		String _dataDir = @"c:\temp\images";

		[DllImport("detect.dll")]
		static extern int FindEyes([In, Out] Face[] st, int count);
		
		public void FindEyes(Face[] face)
		{
			// An empty array returns without a native call, which also keeps face[0] from being
			// read for the log.
			if (face.Length<1)
				return;
			Log.WriteLine("calling FindEyes: " + face[0].filename);
			// The native code fills the eye fields of the array elements in place through In/Out
			// marshalling.
			FindEyes(face, face.Length);
			Log.WriteLine("finshed FindEyes");
		}

		/// <summary>
		/// Picks the first rule that matches: hue between 185 and 270 with saturation under 0.1 is
		/// BLU; else if every channel pair is within 15, BLK when R is under 120, otherwise GRY;
		/// else hue under 36 is BRO; anything left is XXX. E.g. (60,60,60) gives BLK, (150,90,40)
		/// has hue about 27 and gives BRO, and (100,105,110) has hue 210 and saturation about 0.05,
		/// so it gives BLU before the grey test runs.
		/// </summary>
		public static String EyeColor(Color color)
		{
			float hue = color.GetHue();
			float sat = color.GetSaturation();
			if (hue > 185 && hue < 270 && sat < 0.1)
				return "BLU";
			if (Math.Abs(color.R - color.G) < 16 &&
				Math.Abs(color.R - color.B) < 16 &&
				Math.Abs(color.G - color.B) < 16)
			{
				if (color.R < 120) return "BLK";
				return "GRY";
			}
			if (hue < 36) return "BRO";
			return "XXX";

		}


	}


}
