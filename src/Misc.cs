/*
 * Gathers static helpers used across the program. These cover CSV splitting, wrapping values into
 * a range, deep copies through serialization, image resizing, saving and restoring form placement,
 * and copying the program's data folders into the user folder at setup. They also cover printing,
 * HTML clipboard export and stripping, encoding and culture detection, and a generic binary
 * search. Shared state is the trace source used by the message helpers, the print action recorded
 * by Common_BeginPrint, and the table that SaveTopMostState fills and RestoreTopMostState reads
 * and then discards, so those two must be called as a pair around a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using PR = Garvevia.Properties;
using System.Reflection;
using System.Configuration;
using System.Xml.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq.Expressions;
using Garvevia.ui;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel.Design;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using PSA = System.Drawing.Printing.PrintAction;

namespace Garvevia
{
  public static partial class Misc
  {
    /// <summary>
    /// Maps a full file path to the entry that UpdateFileList stores for it.
    /// </summary>
    public delegate string GetNameFunc(string path);
    /// <summary>
    /// Shared by ErrorMessage, WarningMessage and TraceException, each of which writes to it.
    /// </summary>
    private static TraceSource trace = new TraceSource("Generic");
    /// <summary>
    /// Set by Common_BeginPrint; page handlers can read it to tell a preview from real printing.
    /// </summary>
    public static PrintAction CurrentPrintAction = PrintAction.PrintToPreview;

    /// <summary>
    /// Decodes bytes in the system default ANSI code page by converting them to UTF-16 bytes and
    /// building the string from those chars.
    /// </summary>
    public static string UniStr(byte[] aBytes)
    {
      Encoding ansi = Encoding.Default;
      Encoding uni = Encoding.Unicode;
      // Convert the ANSI byte array to utf-16 bytes
      byte[] utf16 = Encoding.Convert(ansi, uni, aBytes);
      // Convert the utf-16 bytes into chars and build a string
      char[] utf16Chars = new char[uni.GetCharCount(utf16, 0, utf16.Length)];
      uni.GetChars(utf16, 0, utf16.Length, utf16Chars, 0);
      return new string(utf16Chars);
    }

    public static string UniStr(byte aByte)
    {
      return UniStr(new byte[] { aByte });
    }

    // Parses CSV string into List of strings 
    public static List<string> CSVParser(string inputString, char separator)
    {
      return CSVParser(inputString, separator, '"');
    }

    public static List<string> CSVParser(string inputString)
    {
      return CSVParser(inputString, ';', '"');
    }

    // A quoted field may hold the separator; a doubled quote inside it stands for one quote.
    public static List<string> CSVParser(string inputString, char separator, char quote)
    {
      // Each quote that is not part of a doubled pair toggles quoted mode and is dropped, so
      // quotes may appear anywhere in a field. For example, a;"b;c";"d""e" gives a, b;c and d"e,
      // and ab"c;d"e gives abc and de.
      List<string> fields = new List<string>();
      StringBuilder field = new StringBuilder();
      bool quoted = false;
      for (int i = 0; i < inputString.Length; i++)
      {
        char c = inputString[i];
        if (c == quote)
        {
          // The doubled-quote check applies only inside quotes; outside them, "" toggles twice and
          // adds nothing.
          if (quoted && i + 1 < inputString.Length && inputString[i + 1] == quote)
            field.Append(inputString[++i]);
          else
            quoted = !quoted;
        }
        else if (c == separator && !quoted)
        {
          fields.Add(field.ToString());
          // Empties the builder so it can collect the next field.
          field.Length = 0;
        }
        else
          field.Append(c);
      }
      // The last field is always added, so there is one more field than unquoted separators. Empty
      // input gives one empty field, and a trailing separator gives a trailing empty field.
      fields.Add(field.ToString());
      return fields;
    }

    private static void PerformAction(ref int currState, Char inputChar, ref StringBuilder strElem,
                                      ref List<String> parsedCsv)
    {
      String addNextToPrevious = null;
      switch (currState)
      {
        case 0:
          // Value complete: store it and start a new one
          addNextToPrevious = strElem.ToString();
          parsedCsv.Add(addNextToPrevious);
          strElem = new StringBuilder();
          break;
        case 1:
        case 3:
        case 4:
          // Accumulate the character
          strElem.Append(inputChar);
          break;
        case 5:
          // End of line reached
          addNextToPrevious = strElem.ToString();
          parsedCsv.Add(addNextToPrevious);
          break;
        case 6:
          // Erroneous input: reject the line
          parsedCsv.Clear();
          break;
        case 7:
          // Drop the closing quote, store the value and go to the end of line state
          strElem.Remove(strElem.Length - 1, 1);
          addNextToPrevious = strElem.ToString();
          parsedCsv.Add(addNextToPrevious);
          strElem = new StringBuilder();
          currState = 5;
          break;
        case 8:
          // Drop the closing quote, store the value and go to the start state
          strElem.Remove(strElem.Length - 1, 1);
          addNextToPrevious = strElem.ToString();
          parsedCsv.Add(addNextToPrevious);
          strElem = new StringBuilder();
          currState = 0;
          break;
      }
    }

    /// <summary>
    /// Wraps v into [lowerRange, upperRange) by adding or subtracting the span: in [0, 360), 370
    /// gives 10 and -30 gives 330. upperRange must exceed lowerRange, or the loops cannot end. The
    /// number of passes grows with the distance from the range.
    /// </summary>
    public static double Range(this double v, double lowerRange, double upperRange)
    {
      if ((v >= lowerRange) && (v < upperRange))
        return v;
      double DiffRange = upperRange - lowerRange;
      double ReturnValue = v;
      while (ReturnValue < lowerRange)
      {
        ReturnValue += DiffRange;
      }
      while (ReturnValue >= upperRange)
      {
        ReturnValue -= DiffRange;
      }
      return ReturnValue;
    }

    /// <summary>
    /// Same wrapping, but into (lowerRange, upperRange]: in (0, 360], 0 gives 360 and 360 stays.
    /// </summary>
    public static double RangeUp(this double v, double lowerRange, double upperRange)
    {
      if ((v > lowerRange) && (v <= upperRange))
        return v;
      double DiffRange = upperRange - lowerRange;
      double ReturnValue = v;
      while (ReturnValue <= lowerRange)
      {
        ReturnValue += DiffRange;
      }
      while (ReturnValue > upperRange)
      {
        ReturnValue -= DiffRange;
      }
      return ReturnValue;
    }

    /// <summary>
    /// Deep copy made by writing obj as XML and reading it back, so only what XmlSerializer writes
    /// survives. T needs a public parameterless constructor. [XmlIgnore] members such as
    /// Location.Reg and CalendarID come back unset, and Location coordinates pass through the
    /// four-decimal packed attributes.
    /// </summary>
    public static void CloneViaXML<T>(T obj, out T clon)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        XmlSerializer xmlser = new XmlSerializer(typeof(T));
        xmlser.Serialize(stream, obj);
        stream.Position = 0;
        clon = (T)xmlser.Deserialize(stream);
        stream.Close();
      }
    }

    /// <summary>
    /// Deep copy through BinaryFormatter; T and everything it references must be marked
    /// serializable, or Serialize throws.
    /// </summary>
    public static void CloneViaBinary<T>(T obj, out T clon)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Serialize(stream, obj);
        stream.Position = 0;
        clon = (T)formatter.Deserialize(stream);
      }
    }

    /// <summary>
    /// Swap the array cells by indicies.
    /// </summary>
    /// <typeparam name="T">Any type used by supplied array.</typeparam>
    /// <param name="inputArray">Array for swapping cells.</param>
    /// <param name="index1">The index of the first element ot the array.</param>
    /// <param name="index2">The index of the second element ot the array.</param>
    public static void SwapArrayElements<T>(this T[] inputArray, int index1, int index2)
    {
      T temp = inputArray[index1];
      inputArray[index1] = inputArray[index2];
      inputArray[index2] = temp;
    }

    /// <summary>
    /// Row and column counts are taken as upper bound plus one. A zero-based [2,3] array therefore
    /// gives two rows of three elements each, at the same indices.
    /// </summary>
    public static T[][] ToJaggedArray<T>(this T[,] twoDimensionalArray)
    {
      int rowsFirstIndex = twoDimensionalArray.GetLowerBound(0);
      int rowsLastIndex = twoDimensionalArray.GetUpperBound(0);
      int numberOfRows = rowsLastIndex + 1;

      int columnsFirstIndex = twoDimensionalArray.GetLowerBound(1);
      int columnsLastIndex = twoDimensionalArray.GetUpperBound(1);
      int numberOfColumns = columnsLastIndex + 1;

      T[][] jaggedArray = new T[numberOfRows][];

      for (int i = rowsFirstIndex; i <= rowsLastIndex; i++)
      {
        jaggedArray[i] = new T[numberOfColumns];

        for (int j = columnsFirstIndex; j <= columnsLastIndex; j++)
        {
          jaggedArray[i][j] = twoDimensionalArray[i, j];
        }
      }

      return jaggedArray;
    }

    /// <summary>
    /// A blank path means the executable's folder. If Directory.GetFiles throws, the list is left
    /// as it was; otherwise it is cleared and gets one NameFromPath entry per matching file.
    /// </summary>
    public static void UpdateFileList(IList<string> aList, string path, string mask, GetNameFunc NameFromPath, SearchOption so = SearchOption.TopDirectoryOnly)
    {
      if (path.Trim() == string.Empty)
      {
        path = Application.ExecutablePath;
        path = Path.GetDirectoryName(path);
      }

      var files = Directory.GetFiles(path, mask, so);
      aList.Clear();
      for (int i = 0; i < files.Length; i++)
      {
        string item = files[i];
        aList.Add(NameFromPath(item));
      }
    }


    /// <summary>
    /// Resizes an image to a hight- and width-max while keeping the aspect ratio.
    /// </summary>
    /// <param name="image">Image to be resized.</param>
    /// <param name="maxWidth">Maximum width the new image should have.</param>
    /// <param name="maxHeight">Maximum height the new image should have.</param>
    /// <param name="format">Format the resized image is encoded with.</param>
    /// <returns>Resized image.</returns>
    public static Image ConvertImage(this Image image, int maxWidth, int maxHeight, ImageFormat format)
    {
      int originalWidth = image.Width;
      int originalHeight = image.Height;

      // To preserve the aspect ratio
      float ratioX = (float)maxWidth / (float)originalWidth;
      float ratioY = (float)maxHeight / (float)originalHeight;
      float ratio = Math.Min(ratioX, ratioY);

      // New width and height based on aspect ratio
      int newWidth = (int)(originalWidth * ratio);
      int newHeight = (int)(originalHeight * ratio);

      // Convert other formats (including CMYK) to RGB.
      Bitmap newImage = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);

      // Draws the image in the specified size with quality mode set to HighQuality
      using (Graphics graphics = Graphics.FromImage(newImage))
      {
        graphics.CompositingQuality = CompositingQuality.HighQuality;
        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        graphics.SmoothingMode = SmoothingMode.HighQuality;
        graphics.DrawImage(image, 0, 0, newWidth, newHeight);
      }

      // Encode the bitmap in the requested format and load it back
      var memoryStream = new MemoryStream();
      newImage.Save(memoryStream, format);
      return Image.FromStream(memoryStream);
    }

    /// <summary>
    /// Defaults to JPEG encoding.
    /// </summary>
    public static Image ConvertImage(this Image image, int maxWidth, int maxHeight)
    {
      return ConvertImage(image, maxWidth, maxHeight, ImageFormat.Jpeg);
    }

    /// <summary>
    /// Resizes an image to a hight- and width-max while keeping the aspect ratio.
    /// </summary>
    /// <param name="image">Image to be resized.</param>
    /// <param name="maxWidth">Maximum width the new image should have.</param>
    /// <param name="maxHeight">Maximum height the new image should have.</param>
    /// <returns>Resized image.</returns>
    public static Bitmap ProportionalResize(this Bitmap image, int maxWidth, int maxHeight)
    {
      int originalWidth = image.Width;
      int originalHeight = image.Height;

      // To preserve the aspect ratio
      float ratioX = (float)maxWidth / (float)originalWidth;
      float ratioY = (float)maxHeight / (float)originalHeight;
      float ratio = Math.Min(ratioX, ratioY);

      // New width and height based on aspect ratio
      int newWidth = (int)(originalWidth * ratio);
      int newHeight = (int)(originalHeight * ratio);

      // Same ratio as ConvertImage, but the scaling is done by the Bitmap constructor, with no
      // re-encoding.
      return new Bitmap(image, newWidth, newHeight);
    }

    /// <summary>
    /// Finds last unique name of the object in list
    /// </summary>
    /// <param name="prefix">Prefix of name</param>
    /// <param name="existingNames">List that contains names of used objects</param>
    /// <returns>Return unique name of object</returns>
    public static string GenerateNewName(string prefix, IList<string> existingNames)
    {
      // Tries prefix, then prefix1, prefix2 and so on until a name is absent. With Chart and
      // Chart1 taken the result is Chart2; with only Chart1 taken it is Chart itself. Matching
      // uses IndexOf, so it follows the list's own equality.
      int i = 0, index;
      string NewName = prefix;
      while (true)
      {
        index = existingNames.IndexOf(NewName);
        if (index < 0)
          break;
        NewName = string.Format("{0}{1}", prefix, ++i);
      }
      return NewName;
    }

    /// <summary>
      /// True if a instance of the specified formtype is running on this app.
      /// </summary>
      public static bool IsFormOpen(Type formType)
      {
      // Only short type names are compared. A form of another class with the same name in a
      // different namespace also counts, and a subclass of formType does not.
      foreach (Form frm in Application.OpenForms)
        if (frm.GetType().Name == formType.Name)
          return true;
      return false;
      }

    /// <summary>
    /// Get reference to opened form of given type.
    /// </summary>
    public static Form GetOpen(Type formType)
    {
      foreach (Form frm in Application.OpenForms)
        if (frm.GetType().Name == formType.Name)
          return frm;
      return null;
    }

      /// <summary>
      /// Checks whether a setting with the given name exists
      /// </summary>
      public static bool SettingExist(string settingName)
      {
      return Garvevia.Properties.Settings.Default.Properties.Cast<SettingsProperty>().Any(prop => prop.Name == settingName);
      }

    /// <summary>
    /// Settings are keyed by form name, so every form with the same Name shares one stored
    /// placement.
    /// </summary>
    internal static FormSettings GetFormSettings(this Form form)
    {
      FormSettings setting = new FormSettings();
      setting.SettingsKey = form.Name;
      setting.Upgrade();
      return setting;
    }

    internal static void SaveFormSettings(this Form form)
    {
      FormSettings setting = new FormSettings { SettingsKey = form.Name };
      setting.Location = form.Location;
      // For a maximized or minimized form, the normal-state size from RestoreBounds is stored, so
      // it reopens at that size.
      setting.Size = form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size;
      setting.TopMost = form.TopMost;
      // Only FrmTableBase forms have this option; other forms store false.
      setting.HideTimeOffset = ((form as FrmTableBase)?.HideTimeOffset ?? false);
      setting.Save();
    }

    internal static bool RestoreFormSettings(this Form form, bool restoreSize = true, bool restoreTopMost = true)
    {
      // Manual start position is needed, or the form ignores the Location assigned below.
      form.StartPosition = FormStartPosition.Manual;
      FormSettings setting = GetFormSettings(form);

      // Point.Empty marks a location that was never saved; in that case the method returns false
      // even after AdjustLocation places the form.
      bool isDefaultLocation = setting.Location == Point.Empty;
      form.Location = setting.Location;

      if (restoreSize)
      {
        Size s = setting.Size;
        // A stored size of zero in either dimension is skipped, so the form keeps its current
        // size.
        if ((s.Height > 0) && (s.Width > 0))
          form.Size = setting.Size;
      }

      if (restoreTopMost)
      {
        form.TopMost = setting.TopMost;
      }

      if (form is FrmTableBase)
      {
        if (setting.HideTimeOffset.HasValue)
        {
          (form as FrmTableBase).HideTimeOffset = setting.HideTimeOffset.Value;
        }
      }

      // Centers the form when the restored location is (0, 0) or lies off the working area of its
      // screen.
      AdjustLocation(form);

      return !isDefaultLocation;
    }

    /// <summary>
    /// Расположить форму на текущем экране
    /// </summary>
    public static void ToScreenCenter(this Form form, bool horizontal = true, bool vertical = true)
    {
      // Left becomes half the spare width of the working area: a width of 1920 with an 800-wide
      // form gives 560. Top is worked out the same way from the heights.
      if (horizontal)
      {
        form.Left = (Screen.FromControl(form).WorkingArea.Width - form.Width) / 2;
      }

      if (vertical)
      {
        form.Top = (Screen.FromControl(form).WorkingArea.Height - form.Height) / 2;
      }
    }

    public static bool AdjustLocation(Form form, FormStartPosition defaultPosition = FormStartPosition.CenterScreen)
    {
      // The location counts as met only when it is not (0, 0) and its top-left corner lies in the
      // working area of the form's screen. Returns true when the position had to be changed.
      bool locationMet = (form.Location != Point.Empty) && Screen.FromControl(form).WorkingArea.Contains(form.Location);
      if (!locationMet)
      {
        if (defaultPosition == FormStartPosition.CenterScreen)
          form.ToScreenCenter();
        else
          form.StartPosition = defaultPosition;
      }
      return !locationMet;
    }

    public static double Frac(double value)
    {
      // Keeps the sign: -2.75 gives -0.75.
      return (value - Math.Truncate(value));
    }

    public static void ClearEventInvocations(this object obj,
                                                string eventName)
    {
      // Setting the found field to null drops its whole value at once; nothing happens when no
      // field is found.
      FieldInfo fi = GetEventField(obj.GetType(), eventName);
      if (fi == null)
        return;
      fi.SetValue(obj, null);
    }

    private static FieldInfo GetEventField(this Type type, string eventName)
    {
      // Searches the type and then each base type in turn. A field-like event has a non-public
      // delegate field with the event's name; failing that, a field named EVENT_ plus the
      // upper-cased event name is taken. The first match wins, and null is returned when none is
      // found.
      FieldInfo field = null;
      while (type != null)
      {
        /* Find events defined as field */
        field = type.GetField(eventName,
                           BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic);
        if (field != null && (field.FieldType == typeof(MulticastDelegate) || field.FieldType.IsSubclassOf(typeof(MulticastDelegate))))
          break;

        /* Find events defined as property { add; remove; } */
        field = type.GetField("EVENT_" + eventName.ToUpper(),
                           BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic);
        if (field != null)
          break;
        type = type.BaseType;
      }
      return field;
    }

		 #region mydouble   ============================================

    /// <summary>
    /// The invariant culture is tried first, so "1.5" reads as 1.5 everywhere. Only when that fails
    /// is the current culture tried, where "1,5" reads as 1.5 if comma is its decimal separator.
    /// Thousands separators and exponents are not allowed, so "1e3" gives defaultValue, and so does
    /// a null string.
    /// </summary>
    public static double ParseDoubleInvariant(this string str, 
                                              double defaultValue = 0.0)
    {
       const NumberStyles
         style = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint;

       double result;

       // В инвариантной культуре разделитель десятичной дроби - точка
       if (Double.TryParse(str,       
                           style,
                           CultureInfo.InvariantCulture,  
                           out result))
        return result;

       // В текущей культуре (русской) разделитель десятичной дроби - запятая
       if (Double.TryParse(str,    
                           style,                            
                           CultureInfo.CurrentCulture,       
                           out result))
         return result;

       return defaultValue;
    }

    public static double ParseDoubleField(object field)
    {
      // field must be a string or null; null gives 0.0, and any other type makes the cast throw.
      return ParseDoubleInvariant((string)field);
    }

    #endregion

    /// <summary> 
    /// Looks for an equivalent localized file for the table in current UI culture 
    /// </summary> 
    public static string GetLocalizedTableName(String path, String name,
                                        String ext = ".csv", 
                                        LocaleKind preferredLocale = LocaleKind.UI)
    { 
      // Builds the order of kinds to try: preferredLocale first, then every value from
      // LocaleKind.Text down to 0 except preferredLocale. The first kind whose file exists wins.
      // Kind 0 is returned even if its file is missing, so reaching it ends the search, and when
      // preferredLocale is 0 no other kind is tried.
      string makeName = string.Empty;

      // 1. Сначала проверяем файлы с той же культурой, в которой уже запущена программа.
      // 2. Если не нашли - перебираем остальные варианты.
      List<LocaleKind> kinds = new List<LocaleKind>() { preferredLocale }; LocaleKind k;
      for (k = LocaleKind.Text; (k >= 0); k--)
        if (k != preferredLocale)
          kinds.Add(k);

       foreach(var kind in kinds)
       {
        makeName = Path.Combine(path, Str.GetLocalizedFileName(name, ext, kind));
        if (File.Exists(makeName) || (kind == 0))
          return makeName;
       }
       return makeName; 
    }

    static void UpdateFile(FileInfo file, string newName,
                           bool updateOnly = false)
    { 
      // An existing target is overwritten only when the source was written later; a missing target
      // is created unless updateOnly is set.
      if (File.Exists(newName))
      {
        if (file.LastWriteTimeUtc > File.GetLastWriteTimeUtc(newName))
          file.CopyTo(newName, true);
      }
      else if (!updateOnly)
        file.CopyTo(newName, false);
    } 

    public static void DirectoryCopy(string sourceDirName, string destDirName,
                                     bool  copySubDirs = false,
                                     bool  filesUpdateOnly = false)
    {
      // The destination is created even when the source folder is absent, in which case nothing is
      // copied.
      if (!Directory.Exists(destDirName)) 
        Directory.CreateDirectory(destDirName);
      var dir = new DirectoryInfo(sourceDirName);
      if (!dir.Exists)
        return;

      DirectoryInfo[] subdirs = dir.GetDirectories();
      FileInfo[] files = dir.GetFiles(); FileInfo file; string newName;
      for (int i = 0; i < files.Length; i++)
        {
          file = files[i];
          newName = Path.Combine(destDirName, file.Name);
          // Files are copied first. Subfolders are walked only when copySubDirs is set, and always
          // with filesUpdateOnly false, so they receive new files as well.
          UpdateFile(file, newName, filesUpdateOnly);
        }

      if (copySubDirs)
      {
        DirectoryInfo subdir; string tempPath;
        for (int i = 0; i < subdirs.Length; i++)
        {
          subdir = subdirs[i];
          tempPath = Path.Combine(destDirName, subdir.Name);
          DirectoryCopy(subdir.FullName, tempPath, copySubDirs, false);
        }
      }
    }

    private static void CheckAndCopyFolder(string folderName, bool update = false, 
                                            bool noNewFiles = false)
    {
	    // Both paths name the same subfolder, one under the user folder and one beside the
	    // executable.
	    string userFolder = GetUserFolder(folderName);
	    string appFolder = GetUserFolder(folderName, true);
      bool targetFolderNotExist;
      // Copies when the user folder is missing or update is set. noNewFiles only applies to a
      // folder that already existed: a new folder gets every file, while an existing one only has
      // its older files refreshed. Subfolders are not copied.
      if ((targetFolderNotExist = !Directory.Exists(userFolder)) || update)
        Misc.DirectoryCopy(appFolder, userFolder, false, noNewFiles && !targetFolderNotExist);
    }

    public static void CheckAndCopyFiles(string folderName, string fileMask, bool force = false)
    {
	    string userFolder = GetUserFolder(folderName);
	    string appFolder = GetUserFolder(folderName, true);
	    var dir = new DirectoryInfo(appFolder);
	    string newName;
	    var files = dir.GetFiles(fileMask);

	    for (int i = 0; i < files.Length; i++)
	    {
        FileInfo file = files[i];
        newName = Path.Combine(userFolder, file.Name);
        // Existing files are kept unless force is set, which overwrites them. An empty folderName
        // means the top of both folders.
        if (!File.Exists(newName) || force)
          file.CopyTo(newName, force);
	    }
    }

    //----------------------------------------------------------------------------                                   
    public static string GetUserFolder(bool useAppFolder)
    {
      // true gives the executable's folder; false gives the ApplicationFolder setting under the
      // user's documents folder.
      if (useAppFolder) 
        return Path.GetDirectoryName(Application.ExecutablePath);
      return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), 
                          Garvevia.Properties.Settings.Default.ApplicationFolder);
    }

    //----------------------------------------------------------------------------                                   
    public static string GetUserFolder()
    {
      // The UseAppFolder setting picks between the two locations.
      return GetUserFolder(Garvevia.Properties.Settings.Default.UseAppFolder);
    }

    //----------------------------------------------------------------------------                                   
    public static string GetUserFolder(string subfolder)
    {
      string userFolder = GetUserFolder();
      return Path.Combine(userFolder, subfolder);
    }

    //----------------------------------------------------------------------------                                   
    public static string GetUserFolder(string subfolder, bool useAppFolder)
    {
      string userFolder = GetUserFolder(useAppFolder);
      return Path.Combine(userFolder, subfolder);
    }

    //----------------------------------------------------------------------------                                                                                                     
    public static void CheckSetup()
    {
      // A local trace source named Misc, separate from the class's shared one.
      TraceSource trace = new TraceSource("Misc");

       // With the user folder beside the exe there is nothing to copy.
       if (!Garvevia.Properties.Settings.Default.UseAppFolder)
       {
         string appPath = GetUserFolder();
         trace.TraceEvent(TraceEventType.Verbose, 0, "User folder: " + appPath);
         if (!Directory.Exists(appPath))
           Directory.CreateDirectory(appPath);

         trace.TraceEvent(TraceEventType.Verbose, 0, "Checking: " + Garvevia.Properties.Settings.Default.SAFolder);
         // Each data folder is copied from beside the executable only if the user folder lacks it.
         CheckAndCopyFolder(Garvevia.Properties.Settings.Default.SAFolder);
         trace.TraceEvent(TraceEventType.Verbose, 0, "Checking: " + Garvevia.Properties.Settings.Default.AspectarTemplateFolder);
         CheckAndCopyFolder(Garvevia.Properties.Settings.Default.AspectarTemplateFolder);
         trace.TraceEvent(TraceEventType.Verbose, 0, "Checking: " + Garvevia.Properties.Settings.Default.RulersFolder);
         CheckAndCopyFolder(Garvevia.Properties.Settings.Default.RulersFolder);
         trace.TraceEvent(TraceEventType.Verbose, 0, "Checking: " + Garvevia.Properties.Settings.Default.ObjSetFolder);
         CheckAndCopyFolder(Garvevia.Properties.Settings.Default.ObjSetFolder);
         trace.TraceEvent(TraceEventType.Verbose, 0, "Checking: " + Garvevia.Properties.Settings.Default.RatingFolder);
         CheckAndCopyFolder(Garvevia.Properties.Settings.Default.RatingFolder);
         trace.TraceEvent(TraceEventType.Verbose, 0, "Checking: " + Garvevia.Properties.Settings.Default.LotsFolder);
         CheckAndCopyFolder(Garvevia.Properties.Settings.Default.LotsFolder);

         trace.TraceEvent(TraceEventType.Verbose, 0, "Checking *.wcs");
         // Loose files with these extensions at the top of the program folder are copied when
         // missing; existing user copies are kept.
         CheckAndCopyFiles("", "*.wcs");
         trace.TraceEvent(TraceEventType.Verbose, 0, "Checking *.cfg");
         CheckAndCopyFiles("", "*.cfg");
         trace.TraceEvent(TraceEventType.Verbose, 0, "Checking *.ast");
         CheckAndCopyFiles("", "*.ast");

         trace.TraceEvent(TraceEventType.Verbose, 0, "Checking: " + Garvevia.Properties.Settings.Default.ChartsDatabaseFolder);
         // The charts database is rechecked on every run. When new it is copied in full; otherwise
         // only files older than the program's copies are refreshed, and none are added.
         CheckAndCopyFolder(Garvevia.Properties.Settings.Default.ChartsDatabaseFolder, true, true);
       }

      // A default config left in the user folder is moved to the temporary config name and made
      // the active config. Copy comes before delete, so if the copy fails the template stays,
      // cfgName is unchanged and the error is shown.
      string tpl = GetUserFolder(Garvevia.Properties.Settings.Default.DefaultConfigName);
      if (File.Exists(tpl))
      {
        string tmpName = GetUserFolder(Garvevia.Properties.Settings.Default.TemporaryConfigName);
        try
        {
          File.Copy(tpl, tmpName, true);
          File.Delete(tpl);
          Garvevia.Properties.Settings.Default.cfgName = Garvevia.Properties.Settings.Default.TemporaryConfigName;
        }
        catch (Exception ex)
        {
          Misc.ErrorMessage(ex.Message);
        }
      }

        // Cleared whether or not the user folder was set up; the setting is not saved here.
        Garvevia.Properties.Settings.Default.FirstRun = false;
    }


    public static void Common_BeginPrint(object sender, PrintEventArgs e)
    {
      // Records preview or print so that page handlers can pass the right flag to
      // GetRealMarginBounds.
      CurrentPrintAction = e.PrintAction;
    }

    public static Rectangle GetRealMarginBounds(PrintPageEventArgs e, bool preview)
    {
      // When printing, the page graphics start at the printer's hard margin, so the margin bounds
      // are shifted back by it. The shift is capped by the margin itself, so the rectangle never
      // moves past the page edge: a left margin of 100 with a hard margin of 25 gives 75. In
      // preview the graphics start at the page corner, so no shift is applied.
      float xOffset, yOffset;

      if (preview)
      {
        xOffset = 0;
        yOffset = 0;
      }
      else
      {
        xOffset = Math.Min(e.PageSettings.HardMarginX, e.MarginBounds.Left);
        yOffset = Math.Min(e.PageSettings.HardMarginY, e.MarginBounds.Top);
      }
      Rectangle result = e.MarginBounds;
      result.Offset((int)-xOffset, (int)-yOffset);
      return result;
    }

      /// <summary>
      /// Saves the topmost state of the opened forms and turns it off
      /// </summary>
      public static void SaveTopMostState()
      {
      // A new table is made on each call, so a second call without a restore in between replaces
      // the saved states. Its keys are held weakly, so forms closed in the meantime are not kept
      // alive.
      cwt = new System.Runtime.CompilerServices.ConditionalWeakTable<Form, FormData>();
      foreach (Form frm in Application.OpenForms)
        {
          cwt.Add(frm, new FormData { TopMost = frm.TopMost });
          // Turned off so that a dialog shown next is not covered by topmost forms.
          frm.TopMost = false;
      }
      }

      /// <summary>
      /// Restores the topmost state for opened forms
      /// </summary>
      public static void RestoreTopMostState()
      {
          // Does nothing unless SaveTopMostState has run since the last restore.
          if (cwt == null)
              return;
      // Forms opened after the save are not in the table and keep their current state.
      foreach (Form frm in Application.OpenForms)
        {
          FormData fd;
          if (cwt.TryGetValue(frm, out fd))
            frm.TopMost = fd.TopMost;
      }
       // Dropping the table makes a repeated restore do nothing.
       cwt = null;
      }

    /// <summary>
    /// Boxes the flag, because ConditionalWeakTable values must be reference types.
    /// </summary>
    private class FormData
    {
        public bool TopMost;
    }

      /// <summary>
      /// Container associated to the opened forms to hold the previous value of topmost state
      /// </summary>
      private static System.Runtime.CompilerServices.ConditionalWeakTable<Form, FormData> cwt;

    public static void StartPrintPreview(PrintDocument doc)
    {
      using (CoolPrintPreview.CoolPrintPreviewDialog ppd = new CoolPrintPreview.CoolPrintPreviewDialog())
      {
        ppd.Document = doc;
        ppd.WindowState = FormWindowState.Maximized;
        ppd.GetPrintingDisabled = () => Config.CheckLite(Str.GetResourceString("Print"));
        // Topmost forms are lowered only while the preview dialog is open.
        SaveTopMostState();
        ppd.ShowDialog();
        RestoreTopMostState();
      }
    }

    public static bool PageSetupDialog(System.Drawing.Printing.PageSettings ps)
    {
      var psd = new PageSetupDialog();
      // Margins are shown in metric units where the region is metric, instead of hundredths of an
      // inch.
      psd.EnableMetric = true;
      psd.PageSettings = ps;
      SaveTopMostState();
      // The dialog edits ps in place; the result tells whether the user confirmed.
      bool result = (psd.ShowDialog() == DialogResult.OK);
      RestoreTopMostState();
      return result;
    }

    public static T GetAssemblyAttribute<T>(this Assembly ass) where T : Attribute
    {
      // Returns null when the attribute is absent; SingleOrDefault throws if it is applied more
      // than once.
      object[] attributes = ass.GetCustomAttributes(typeof(T), false);
      if (attributes == null || attributes.Length == 0)
        return default(T);
      return attributes.OfType<T>().SingleOrDefault();
    }

    public static void AddHTMLtoDataObj(String html, DataObject dObj)
    {
      var utf8 = Encoding.UTF8;
      // Builds the Windows CF_HTML clipboard format: a text header of byte offsets followed by an
      // HTML page with fragment markers. The offsets count UTF-8 bytes, so non-ASCII text counts
      // for more than its character length.
      String clipboardHtml =  
          "Version:0.9\r\n" +
          "StartHTML:{0:000000}\r\n" +
          "EndHTML:{1:000000}\r\n" +
          "StartFragment:{2:000000}\r\n" +
          "EndFragment:{3:000000}\r\n";

      String htmlHead = 
          "<html>\r\n" + 
          "<head>\r\n" + 
          "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + utf8.WebName + "\">\r\n" + 
          "<title>HTML clipboard</title>\r\n" +
          "</head>\r\n" +
          "<body>\r\n" +
          "<!--StartFragment-->";

      String htmlTail = 
          "<!--EndFragment-->\r\n" +
          "</body>\r\n" +
          "</html>\r\n";
      
      // Every offset has a fixed six-digit field, so the header formatted with zeros is as long as
      // the final one and can be measured first. That gives 13 + 18 + 16 + 22 + 20 = 89 bytes,
      // which becomes StartHTML.
      String cfHtml = String.Format(clipboardHtml, 0, 0, 0, 0);

      int cfHeaderLength = utf8.GetByteCount(cfHtml);

      int cfHtmlHeadLength = utf8.GetByteCount(htmlHead);
      int cfHtmlLength = utf8.GetByteCount(html);
      int cfHtmlTailLength = utf8.GetByteCount(htmlTail);

      // EndHTML is the full length. StartFragment falls right after the StartFragment marker that
      // ends the head, and EndFragment is where the tail begins.
      String htmlCF = String.Format(clipboardHtml,
                                    cfHeaderLength,
                                    cfHeaderLength + cfHtmlHeadLength + cfHtmlLength + cfHtmlTailLength,
                                    cfHeaderLength + cfHtmlHeadLength,
                                    cfHeaderLength + cfHtmlHeadLength + cfHtmlLength) +
                      htmlHead + html + htmlTail;

      byte[] bytes = utf8.GetBytes(htmlCF);
      // The bytes are handed over as a stream under the HTML data format.
      dObj.SetData(DataFormats.Html, new MemoryStream(bytes));
    }
 

    public static void CopyHtmlToClipBoard(string html)
    {
      DataObject dataObj = new DataObject();
      AddHTMLtoDataObj(html, dataObj);
      // true keeps the data on the clipboard after the program exits.
      Clipboard.SetDataObject(dataObj, true);
    }

    public static string StripHTML(string source, bool keepFormatting = false)
    {
      // Any exception is shown in a message box, and the source is returned unchanged.
      try
      {
        string result;
        // With keepFormatting, only tags and entities are removed; whitespace and block tags are
        // left as they are.
        if (keepFormatting)
          result = source;
        else
        {
          // Remove the line breaks, tabs and repeated spaces of the HTML source
          result = source.Replace("\r", " ");
          result = result.Replace("\n", " ");
          result = result.Replace("\t", string.Empty);
          // Line breaks become spaces first, so the head, script and style patterns below can
          // match across the original lines.
          result = Regex.Replace(result, "( )+", " ");

          // Remove the header
          result = Regex.Replace(result, "<( )*head([^>])*>", "<head>", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "(<( )*(/)( )*head( )*>)", "</head>", RegexOptions.IgnoreCase);
          // Opening and closing head tags are normalized first so that one pattern can remove the
          // block. .* is greedy, so everything from the first head to the last closing head goes.
          result = Regex.Replace(result, "(<head>).*(</head>)", string.Empty, RegexOptions.IgnoreCase);

          // Remove the scripts
          result = Regex.Replace(result, "<( )*script([^>])*>", "<script>", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "(<( )*(/)( )*script( )*>)", "</script>", RegexOptions.IgnoreCase);
          // Scripts use a lazy match, so each script block is removed on its own and the text
          // between blocks stays.
          result = Regex.Replace(result, "(<script>).*?(</script>)", string.Empty, RegexOptions.IgnoreCase);

          // Remove the styles
          result = Regex.Replace(result, "<( )*style([^>])*>", "<style>", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "(<( )*(/)( )*style( )*>)", "</style>", RegexOptions.IgnoreCase);
          // The style match is greedy like the head one, covering the first style tag to the last
          // closing one.
          result = Regex.Replace(result, "(<style>).*(</style>)", string.Empty, RegexOptions.IgnoreCase);

          // Replace block tags with tabs and line breaks
          result = Regex.Replace(result, "<( )*td([^>])*>", "\t", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "<( )*br( )*(/)?( )*>", "\r", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "<( )*li( )*>", "\r", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "<( )*tr([^>])*>", "\r", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "<( )*div([^>])*>", "\r\r", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "<( )*p([^>])*>", "\r\r", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "<( )*table([^>])*>", "\r\r", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "(<( )*(/)( )*table( )*>)", "\r\r", RegexOptions.IgnoreCase);
          // This pattern catches any tag whose name starts with h, such as hr and html, not only
          // headings.
          result = Regex.Replace(result, "<( )*h([^>])*>", "\r\r", RegexOptions.IgnoreCase);
        }

        //Remove all remaining HTML tags
        result = Regex.Replace(result, "<[^>]*>", string.Empty, RegexOptions.IgnoreCase);

        //decode entities
        result = Regex.Replace(result, " ", " ", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&bull;", " * ", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&lsaquo;", "<", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&rsaquo;", ">", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&trade;", "(tm)", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&frasl;", "/", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&lt;", "<", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&gt;", ">", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&copy;", "(c)", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&reg;", "(r)", RegexOptions.IgnoreCase);
        try
        {
          // Only decimal references of up to four digits are converted, e.g. &#65; becomes A. If
          // conversion fails, the text is left as it was.
          result = Regex.Replace(result, "&#(\\d{1,4});", match => ((char)Convert.ToInt32(match.Groups[1].Value)).ToString());
        }
        catch
        { }
        // Any other entity of two to six characters is removed, e.g. &euro; and &#12345; are
        // dropped.
        result = Regex.Replace(result, @"&(.{2,6});", string.Empty, RegexOptions.IgnoreCase);

        if (!keepFormatting)
        {
          //get rid of tabs and extra line breaks
          result = result.Replace("\n", "\r");
          // Spaces between breaks or tabs and tabs between two breaks are removed before the runs
          // are shortened.
          result = Regex.Replace(result, "(\r)( )+(\r)", "\r\r", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "(\t)( )+(\t)", "\t\t", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "(\t)( )+(\r)", "\t\r", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "(\r)( )+(\t)", "\r\t", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "(\r)(\t)+(\r)", "\r\r", RegexOptions.IgnoreCase);
          result = Regex.Replace(result, "(\r)(\t)+", "\r\t", RegexOptions.IgnoreCase);

          string breaks = "\r\r\r";
          // Replace is repeated until no run of three is left: five breaks shrink to four, then
          // three, then two.
          while (result.Contains(breaks))
            result = result.Replace(breaks, "\r\r");

          string tabs = "\t\t\t\t\t";
          // Runs of five or more tabs are cut down to four in the same way.
          while (result.Contains(tabs))
            result = result.Replace(tabs, "\t\t\t\t");

          // Breaks stay as bare \r until here and only now become the platform newline.
          result = result.Replace("\r", Environment.NewLine);
        }

        return result;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return source;
      }
    }

    public static Encoding GetEncoding(string filename)
    {
      // Read the BOM
      var bom = new byte[4];
      // Reads up to four bytes; a shorter file leaves the rest zero. A missing file throws.
      using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
        file.Read(bom, 0, 4);

      // Analyze the BOM

      if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) 
        return Encoding.UTF7;
      if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) 
        return Encoding.UTF8;
      if (bom[0] == 0xff && bom[1] == 0xfe) 
        return Encoding.Unicode; //UTF-16LE
      if (bom[0] == 0xfe && bom[1] == 0xff) 
        return Encoding.BigEndianUnicode; //UTF-16BE
      if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) 
        return new UTF32Encoding(true, true);  //UTF-32BE

      // Without a recognized byte order mark, the system default code page is assumed.
      return Encoding.Default;
    }
    
    public static string GetFileIsoLanguage(string path)
    {
      // Reads a language tag placed as a second extension: table.ru.csv gives ru and table.csv
      // gives null. The tag is lower-cased and returned without its dot.
      var name = Path.GetFileNameWithoutExtension(path);
      var ext = Path.GetExtension(name);
      var locname = ext.ToLower();
      if (string.IsNullOrEmpty(locname))
        return null;
      return locname.Remove(0, 1);
    }

    /// <summary>
    /// Fit the form to the size of datagridview on it
    /// </summary>
    /// <param name="frm">Form</param>
    /// <param name="dgv">Datagridview</param>
    public static void ResizeToFitDgv(this Form frm, DataGridView dgv, int minWidth = 0)
    {
      // The room left is measured from the form's top-left corner to the right and bottom edges of
      // the working area.
      Rectangle screenSize = Screen.FromControl(frm).WorkingArea;
      screenSize.Width -= frm.Location.X;
      screenSize.Height -= frm.Location.Y;
      // Width is the form chrome plus the grid's preferred width, at least minWidth and at most
      // the room right of the form. A form of 600 with a grid of 500 preferring 900 gives 1000,
      // capped at 920 if only 920 pixels remain. Height has no minimum.
      // Mono's grid gives its present size as its preferred size; there the size of its columns and rows is taken.
      Size preferred = Type.GetType("Mono.Runtime") == null ? dgv.PreferredSize : new Size(
        dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width) + (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0) + 2,
        dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Sum(r => r.Height) + (dgv.ColumnHeadersVisible ? dgv.ColumnHeadersHeight : 0) + 2);
      frm.Width = Math.Min(Math.Max(frm.Width - dgv.Width + preferred.Width, minWidth), screenSize.Width);
      frm.Height = Math.Min(frm.Height - dgv.Height + preferred.Height, screenSize.Height);
    }

    public static void ErrorMessage(string text, string caption = null)
    {
      // Errors are traced at Warning level and warnings at Information level; both dialogs use the
      // product name when no caption is given.
      trace.TraceEvent(TraceEventType.Warning, 0, text);
      MessageBox.Show(text, caption ?? Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public static void WarningMessage(string text, string caption = null)
    {
      trace.TraceEvent(TraceEventType.Information, 0, text);
      MessageBox.Show(text, caption ?? Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static void ExceptionMessage(Exception e)
    {
      TraceException(e);
      // Abort in the standard exception dialog exits the application; any other choice returns to
      // the caller.
      ThreadExceptionDialog ted = new ThreadExceptionDialog(e);
      ted.Text = Application.ProductName;
      if (ted.ShowDialog() == DialogResult.Abort)
        Application.Exit();
    }

    public static void TraceException(Exception e)
    {
      trace.TraceEvent(TraceEventType.Error, 0, e.Message);
    }

    public static void BackupFile(string fileName)
    {
      // Keeps one backup per file and overwrites the previous one: data.xml is copied to
      // data.xml.bak.
      if (File.Exists(fileName))
        File.Copy(fileName, fileName + ".bak", true);
    }
    /// <summary>
    /// Расчитывает необходимость скроллбаров. Из-за неактуального шрифта выключает скроллбары при подгрузке списка.
    /// </summary>
    public static void ScrollBarsShowHide(TextBox tb)
    {
        // Measures the text wrapped to the box width; a vertical bar appears only when the text is
        // taller than the box. If setting the bar throws, the bars are turned off.
        Size s = TextRenderer.MeasureText(tb.Text, tb.Font, new Size(tb.Width, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);

      try
        {
            tb.ScrollBars = s.Height > tb.Height ? ScrollBars.Vertical : ScrollBars.None;
        }
        catch
        { 
            tb.ScrollBars = ScrollBars.None;
        }
    }

    public static void MakeDoubleBuffered(this Control control, bool setting)
    {
      // DoubleBuffered is protected on Control, so it is set through reflection.
      PropertyInfo doubleBufferPropertyInfo = control.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
      doubleBufferPropertyInfo.SetValue(control, setting, null);
    }

    public static void LaunchWeblink(string url)
    {
       // On .NET Framework, Process.Start with a URL opens it with the shell's default handler.
       Process.Start(url);
    }

    public static object GetFormResource(Type type, string name)
    {
      // Looks up resources named after the type's full name; the result is null when the name is
      // missing.
      ResourceManager rm = new ResourceManager(type);
      return rm.GetObject(name);
    }

    public static void AddContextMenu(this RichTextBox rtb)
    {
      // The menu is added only when the box has none, so a menu set elsewhere is kept and repeated
      // calls add nothing.
      if (rtb.ContextMenuStrip == null)
      {
        var cms = new ContextMenuStrip();

        var tsmiUndo = new ToolStripMenuItem(Str.GetResourceString("Undo")) { Name = "tsmiUndo" };
        tsmiUndo.ShortcutKeys = Keys.Z | Keys.Control;
        tsmiUndo.Click += (sender, e) => rtb.Undo();
        cms.Items.Add(tsmiUndo);

        cms.Items.Add(new ToolStripSeparator() { Name = "sepUndo" });

        var tsmiCut = new ToolStripMenuItem(Str.GetResourceString("Cut")) { Name = "tsmiCut" }; 
        tsmiCut.ShortcutKeys = Keys.X | Keys.Control;
        tsmiCut.Click += (sender, e) => rtb.Cut();
        cms.Items.Add(tsmiCut);

        var tsmiCopy = new ToolStripMenuItem(Str.GetResourceString("Copy")) { Name = "tsmiCopy" };
        tsmiCopy.ShortcutKeys = Keys.C | Keys.Control;
        tsmiCopy.Click += (sender, e) => rtb.Copy();
        cms.Items.Add(tsmiCopy);

        var tsmiPaste = new ToolStripMenuItem(Str.GetResourceString("Paste")) { Name = "tsmiPaste" };
        tsmiPaste.ShortcutKeys = Keys.V | Keys.Control;
        // Paste is limited to plain text.
        tsmiPaste.Click += (sender, e) => rtb.Paste(DataFormats.GetFormat(DataFormats.Text));
        cms.Items.Add(tsmiPaste);

        var tsmiDelete = new ToolStripMenuItem(Str.GetResourceString("Delete")) { Name = "tsmiDelete" };
        tsmiDelete.ShortcutKeys = Keys.Delete;
        tsmiDelete.Click += (sender, e) => rtb.SelectedText = "";
        cms.Items.Add(tsmiDelete);

        cms.Items.Add(new ToolStripSeparator() { Name = "sepSelectAll" });

        var tsmiSelectAll = new ToolStripMenuItem(Str.GetResourceString("Select All")) { Name = "tsmiSelectAll" };
        tsmiSelectAll.ShortcutKeys = Keys.A | Keys.Control;
        tsmiSelectAll.Click += (sender, e) => { rtb.SelectAll(); rtb.Invalidate(); };
        cms.Items.Add(tsmiSelectAll);

        // Enabled states are worked out each time the menu opens, from the current selection, the
        // clipboard and the read-only state.
        cms.Opening += (sender, e) =>
        {
          cms.Items["tsmiCut"].Enabled = !rtb.ReadOnly && rtb.SelectedText.Length > 0;
          cms.Items["tsmiCopy"].Enabled = rtb.SelectedText.Length > 0;
          cms.Items["tsmiPaste"].Enabled = !rtb.ReadOnly && Clipboard.ContainsText() && rtb.CanPaste(DataFormats.GetFormat(DataFormats.Text));
          cms.Items["tsmiDelete"].Enabled = !rtb.ReadOnly && rtb.SelectedText.Length > 0;
          cms.Items["tsmiUndo"].Enabled = !rtb.ReadOnly && rtb.CanUndo;

          // A read-only box also hides the editing items.
          if (rtb.ReadOnly)
          {
            cms.Items["tsmiCut"].Visible = cms.Items["tsmiDelete"].Visible = false;
            cms.Items["tsmiPaste"].Visible = cms.Items["sepUndo"].Visible = cms.Items["tsmiUndo"].Visible = false;
          }
        };
        rtb.ContextMenuStrip = cms;
      }
    }

    public static DateTime RoundToNearestMin(this DateTime dt)
    {
      // Rounds to the nearest minute, with exactly 30 seconds rounding down: 10:15:31 gives 10:16
      // and 10:15:30 gives 10:15. The Kind is kept.
      TimeSpan d = TimeSpan.FromMinutes(1);
      var delta = dt.Ticks % d.Ticks;
      long roundTicks = delta > d.Ticks / 2 ? d.Ticks : 0;
      return new DateTime(dt.Ticks + roundTicks - delta, dt.Kind);
    }

    public static TimeSpan RoundToNearestMin(this TimeSpan ts)
    {
      TimeSpan d = TimeSpan.FromMinutes(1);
      // Works on the magnitude and puts the sign back, so negative spans round the same way:
      // -0:00:45 gives -0:01:00 and -0:00:20 gives zero.
      var delta = Math.Abs(ts.Ticks) % d.Ticks;
      long roundTicks = delta > d.Ticks / 2 ? d.Ticks : 0;
      return new TimeSpan( ts.Ticks >= 0 ? ts.Ticks + roundTicks - delta : ts.Ticks - roundTicks + delta);
    }


    public static int BinarySearch<TItem, TSearch>(this IList<TItem> list, TSearch value, 
                                                   Func<TSearch, TItem, int> comparer)
    {
      if(list == null)
        throw new ArgumentNullException("list");
      if(comparer == null)
        throw new ArgumentNullException("comparer");

      // list must be sorted in the order the comparer defines, and the comparer gets the searched
      // value first. Returns the index of a match (any one of several equal items) or the bitwise
      // complement of the insertion point. Searching 25 in [10, 20, 30] ends with lower at 2 and
      // returns ~2, which is -3.
      int lower = 0;
      int upper = list.Count - 1;

      while(lower <= upper)
      {
        // Written this way so that lower + upper is never computed and cannot overflow.
        int middle = lower + (upper - lower) / 2;
        int comparisonResult = comparer(value, list[middle]);
        if(comparisonResult < 0)
          upper = middle - 1;
        else if(comparisonResult > 0)
          lower = middle + 1;
        else
          return middle;
      }

      return ~lower;
    }

    public static int BinarySearch<TItem>(this IList<TItem> list,
                                          TItem             value)
    {
        // Uses the default ordering of TItem.
        return list.BinarySearch<TItem>(value,
                                        Comparer<TItem>.Default);
    }

    public static int BinarySearch<TItem>(this IList<TItem> list,
                                          TItem             value,
                                          IComparer<TItem>  comparer)
    {
        return list.BinarySearch(value,
                                 comparer.Compare);
    }
    
    public static bool WouldBeVisible(Control ctl)
    {
        // Calls the control's non-public GetState method with 2 through reflection; if there is no
        // such method, the Visible property is returned.
        MethodInfo mi = ctl.GetType().GetMethod("GetState", BindingFlags.NonPublic | BindingFlags.Instance);
        if (mi == null)
            return ctl.Visible;
        else
            return (bool)mi.Invoke(ctl, new object[]{2});
    }

    public static double Sqr(double value)
    {
      return value * value;
    }

    // отключает перерисовку экрана до того момента, пока она не будет разрешена
    // использовать EndControlUpdate
    public static void BeginControlUpdate(Control control)
    {
      // WM_SETREDRAW with wParam 0 stops the control from redrawing and is passed straight to the
      // default window procedure. It must be followed by EndControlUpdate, or the control is not
      // repainted.
      Message msgSuspendUpdate = System.Windows.Forms.Message.Create(control.Handle, WM_SETREDRAW, System.IntPtr.Zero, System.IntPtr.Zero);
      NativeWindow window = NativeWindow.FromHandle(control.Handle);
      window.DefWndProc(ref msgSuspendUpdate);
    }

    private const int WM_SETREDRAW = 11;

    // включает перерисовку экрана, после того, как разрешена перерисовка
    // использовать после BeginControlUpdate. 
    public static void EndControlUpdate(Control control)
    {
      Message msgResumeUpdate;
      System.IntPtr wparam = new System.IntPtr(1);
      // wParam 1 turns redrawing back on; the invalidate and refresh then paint the changes made
      // while it was off.
      msgResumeUpdate = Message.Create(control.Handle, WM_SETREDRAW, wparam, System.IntPtr.Zero);
      NativeWindow window = NativeWindow.FromHandle(control.Handle);
      window.DefWndProc(ref msgResumeUpdate);
      control.Invalidate();
      control.Refresh();
    }

    /// <summary>
    /// Called with a zero-sized buffer, it returns the number of layouts, which is used to size the
    /// array.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern uint GetKeyboardLayoutList(int nBuff, [Out] IntPtr[] lpList);

    public static double ToOADateExt(this DateTime dt)
    {
      // Dates that ToOADate cannot convert give 0 instead of an exception.
      try
      {
        return dt.ToOADate();
      }
      catch
      {
        return 0;
      }
    }
    /// <summary>
    /// Приводит расширенный идентификатор языка и топонима к краткому формату
    /// </summary>
    /// <param name="cui">Культура</param>

    ///  Помимо системного языка программы можно менять язык и страну топонима.
    /// В результате CultureInfo строится примерно так
    ///    ru-RU
    /// при смене страны на Таиланд:
    ///    ru-TH
    /// при смене страны на Сингапур:
    ///    ru-SG
    /// при установке языка топонимов в английский:
    ///    en-RU

    public static string LanguageCode(this CultureInfo cui)
    {
      // Chinese keeps the full culture name, e.g. zh-Hans or zh-CN, so that the scripts stay
      // apart. Every other culture is reduced to its two-letter code, e.g. ru-RU to ru.
      if (cui.TwoLetterISOLanguageName == "zh")//т.е. китайский
        return cui.Name;
      else
        return cui.TwoLetterISOLanguageName;
    }

    // http://stackoverflow.com/questions/16090042/how-to-get-guid-of-wix-program-from-registry
    public static string GetGuidAttribute()
    {
      // The assembly must carry a GuidAttribute; without one the cast yields null and reading
      // Value throws. The value builds the installer's uninstall key in
      // GetUILanguageFromInnoSetup.
      var attr = Assembly.GetExecutingAssembly().GetCustomAttribute(typeof(GuidAttribute));
      return ((GuidAttribute)attr).Value;
    }

    // http://stackoverflow.com/questions/21228054/check-current-installed-language

    public static List<CultureInfo> GetAppUILanguages()
    {
      var list = new List<CultureInfo>();
      String myPath = Path.GetDirectoryName(Application.ExecutablePath);
      String[] pathes = Directory.GetDirectories(myPath);
      // Skips the executable folder and the separator, so App\ru yields the name ru.
      int prefLen = myPath.Length + 1;

      foreach (var item in pathes)
      {
        try
        {
          // Folder names that are not culture names throw and are skipped; cultures with LCID
          // 0x1000 are left out too.
          CultureInfo cui = CultureInfo.GetCultureInfo(item.Substring(prefLen));
          if (cui.LCID != 0x1000)
            list.Add(cui);
        }
        catch (Exception)
        { }
      }

      return list;
    }

    public static IEnumerable<CultureInfo> GetInstalledInputLanguages()
    {
      // The first call only counts the layouts. Because the method is an iterator, the whole body
      // runs when enumeration starts, not when the method is called.
      IntPtr[] ikl = new IntPtr[GetKeyboardLayoutList(0, null)];
      GetKeyboardLayoutList(ikl.Length, ikl);
      foreach (var item in ikl)
      {
        // The low 16 bits of a keyboard layout handle hold its language identifier.
        int lcid = (int)item;
        yield return (new CultureInfo(lcid & 0xffff));
      }
    }

    [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
    private static extern ushort GetUserDefaultUILanguage();

    public static CultureInfo GetSystemUICultureInfo()
    {
      /// Этот вызов определяет настройки глобальные и не изменяемые локально
      /// По своему смыслу то, что возвращает этот метод ближе к параметрам локализации Window-GUI
      // kernel32 is there on Windows only; elsewhere the culture the system was installed with,
      // or, where none is set (no LANG), the language of the program's own resources.
      if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        return CultureInfo.GetCultureInfo(GetUserDefaultUILanguage());
      return CultureInfo.InstalledUICulture.Name.Length > 0
        ? CultureInfo.InstalledUICulture : CultureInfo.GetCultureInfo(Config.NeutralResourceCultureName);
    }

    /// <summary>
    /// Gets the interface and text languages from the language chosen in the installer
    /// </summary>
    /// <param name="currentUISettings"></param>
    /// <param name="newUISettings"></param>
    /// <param name="newTxtSettings"></param>
    public static void GetUILanguageFromInnoSetup(string currentUISettings, out string newUISettings, out string newTxtSettings)
    {
      // Both outputs start as the passed value and change only when the installer recorded a
      // matching language. "system" is resolved to the system's two-letter code for the
      // comparisons only, so the outputs can remain "system".
      newUISettings = currentUISettings;
      newTxtSettings = currentUISettings;

      if (currentUISettings == "system")
        currentUISettings = CultureInfo.GetCultureInfo(Misc.GetSystemUICultureInfo().LanguageCode()).TwoLetterISOLanguageName;

      string szKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

      // Inno Setup keeps its uninstall entry under the application GUID in braces with the suffix
      // _is1; it is read here through the 32-bit registry view.
      string szSubKey = @"{" + Misc.GetGuidAttribute() + "}" + @"_is1";

      string szLanguage = "";      
      using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
      {
        using (RegistryKey key = hklm != null ? hklm.OpenSubKey(szKey) : null)
        {
          using (RegistryKey subKey = key != null ? key.OpenSubKey(szSubKey) : null)
          {
            // A missing key or value leaves szLanguage empty or null, and none of the cases below
            // match.
            if (subKey != null)
              szLanguage = (string)subKey.GetValue("Inno Setup: Language");
          }
        }
      }

      if (szLanguage == @"russian")
      {
        // Russian and Ukrainian are applied only when the current language differs; Chinese and
        // German are always applied.
        if (currentUISettings != "ru")
        {
          newUISettings = "ru";
          newTxtSettings = "ru";
        }
      }
      else if (szLanguage == @"ukrainian")
      {
        if (currentUISettings != "uk")
        {
          newUISettings = "uk";
          newTxtSettings = "uk";
        }
      }
      else if (szLanguage == @"chinesesimplified")
      {
        newUISettings = "zh-Hans";
        newTxtSettings = newUISettings;
      }
      else if (szLanguage == @"german")
      {
        newUISettings = "de";
        newTxtSettings = newUISettings;
      }
    }

    public static float Pnt2Px96 (this float size)
    {
      // Points to pixels at 96 DPI, a factor of 96/72 ≈ 1.333: 12 pt gives about 16 px.
      return size * 1.333f;
    }

  }
}
