/*
 * Checks shared helper types on their own, without the program's start: the dictionary that
 * answers a default for missing keys and its XML form, the grid's min/max colouring, file lookup
 * through FlatFileBased, and resource string fallback. The file test works in a fresh temporary
 * folder that it deletes at the end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Garvevia;
using Xunit;

namespace Garvevia.Tests
{
	/// <summary> The rules of the shared types that the jobs rest on. </summary>
	public class SharedTypesTests
	{
		[Fact]
		public void EDictionaryGivesItsDefaultForAMissingKey()
		{
			// The constructor's argument is the value given for any key never added.
			var d = new EDictionary<Body, int>(-1) { [Body.Sun] = 3 };
			Assert.Equal(3, d[Body.Sun]);
			Assert.Equal(-1, d[Body.Moon]);
			// A dictionary built from d with null as its first argument still answers d's default.
			Assert.Equal(-1, new EDictionary<Body, int>(null, d)[Body.Moon]);
		}

		[Fact]
		public void SerializableDictionaryKeepsEntriesAndDefaultThroughXml()
		{
			var d = new SerializableDictionary<string, double>(2.5) { ["a"] = 1, ["b"] = 7 };
			var xs = new XmlSerializer(typeof(SerializableDictionary<string, double>));
			var sw = new StringWriter();
			xs.Serialize(sw, d);
			var back = (SerializableDictionary<string, double>)xs.Deserialize(new StringReader(sw.ToString()));
			Assert.Equal(7, back["b"]);
			Assert.Equal(2, back.Count);
			// The default survives the XML round trip: "missing" was never added, yet it gives
			// 2.5.
			Assert.Equal(2.5, back["missing"]);
		}

		/// <summary> A column's smallest and largest numbers are coloured; the grid's empty new row is passed over (it threw). </summary>
		[Fact]
		public void MinMaxColoursPassOverTheNewRow()
		{
			using (var dgv = new DataGridView())
			{
				dgv.Columns.Add("v", "v");
				foreach (string v in new[] { "3", "7", "5" })
					dgv.Rows.Add(v);
				DataGridViewLib.DgvProc.SetMinMaxStyle(dgv.Columns[0]);
				// The smallest value, 3 in row 0, turns red and the largest, 7 in row 1, blue; the
				// grid's empty new row holds no number.
				Assert.Equal(Color.Red, dgv[0, 0].Style.ForeColor);
				Assert.Equal(Color.Blue, dgv[0, 1].Style.ForeColor);
			}
		}

		/// <summary>
		/// A minimal subclass: DefaultPath is the user folder, where Save writes, and AppPath is
		/// the program's folder.
		/// </summary>
		private class TextFile : FlatFileBased
		{
			public string Text, UserDir, AppDir;
			public override string Title => "Text";
			public override string FileExt => ".txt";
			public override string DefaultPath => UserDir;
			public override string AppPath => AppDir;
			public override bool LoadFromFile(string path)
			{
				if (!File.Exists(path))
					return false;
				Text = File.ReadAllText(path);
				return true;
			}
			public override bool SaveToFile(string path)
			{
				File.WriteAllText(path, Text);
				return true;
			}
			public override void Clear() { Text = null; }
		}

		[Fact]
		public void FlatFileBasedLoadsTheUserFileFirstThenTheOneBesideTheExe()
		{
			string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			var f = new TextFile { UserDir = Path.Combine(root, "user"), AppDir = Path.Combine(root, "app") };
			Directory.CreateDirectory(f.UserDir);
			Directory.CreateDirectory(f.AppDir);
			File.WriteAllText(Path.Combine(f.AppDir, "x.txt"), "shipped");
			try
			{
				// Only the app folder holds x.txt, so this load reads the shipped text.
				Assert.True(f.Load("x"));
				Assert.Equal("shipped", f.Text);
				f.Text = "mine";
				Assert.True(f.Save());
				f.Clear();
				// Save wrote x.txt into the user folder, so this load takes that copy over the
				// shipped one.
				Assert.True(f.Load("x"));
				Assert.Equal("mine", f.Text);
				Assert.False(f.Load("none"));
				// A folder that does not exist gives an empty list.
				Assert.Empty(FlatFileBased.GetFileList(Path.Combine(root, "missing"), ".txt"));
			}
			finally
			{
				Directory.Delete(root, true);
			}
		}

		[Fact]
		public void GetResourceStringFallsBackToTheDefaultThenTheKey()
		{
			// With no default given, the key itself comes back.
			Assert.Equal("no such key here", Str.GetResourceString("no such key here"));
			Assert.Equal("fallback", Str.GetResourceString("no such key here", "fallback"));
		}
	}
}
