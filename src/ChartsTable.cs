/*
 * Keeps a named list of ChartInfo rows that is saved to and loaded from a .ctb XML file in a
 * per-user charts folder, and offers a view of those rows that four text filters can narrow. Load
 * reads the file for a name, or returns a new empty table when the read fails. Save and Rename
 * write back through the serializer. The constructor subscribes to the list's ListChanged event so
 * that edits mark the table as changed. ChartsView is the row list itself until SetFilter,
 * CleanFilters or SetSortableView install a SortableBindingList. The static CopyToTable methods
 * copy grid rows into a table and save it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Misc = Garvevia.Misc;
using DataGridViewLib;
using Garvevia.Components.Misc;
using Garvevia.Properties;

namespace Garvevia
{
  /// <summary>
  /// Table of charts
  /// </summary>
  public class ChartsTable
  {
    #region Static methods
    /// <summary>
    /// Computed once, from the ChartsDatabaseFolder setting, when the class is first used; every
    /// path built here is rooted in it.
    /// </summary>
    public static string ChartsDatabasePath = Misc.GetUserFolder(
      Settings.Default.ChartsDatabaseFolder);

    public const string FILE_EXT = ".ctb";

    public static List<string> GetFileList()
    {
      var list = new List<string>();
      // NameFromPath is passed in as the mapping from each *.ctb file found directly in the folder
      // to a list entry.
      Misc.UpdateFileList(list, ChartsDatabasePath, "*.ctb", NameFromPath,
        SearchOption.TopDirectoryOnly);
      return list;
    }

    private static string NameFromPath(string path)
    {
      // For example, "...\Natal.ctb" becomes "Natal".
      return Path.GetFileNameWithoutExtension(path);
    }

    private static string PathFromName(string name)
    {
      // Inverse of NameFromPath. An empty name maps to Charts.ctb, so an unnamed table still has a
      // file; for example, "Natal" gives <folder>\Natal.ctb.
      return Path.Combine(ChartsDatabasePath,
        string.Format("{0}{1}", name == "" ? "Charts" : name, FILE_EXT));
    }
    #endregion

    ChartInfoList _chartList;

    [XmlIgnore]
    public bool HasChanges
    {
      get { return p_hasChanges; }
    }
    /// <summary>
    /// Set on any ListChanged of the subscribed list, and cleared by a successful save, by Load and
    /// by Delete.
    /// </summary>
    protected bool p_hasChanges;

    #region Serializable fields
    string _name = "";
    /// <summary>
    /// One slot per filter, indexes 0 to 3: name prefix, name substring, memo substring and exact
    /// Rodden rating. An empty slot is off, and FILTERS_COUNT matches the slot count.
    /// </summary>
    string[] filters = { "", "", "", "" };
    public const int FILTERS_COUNT = 4;
    #endregion

    /// <summary>
    /// Name of table
    /// </summary>
    [XmlIgnore]
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Create instance of track table and init filter view
    /// </summary>
    public ChartsTable()
    {
      _chartList = new ChartInfoList();
      ResetView();

      _chartList.ListChanged += HandleListChanged;
    }

    public ChartsTable(string name)
      : this()
    {
      _name = name;
    }

    /// <summary>
    /// Table rows
    /// </summary>
    public ChartInfoList ChartList
    {
      get { return _chartList; }
      set { _chartList = value; }
    }

    /// <summary>
    /// View - filtered table rows
    /// </summary>
    [XmlIgnore]
    public IList<ChartInfo> ChartsView
    {
      get { return _view; }
      set { _view = value; }
    }
    IList<ChartInfo> _view;

    /// <summary>
    /// Create link to all rows
    /// </summary>
    public void ResetView()
    {
      _view = _chartList;
    }

    /// <summary>
    /// Determines whether there is any filter
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool HasFilter
    {
      get
      {
        string[] fltrs = filters;
        bool result = false;

        for (int j = 0; j < fltrs.Length; j++)
        {
          if (!String.IsNullOrEmpty(fltrs[j]))
          {
            result = true;
            break;
          }
        }

        return result;
      }
    }

    /// <summary>
    /// Determines if filtered view is used
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool IsFiltered
    {
      // Tests only the view's type, so it is true after SetSortableView even when no filter is
      // set.
      get { return _view is SortableBindingList<ChartInfo>; }
    }

    #region Database files methods
    /// <summary>
    /// Save database to XML file
    /// </summary>
    private bool SaveToXML(string fileName)
    {
      bool rc = MySerializer<ChartsTable>.SaveToXml(this, fileName);
      // The change flag is cleared only when the serializer reports success, so a failed write
      // leaves the table marked as changed.
      if (rc)
        p_hasChanges = false;
      return rc;
    }

    /// <summary>
    /// Load database from XML file
    /// </summary>
    private static bool LoadFromXML(out ChartsTable db, string fileName)
    {
      return MySerializer<ChartsTable>.LoadFromXml(out db, fileName, true);
    }

    /// <summary>
    /// Load database from ctb file
    /// </summary>
    public static void Load(out ChartsTable db, string name)
    {
      // Name is XmlIgnore and is not read from the file, so the loaded object is given the
      // requested name, a cleared flag and the unfiltered view here.
      if (LoadFromXML(out db, PathFromName(name)))
      {
        db._name = name;
        db.p_hasChanges = false;
        db.ResetView();
      }
      else
      {
        // When the read fails, callers still get an object: an empty table under the requested
        // name, with nothing written until Save.
        db = new ChartsTable(name);
      }
    }

    /// <summary>
    /// Save database with given name
    /// </summary>
    public bool Save(string name)
    {
      // Saving under another name retargets the table, so later Save() calls write the new file;
      // the old file is left in place.
      if (_name != name)
        _name = name;
      return SaveToXML(PathFromName(name));
    }

    /// <summary>
    /// Save db to existing name
    /// </summary>
    public bool Save()
    {
      return Save(_name);
    }

    /// <summary>
    /// Handles changes ocured in the database
    /// </summary>
    void HandleListChanged(object sender, ListChangedEventArgs e)
    {
      // Any kind of list change, including a reset, counts as an edit.
      p_hasChanges = true;
    }

    /// <summary>
    /// Is database file exists
    /// </summary>
    public bool FileExists(string name)
    {
      return File.Exists(PathFromName(name));
    }

    public bool FileExists()
    {
      return FileExists(_name);
    }

    /// <summary>
    /// Rename current database
    /// </summary>
    public void Rename(string newName)
    {
      // An empty name is ignored rather than being mapped to Charts.ctb.
      if (newName == "")
        return;

      // Pending edits are written first, so the file moved below holds the current rows.
      if (p_hasChanges)
        Save();

      // Clears the target first, because File.Move fails when the destination already exists.
      if (FileExists(newName))
        File.Delete(PathFromName(newName));

      // With no file yet, or with an unnamed table, a fresh file is written. Otherwise the file is
      // moved: renaming "A" to "B" deletes any B.ctb and then moves A.ctb to B.ctb.
      if (!FileExists() || _name == "")
        Save(newName);
      else
        File.Move(PathFromName(_name), PathFromName(newName));
      _name = newName;
    }

    /// <summary>
    /// Delete current database without any notification
    /// </summary>
    public void Delete()
    {
      // Removes the file for the current name (Charts.ctb when unnamed); ChartList returns null
      // afterwards.
      string destinationPath = PathFromName(_name);
      File.Delete(destinationPath);
      _chartList = null;
      p_hasChanges = false;
    }
    #endregion

    #region Names conversion
    /// <summary>
    /// Convert old names to new
    /// </summary>
    protected static void ConvertNames(IList<ChartInfo> list)
    {
      // Maps old CalcMethod names to current ones using exact, case-sensitive keys; the last entry
      // maps a name to itself.
      Dictionary<string, string> names = new Dictionary<string, string>
      {
        { "Solar", "Solar Return" },
        { "Lunar", "Lunar Return" },
        { "Equatorial Solar", "Equatorial Solar Return" },
        { "Mercuriar", "Mercury Return" },
        { "Venusar", "Venus Return" },
        { "Marsar", "Mars Return" },
        { "Jupiteriar", "Jupiter Return" },
        { "Phase Lunar", "Phase Lunar Return" },
        { "Phase Lunar Progressions", "Phase Lunar Return Progressions" },
        { "Lunar Progressions", "Lunar Return Progressions" },
        { "Converse Phase Lunar Return", "Converse Phase Lunar Return" }
      };

      foreach (ChartInfo ci in list)
        if (ci.CalcMethod != null && names.Keys.Contains(ci.CalcMethod?.Name ?? ""))
          ci.CalcMethod.Name = names[ci.CalcMethod.Name];
    }
    #endregion

    #region Filtering
    /// <summary>
    /// Builds a new view of the rows that pass every non-empty slot, comparing in lower case. For
    /// example, filters {"jo","","","aa"} keep "John" rated "AA" but drop "Mary Jo", which fails
    /// the prefix test. With no filter set, the view falls back to the raw list.
    /// </summary>
    private void ApplyFilters()
    {
      if (HasFilter)
      {
        ChartsView = new SortableBindingList<ChartInfo>(
          ChartList.Where(ci =>
          {
            if (!String.IsNullOrEmpty(filters[0]) &&
              !ci.DisplayName.ToLower().StartsWith(filters[0].ToLower()))
              return false;
            if (!String.IsNullOrEmpty(filters[1]) &&
              !ci.DisplayName.ToLower().Contains(filters[1].ToLower()))
              return false;
            if (!String.IsNullOrEmpty(filters[2]) &&
              !ci.Memo.ToLower().Contains(filters[2].ToLower()))
              return false;
            if (String.IsNullOrEmpty(filters[3]))
              return true;
            return ci.RoddenRating.ToLower() == filters[3].ToLower();
          }
          ).ToList());
      }
      else
      {
        ResetView();
        return;
      }
    }

    /// <summary>
    /// Filter by strings
    /// </summary>
    public void SetFilter(string value, int index)
    {
      // The index must be 0 to 3, otherwise the array throws; the view is rebuilt on each call.
      filters[index] = value;
      ApplyFilters();
    }

    /// <summary>
    /// Remove all filters
    /// </summary>
    public void CleanFilters()
    {
      for (int j = 0; j < filters.Length; j++)
        filters[j] = "";
      // With every slot empty, ApplyFilters restores the raw list as the view.
      ApplyFilters();
    }

    /// <summary>
    /// Test filter having index - 0..FILTERS_COUNT
    /// </summary>
    public bool IsFilter(int index)
    {
      return !String.IsNullOrEmpty(filters[index]);
    }

    /// <summary>
    /// Get filter having given index - 0..FILTERS_COUNT
    /// </summary>
    public string GetFilter(int index)
    {
      return filters[index];
    }

    /// <summary>
    /// Set first filtered view
    /// </summary>
    public void SetSortableView()
    {
      // The first call wraps the whole list; once the view is already sortable, filtering is
      // re-run so the view reflects the current rows and filters.
      if (!IsFiltered)
        _view = new SortableBindingList<ChartInfo>(_chartList);
      else
        ApplyFilters();
    }
    #endregion

    #region Static methods for multiple charts table
    public static void CopyToTable(DataGridView dgv,
      ChartsTable table, bool move)
    {
      // An empty grid leaves the table untouched and triggers no save.
      if (dgv.RowCount <= 0)
      {
        return;
      }

      DgvProc.CopyToList(dgv, table.ChartList, move);
      // Writes to the file for the table's current name.
      table.Save();
    }

    public static void CopyToTable(DataGridView dgv,
      string tableName, bool move)
    {
      // Checked here as well, so an empty grid causes no load.
      if (dgv.RowCount > 0)
      {
        ChartsTable table;
        // Gets the named table, or a new empty one, before copying.
        Load(out table, tableName);
        CopyToTable(dgv, table, move);
      }
    }
    #endregion
  }
}
