using System.IO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Media;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq;
using Garvevia.Components.Misc;
using Garvevia.ui;
using Garvevia.Properties;

namespace Garvevia
{
	/// <summary>
	/// Represents a sorted set of astrological bodies
	/// </summary>
	[Serializable]
	public class ObjSet : SortedSet<Body>, IFileBased, IFlatFileBased
	{
		private const string FILE_EXT = ".set";
		private static readonly string NEW_NAME;
		/// <summary>
		/// Static: one folder for all sets, so setting DefaultPath on any instance moves FileList
		/// and every other set.
		/// </summary>
		private static string _path;
		private static readonly string _title;

		/// <summary>
		/// ToString joins with the first entry, so saved lists use commas. Parse accepts commas and
		/// any line break.
		/// </summary>
		private static readonly string[] SEPARATORS;

		private bool _saved;
		private string _name = "";


		public ObjSet() { }
		/// <summary>
		/// Creates a new set as copy of another set
		/// </summary>
		/// <param name="collection">Set to copy from</param>
		public ObjSet(IEnumerable<Body> collection) : base(collection) { }
		/// <summary>
		/// Creates a new set from description stored in SerializationInfo
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Streaming context</param>
		public ObjSet(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Create new empty set
		/// </summary>
		/// <param name="name">Name of the object set</param>
		public ObjSet(string name)
			: this()
		{ _name = name; }
		/// <summary>
		/// Create new set with specified name as copy of another set
		/// </summary>
		/// <param name="name">Name of the set</param>
		/// <param name="collection">Set to copy from</param>
		public ObjSet(String name, IEnumerable<Body> collection)
			: this(collection)
		{ _name = name; }

		[XmlIgnore]
		public string Name { get { return _name; } set { _name = value; } }
		// For ToolbarDropDown
		public string Title
		{
			get { return _title; }
		}

		/// <summary>
		/// File extension, eg. ".set"
		/// </summary>
		public string FileExt { get { return FILE_EXT; } }
		public string NewName { get { return NEW_NAME; } }
		[XmlIgnore]
		public string DefaultPath
		{
			get
			{
				//User folder or the program assembly folder
				return Misc.GetUserFolder(_path);
			}
			set
			{
				_path = value;
				// Do not save in settings, because it can be a single file
			}
		}
		//User folder or the program assembly folder
		public string AppPath { get { return Misc.GetUserFolder(_path, true); } }
		[XmlIgnore]
		public bool Saved { get { return _saved; } set { _saved = value; } }

		#region -- File operations --
		/// <summary>
		/// Only an IOException on opening becomes false, and other exceptions escape. Any failure
		/// while writing gives false, and the writer is closed either way.
		/// </summary>
		private bool SaveToFile(string path, bool useGlyph)
		{
			bool ret = true;
			StreamWriter sw;

			try
			{
				sw = new StreamWriter(path);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return false;
			}

			try
			{
				foreach (Body b in this)
				{
					// Without glyphs each line is the enum name, which Parse reads back.
					sw.WriteLine(useGlyph ? Str.BodyName(b, true, NameFlags.None) : b.ToString());
				}
			}
			catch
			{
				ret = false;
			}
			finally
			{
				sw.Close();
			}

			return ret;
		}
		public bool SaveToFile(string path)
		{
			return SaveToFile(path, false);
		}

		/// <summary>
		/// Replaces the whole set with the file's contents. If the file cannot be opened, the set
		/// is left untouched.
		/// </summary>
		public bool LoadFromFile(string path)
		{
			StreamReader sr;

			try
			{
				sr = new StreamReader(path);
			}
			catch (IOException)
			{
				return false;
			}

			string content = sr.ReadToEnd();
			sr.Close();
			Parse(content);
			return true;
		}

		public bool Save()
		{
			// Writes under the current Name. Save(name) and SaveAs write under another name
			// without changing Name.
			return Saved = SaveToFile(FlatFileBased.PathFromName(this, Name));
		}
		public bool SaveAs(string name, bool useGlyph)
		{
			return SaveToFile(FlatFileBased.PathFromName(this, name), useGlyph);
		}
		public bool Save(string name)
		{
			return SaveAs(name, false);
		}
		/// <summary>
		/// Name is set even when loading fails. A failed load into an empty set fills it with
		/// BodyGroup.ObjSetPoints but still reports false, and a non-empty set keeps its old
		/// bodies.
		/// </summary>
		public bool Load(string name)
		{
			Saved = LoadFromFile(FlatFileBased.PathFromName(this, name));
			if (!Saved && Count == 0)
				UnionWith(BodyGroup.ObjSetPoints);
			Name = name;
			return Saved;
		}
		public bool Load()
		{
			return Load(Name);
		}
		public static IList<string> FileList()
		{
			return FlatFileBased.GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
		}

		public bool CheckSaved()
		{
			return FlatFileBased.CheckSaved(this);
		}
		public string SaveAs()
		{
			return FlatFileBased.SaveAs(this);
		}

		public bool FileExists(string name)
		{
			return FlatFileBased.FileExists(this, name);
		}
		public void DeleteFile()
		{
			FlatFileBased.DeleteFile(this);
		}
		public string NewFile(IList<string> fileList)
		{
			return FlatFileBased.NewFile(this, fileList);
		}

		public bool Delete(IList<string> fileList)
		{
			// The cast makes the call bind as IFileBased, although this type also implements
			// IFlatFileBased.
			return FlatFileBased.Delete((IFileBased)this, fileList);
		}
		#endregion

		#region -- Edit --
		/// <summary>
		/// Shows the edit dialog
		/// </summary>
		/// <param name="name">Name of the object set</param>
		/// <param name="fileList">List of existing object set files</param>
		/// <returns></returns>
		public static string EditDialog(string name, IList<string> fileList)
		{
			// A missing file gives the default bodies through Load. The returned name is read
			// after the dialog closes.
			ObjSet ags = new ObjSet(name);
			ags.Load();
			new FrmObjSetFileEdit(ags, fileList, false).ShowDialog();
			return ags.Name;
		}
		#endregion

		#region -- Conversion --
		/// <summary>
		/// Parses body list from string and replaces whole collection with parsed one.
		/// </summary>
		/// <param name="str">String to parse</param>
		public void Parse(string str)
		{
			// Clears first, so text with no valid names leaves an empty set. Names are
			// case-insensitive, unknown ones are dropped, and repeats collapse in the sorted set.
			// Enum.Parse also takes numbers, e.g. "3" adds the body whose value is 3.
			int i;
			this.Clear();

			string[] lines = str.Split(SEPARATORS, StringSplitOptions.RemoveEmptyEntries);
			for (i = 0; i < lines.Length; i++)
			{
				string l = lines[i];
				if (Str.IsCommentOrEmptyStr(l))
					continue;
				try
				{
					Add((Body)Enum.Parse(typeof(Body), l, true));
				}
				catch { }
			}
		}

		public override string ToString()
		{
			return Str.ToBodyListString(this, SEPARATORS[0]);
		}
		#endregion
		/// <summary>
		/// NEW_NAME and the title are fixed once per process; only the folder can change later,
		/// through DefaultPath.
		/// </summary>
		static ObjSet()
		{
			NEW_NAME = Settings.Default.ObjSetName;
			_path = Settings.Default.ObjSetFolder;
			_title = Str.GetResourceString("nmObjSet", "Object Set");
			SEPARATORS = new[] { ",", "\r\n", "\r", "\n" };
		}
	}
}
