using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Garvevia.ui;

namespace Garvevia
{
	/// <summary>
	/// Base of the objects kept one per file, NAME + FileExt, in a folder of the user folder
	/// (DefaultPath), with the shipped copies in the same folder beside the exe (AppPath).
	/// The statics do the same work for the classes that implement IFlatFileBased themselves.
	/// </summary>
	public abstract class FlatFileBased : IFlatFileBased
	{
		private string _name = "";
		private bool _saved;

		public string Name { get { return _name; } set { _name = value; } }

		[XmlIgnore]
		public bool Saved { get { return _saved; } set { _saved = value; } }

		public abstract string Title { get; }
		public abstract string FileExt { get; }
		public virtual string NewName { get { return string.Format(Str.GetResourceString("fileNewFmt", "New {0}"), Title); } }
		public abstract string DefaultPath { get; }
		public abstract string AppPath { get; }

		public abstract bool LoadFromFile(string path);
		public abstract bool SaveToFile(string path);
		public abstract void Clear();

		#region -- Instance file operations --
		public bool Load(string name)
		{
			Name = name;
			return Load();
		}

		/// <summary>
		/// Reads the file from the user folder, or, when that fails, the shipped one beside the exe.
		/// </summary>
		public bool Load()
		{
			Saved = LoadFromFile(PathFromName(this, Name)) || LoadFromFile(AppPathFromName(this, Name));
			return Saved;
		}

		public bool Save(string name)
		{
			Name = name;
			return Save();
		}

		public bool Save()
		{
			return Saved = SaveToFile(PathFromName(this, Name));
		}

		public virtual bool CheckSaved()
		{
			return CheckSaved(this);
		}

		public string SaveAs()
		{
			return SaveAs(this);
		}

		public bool FileExists()
		{
			return FileExists(Name);
		}

		public bool FileExists(string name)
		{
			return FileExists(this, name);
		}

		public void DeleteFile()
		{
			DeleteFile(this);
		}

		public string NewFile(IList<string> fileList)
		{
			return NewFile(this, fileList);
		}

		public bool Delete(IList<string> fileList)
		{
			return Delete(this, fileList);
		}
		#endregion

		#region -- "Name=Value" files --
		private static readonly char[] NAME_VALUE_SEPARATORS = { '=' };

