/*
 * Keeps twelve house-ruler entries, each a pair of bodies, and loads them from or saves them to a
 * plain-text file through the FlatFileBased overrides. LoadFromFile collects the non-comment lines
 * and hands them to ParseText, which rebuilds the array by parsing one line per house with
 * ParseString. Comment lines that come before the first data line become a header, and SaveToFile
 * writes that header back ahead of ToString(true). A PropertyChanged from any HouseNs is forwarded
 * as a "SgnRulers" change, and the instance's own handler then clears Saved, so edits mark the set
 * unsaved. Whenever the array is replaced, the handlers are detached first and reattached
 * afterward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using Garvevia.ui;

namespace Garvevia
{
   public class RulersHou: FlatFileBased, INotifyPropertyChanged
   {
      private const string FILE_EXT = ".hou";
      /// <summary>
      /// '=' does two jobs: it is a split character here, and ToString writes it between the two
      /// rulers, so a saved line such as "A=B" splits back into the same two tokens.
      /// </summary>
      private static readonly char[] SEPARATORS = {'=',' '};
      private static string _path = Properties.Settings.Default.RulersFolder;
      private static string _title = "House Rulers";

      public event PropertyChangedEventHandler PropertyChanged;

      protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
      {
         PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }

      public RulersHou(string name): this()
      {
         Name = name;
      }

      /// <summary>
      /// Index 0 is the first house; ToString labels index i with the Roman numeral for i + 1.
      /// </summary>
      private HouseNs[] Rulers;
      private string header = "";

      public RulersHou()
      {
         Rulers = new HouseNs[12];
         Clear();
         // Subscribing to its own event means every raised change, including the forwarded
         // "SgnRulers" one, sets Saved to false.
         PropertyChanged += RulersHns_PropertyChanged;
      }

      void RulersHns_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         Saved = false;
      }

      private void SetChangedEvents()
      {
         for(int i = 0; i < 12; i++)
         {
            // Entries can be null when Clear is called from the constructor, because
            // RemoveChangedEvents then runs over the freshly allocated array.
            if(Rulers[i] == null) continue;
            Rulers[i].PropertyChanged += SgnRulers_PropertyChanged;
         }
      }

      private void RemoveChangedEvents()
      {
         for(int i = 0; i < 12; i++)
         {
            if(Rulers[i] == null) continue;
            Rulers[i].PropertyChanged -= SgnRulers_PropertyChanged;
         }
      }

      void SgnRulers_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         OnPropertyChanged("SgnRulers");
      }

      public override string Title 
      {
         get
         { 
            return _title;
         }
      }

      public override string FileExt
      {
         get
         {
            return FILE_EXT;
         }
      }

      public override string DefaultPath
      {
         get { return Misc.GetUserFolder(_path); }
      }

      public override string AppPath
      {
         get { return Misc.GetUserFolder(_path, true); }
      }

      /// <summary>
      /// Indexer for access to the house rulers (read-only)
      /// </summary>
      public HouseNs this[int zSign]
      {
         // There is no bounds check, so an index outside 0 to 11 throws IndexOutOfRangeException.
         get{ return Rulers[zSign];}
      }

      /// <summary>
      /// List of rualers
      /// </summary>
      public BodySet RulersList()
      {
         BodySet bl = new BodySet();
         // Both rulers of every house are gathered, and slots holding Body.None are skipped.
         foreach (HouseNs hns in Rulers)
         {
            Body body = hns.Ruler1;
            if(body != Body.None) bl.Add(body);
            body = hns.Ruler2;
            if(body != Body.None) bl.Add(body);
         }
         return bl;
      }

      public override void Clear()
      {
         RemoveChangedEvents();
         Rulers = new HouseNs[]
                  {
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None),
                     new HouseNs(Body.None,Body.None)
                  };
         SetChangedEvents();
      }

      public override bool LoadFromFile(string path)
      {
         var strings = new List<string>();
         bool res = false;
         StreamReader stream;
         try
         {
            // If the file cannot be opened, the method returns false and leaves the current rulers
            // untouched.
            stream = new StreamReader(path);
         }
         catch
         {
            return false;
         }

         string s = "";
         StringBuilder sbHeader = new StringBuilder();
         try
         {
            while (s != null)
            {
               s = stream.ReadLine();
               if (s == null) break;
               if(!Str.IsCommentOrEmptyStr(s))
               {
                  strings.Add(s);
                  continue;
               }
               // Only comment lines before the first data line can join the header. "// I" is
               // skipped because ToString(true) writes it as the first house's label ahead of any
               // data; later labels come after data and are dropped by the count check.
               if(strings.Count != 0) continue;
               if(s.StartsWith("// I")) continue;
               if(string.IsNullOrWhiteSpace(s)) continue;
               sbHeader.AppendLine(s);
            }
            // If reading throws, the exception propagates after the stream is closed, and neither
            // ParseText nor the header update runs.
            res = true;
         }
         finally
         {
            stream.Close();
         }

         ParseText(strings);
         header = sbHeader.ToString();
         return res;
      }

      private HouseNs ParseString(string s)
      {
         var t = new List<Body>();
         string[] sTemp = s.Split(SEPARATORS);
         for (int i = 0; i < sTemp.Length; i++)
         {
            Body body;
            string str = sTemp[i];
            int k;
            // Each token is tried in turn as a Body name, then as an integer, then through
            // AstroFormula.TryParseBody; a token that matches none of these becomes Body.None.
            if(Enum.TryParse(str, out body))
            {
               t.Add(body);
            }
            else
            {
               if(int.TryParse(str, out k))
               {
                  t.Add((Body)k);
               }
               else if(AstroFormula.TryParseBody(str, out body))
               {
                  t.Add(body);
               }
               else
               {
                  t.Add(Body.None);
               }
            }
         }
         
         // Padding to two guarantees that t[0] and t[1] exist. A line with a single token X gives
         // (X, None), and any tokens past the second are dropped.
         while (t.Count < 2)
         {
            t.Add(Body.None);
         }
         return new HouseNs(t[0],t[1]);
      }

      private void ParseText(List<string> arrText)
      {
         RemoveChangedEvents();
         for (int i = 0; i < 12; i++)
         {
            // With fewer than twelve data lines, the remaining houses get new HouseNs(); lines
            // beyond the twelfth are ignored.
            if (i < arrText.Count)
               Rulers[i] = ParseString(arrText[i]);
            else Rulers[i] = new HouseNs();
         }
         SetChangedEvents();
      }

      public override bool SaveToFile(string path)
      {
         bool res = true;
         StreamWriter stream;
         try
         {
            stream = new StreamWriter(path);
         }
         catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
         {
            Misc.ExceptionMessage(e);
            return false;
         }

         try
         {
            // The stored header already ends with a newline from AppendLine, so WriteLine leaves a
            // blank line before the first house.
            if (!string.IsNullOrEmpty(header))
            {
               stream.WriteLine(header);
            }
            stream.Write(ToString(true));
         }
         catch
         {
            res = false;
         }
         finally
         {
            stream.Close();

         }
         return res;
      }

      public string ToString(bool useComments)
      {
         var s = new StringBuilder();
         for (int i = 0; i < 12; i++)
         {
            if (useComments)
            s.AppendFormat("// {0}{1}", Str.IntToRoman(i + 1), Environment.NewLine);
            // The format writes Ruler1, then '=', then Ruler2. An empty slot is written as "None",
            // which Enum.TryParse reads back as Body.None.
            s.AppendFormat("{0}{2}{1}", Rulers[i].Ruler1, Rulers[i].Ruler2, SEPARATORS[0]);
            s.AppendLine();
         }
         return s.ToString();
      }

      public override string ToString()
      {
         return ToString(false);
      }

      public BodySet GetRulers(int zHouse)
      {
         BodySet res = new BodySet();
         // A negative house gives an empty set, but unlike GetRuler there is no upper check, so 12
         // or more throws.
         if (zHouse >= 0)
         {
            if(Rulers[zHouse].Ruler1 != Body.None) res.Add(Rulers[zHouse].Ruler1);
            if(Rulers[zHouse].Ruler2 != Body.None) res.Add(Rulers[zHouse].Ruler2);
         }
         return res;
      }

      public BodySet GetRuler(int zHouse, int rulerZNum = 0)
      {
         BodySet res = new BodySet();

         if ((zHouse >= 0) && (zHouse < Rulers.Length))
         {
            // rulerZNum 0 selects the first ruler and 1 the second; any other value, like an
            // out-of-range house, yields an empty set.
            if (rulerZNum == 0)
            {
               if(Rulers[zHouse].Ruler1 != Body.None) res.Add(Rulers[zHouse].Ruler1);
            }
            else if (rulerZNum == 1)
            {
               if(Rulers[zHouse].Ruler2 != Body.None) res.Add(Rulers[zHouse].Ruler2);
            }
         }
         return res;
      }

      public static string EditDialog(string name, IList<string> fileList)
      {
         var res = new RulersHou(name);
         // The dialog is modal, so the Name returned is read only after it closes.
         res.Load();
         new FrmRulersSgn(res, fileList).ShowDialog();
         return res.Name;
      }

      public static IList<string> FileList()
      {
         // This is the same folder that DefaultPath returns, filtered to the ".hou" extension.
         return GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
      }
   }
}