		/// <summary>
		/// Writes one "Name=Value" line per pair. False when the file cannot be written.
		/// </summary>
		protected static bool SaveNameValues(string path, IEnumerable<(string Name, string Value)> values)
		{
			try
			{
				using (var sw = new StreamWriter(path))
				{
					foreach (var kv in values)
						sw.WriteLine("{0}{1}{2}", kv.Name, NAME_VALUE_SEPARATORS[0], kv.Value);
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Clears the object and hands each "Name=Value" line of the file to set, the name trimmed;
		/// comments, empty lines and lines without "=" are skipped. False, and the object left as
		/// it was, when the file cannot be read.
		/// </summary>
		protected bool LoadNameValues(string path, Action<string, string> set)
		{
			string[] lines;
			try
			{
				lines = File.ReadAllLines(path);
			}
			catch (Exception)
			{
				return false;
			}

			Clear();
			foreach (string line in lines)
			{
				if (Str.IsCommentOrEmptyStr(line))
					continue;
				string[] kv = line.Split(NAME_VALUE_SEPARATORS, 2);
				if (kv.Length == 2)
					set(kv[0].Trim(), kv[1]);
			}
			return true;
		}
		#endregion

		#region -- Static helpers --
		/// <summary>
		/// Path of the file of that name in the user folder
		/// </summary>
		public static string PathFromName(IFlatFileBased obj, string name)
		{
			return Path.Combine(obj.DefaultPath, name + obj.FileExt);
		}

		/// <summary>
		/// Path of the file of that name in the folder beside the exe
		/// </summary>
		public static string AppPathFromName(IFlatFileBased obj, string name)
		{
			return Path.Combine(obj.AppPath, name + obj.FileExt);
		}

		protected static string NameFromPath(string path)
		{
			return Path.GetFileNameWithoutExtension(path);
		}

		/// <summary>
		/// Names (without extension) of the files with extension ext in folder; empty for a
		/// missing folder.
		/// </summary>
		public static IList<string> GetFileList(string folder, string ext)
		{
			var list = new List<string>();
			if (Directory.Exists(folder))
				Misc.UpdateFileList(list, folder, "*" + ext, NameFromPath);
			return list;
		}

		/// <summary>
		/// Asks whether an unsaved object is to be saved. False means the user cancelled.
		/// </summary>
		public static bool CheckSaved(IFileBased obj)
		{
			if (obj.Saved)
				return true;
			switch (MessageBox.Show(Str.RES_fileSaveConfirm, obj.Title + " - " + obj.Name,
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					return obj.Save();
				case DialogResult.No:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Asks for a name and saves the object under it. Returns the object's name, the old one
		/// when the user cancelled.
		/// </summary>
		public static string SaveAs(IFileBased obj)
		{
			using (var frm = new FrmInputStr(Str.RES_dlgSaveAs, Str.RES_enterName, obj.Name, false))
			{
				if (frm.ShowDialog() != DialogResult.OK || string.IsNullOrWhiteSpace(frm.StringValue))
					return obj.Name;
				string name = frm.StringValue.Trim();
				if (name != obj.Name && obj.FileExists(name)
					&& MessageBox.Show(Str.GetResourceString("fileExists"), Str.RES_dlgConfirm,
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					return obj.Name;
				obj.Name = name;
				obj.Save();
			}
			return obj.Name;
		}

		public static bool FileExists(IFlatFileBased obj, string name)
		{
			return File.Exists(PathFromName(obj, name));
		}

		/// <summary>
		/// Deletes the object's file in the user folder; the shipped copy stays.
		/// </summary>
		public static void DeleteFile(IFlatFileBased obj)
		{
			File.Delete(PathFromName(obj, obj.Name));
		}

		/// <summary>
		/// Asks for the name of a new, empty file (a free name is offered), saves it and adds it to
		/// fileList. Returns the new name, or null when the user cancelled.
		/// </summary>
		public static string NewFile(IFlatFileBased obj, IList<string> fileList)
		{
			string name = Misc.GenerateNewName(obj.NewName, fileList);
			using (var frm = new FrmInputStr(obj.Title, Str.RES_enterName, name, false))
			{
				if (frm.ShowDialog() != DialogResult.OK || string.IsNullOrWhiteSpace(frm.StringValue))
					return null;
				name = frm.StringValue.Trim();
			}
			if (fileList.Contains(name) || obj.FileExists(name))
			{
				MessageBox.Show(Str.GetResourceString("nameAlreadyExists", "This name already exists. Please enter another name."));
				return null;
			}
			obj.Clear();
			obj.Name = name;
			obj.Save();
			fileList.Add(name);
			return name;
		}

		/// <summary>
		/// After confirmation deletes the object's file and takes its name out of fileList; the
		/// last file is kept. The object then takes the name of the file beside it in the list.
		/// </summary>
		public static bool Delete(IFileBased obj, IList<string> fileList)
		{
			if (fileList.Count <= 1)
			{
				MessageBox.Show(string.Format(Str.GetResourceString("fileKeepOneFmt"), obj.Title),
					Str.RES_dlgDelete, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			if (MessageBox.Show(string.Format(Str.RES_fileDeleteConfirmFmt, obj.Title, obj.Name),
				Str.RES_dlgDelete, MessageBoxButtons.OKCancel) != DialogResult.OK)
				return false;
			obj.DeleteFile();
			int index = fileList.IndexOf(obj.Name);
			if (index >= 0)
				fileList.RemoveAt(index);
			obj.Name = fileList[Math.Max(0, Math.Min(index, fileList.Count - 1))];
			return true;
		}

		/// <summary>
		/// Edits the file of that name as plain text in a small editor and saves it into the user
		/// folder. The text comes from the user file, else from the shipped one. Returns the name.
		/// </summary>
		public static string EditTxtDialog<T>(string name, IList<string> fileList) where T : FlatFileBased, new()
		{
			T obj = new T { Name = name };
			string path = PathFromName(obj, name);
			string appPath = AppPathFromName(obj, name);
			string text = File.Exists(path) ? File.ReadAllText(path)
				: File.Exists(appPath) ? File.ReadAllText(appPath) : "";
			using (var frm = new FrmEditTxt(obj.Title + " - " + name, text, false))
			{
				if (frm.ShowDialog() == DialogResult.OK)
				{
					Directory.CreateDirectory(obj.DefaultPath);
					File.WriteAllText(path, frm.EditedText);
					if (!fileList.Contains(name))
						fileList.Add(name);
				}
			}
			return name;
		}
		#endregion
	}

	/// <summary>
	/// FlatFileBased's path helpers for classes that implement IFlatFileBased themselves.
	/// </summary>
	public static class FlatFileBasedExtensions
	{
		public static string PathFromName(this IFlatFileBased obj, string name)
		{
			return FlatFileBased.PathFromName(obj, name);
		}

		public static string AppPathFromName(this IFlatFileBased obj, string name)
		{
			return FlatFileBased.AppPathFromName(obj, name);
		}
	}
}
