using System;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using Garvevia.Components.Misc;

namespace Garvevia {
  /// <summary>
  /// Holds the open charts plus the indices of the charts shown in two slots. An index of -1 means
  /// the slot is empty.
  /// </summary>
  public class WorkingList : ChartsTable {
    [XmlAttribute("active")]
    public int[] active;

    bool DontBackup;

    public WorkingList() {
      active = new int[] { -1, -1 };
    }

    public void EnableChartListChanged(bool enable = true) {
      if (enable) {
        ChartList.ListChanged += ChartList_ListChanged;
      } else {
        ChartList.ListChanged -= ChartList_ListChanged;
      }
    }

    private void ChartList_ListChanged(object sender, ListChangedEventArgs e) {

      if (e.ListChangedType == ListChangedType.ItemAdded) {
        Invalidate();
      } else
      if (e.ListChangedType == ListChangedType.ItemDeleted) {
        Invalidate(true);
      } else
      if (e.ListChangedType == ListChangedType.Reset) {
        // On a reset, slot 0 points at the last chart. For an empty list this gives -1.
        active[0] = ChartList.Count - 1;
        if (!Desk.WorkListBound) {
          Desk.Invalidate(false, false, true);
        }
      } else
      if (ChartList.Count > 0 && active[0] != -1) {
        Invalidate();
      }
    }

    private void Invalidate(bool updateCurrent = false) {
      int i;
      if (updateCurrent) {
        for (i = 0; i < active.Length; i++) {
          // Slot i is re-synced from Desk.Charts[i]. IndexOf gives -1 once that chart has been
          // removed.
          ChartInfo ci = Desk.Charts[i];
          if (ci != null) active[i] = ChartList.IndexOf(ci);
        }
      }
      // This only pulls in indices past the end. With an empty list, Count - 1 makes the slot -1.
      for (int z = active.Length - 1; z >= 0; z--) {   // если выходит за рамки списка, то ставим последнюю карту
        if (active[z] >= 0 && active[z] >= ChartList.Count) active[z] = ChartList.Count - 1;
      }
      // неразрешенные для отображения карты заменяем первой разрешенной
      for (i = active.Length - 1; i >= 0; i--) {
        if (active[i] < 0 || ChartTypeGroup.IsAllowed(ChartList[active[i]].Type)) continue;
        ChartInfo ci1 = ChartList.FirstOrDefault((ci) => ChartTypeGroup.IsAllowed(ci.Type));
        if (ci1 != null) active[i] = ChartList.IndexOf(ci1); else active[i] = -1;
      }
      // проверяем на дубли и сбрасываем их
      for (int z = active.Length - 1; z > 0; z--) {
        if (active[z] == active[z - 1]) active[z] = -1;
      }
    }

    private bool SaveToXML(string fileName) {
      if (!DontBackup) {
        Misc.BackupFile(fileName);
      }
      return MySerializer<WorkingList>.SaveToXml(this, fileName);
    }

    // получаем список активных карт из XML файла
    // переплетен код по загрузке из бэкапа, если не получается грузануть оригинальный
    // файл
    private static void LoadFromXML(out WorkingList wl, string fileName) {
      Form frmIntro = null; // заставка, чтобы отображать ошибку

      wl = null;
      // On a first start there is no list yet: a fresh one is made below without asking.
      if (File.Exists(fileName))
      try {
        MySerializer<WorkingList>.LoadFromXml(out wl, fileName, false);
      } catch (Exception ex) {
        frmIntro = Misc.GetOpen(typeof(ui.FrmIntro));
        // попытка опередить ошибку из-за того, что главное окно еще не успело
        // стать видимым. Закрываем заставку, чтобы была видна ошибка
        if (frmIntro != null) frmIntro.Invoke((MethodInvoker)frmIntro.Hide);

        // если файл убит, пробуем загрузить бэкап
        try {
          string backupFileName = fileName + ".bak";
          if (File.Exists(backupFileName)) {
            if (MessageBox.Show(string.Format(Str.RES_fileLoadError, fileName) + Environment.NewLine
              + ex.Message + Environment.NewLine + Str.GetResourceString( "fileBackupRestoreConfirm", "Do you want to restore the file from a backup?"),
              Str.RES_dlgConfirm,
              MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
              fileName = backupFileName;
              MySerializer<WorkingList>.LoadFromXml(out wl, fileName, false);
              // The next save of this list skips the backup step.
              wl.DontBackup = true;
            } else {
              // Declining, or having no backup, falls through to the outer catch, which offers an
              // empty file instead.
              throw ex;
            }
          } else {
            throw ex;
          }
        } catch (Exception ex2) {
          wl = null;
          // Answering No ends the process here, so nothing after this runs.
          if (MessageBox.Show(string.Format(Str.RES_fileLoadError, fileName) + Environment.NewLine
            + ex2.Message + Environment.NewLine + Str.GetResourceString("fileCreateNewWcl", "Create a new empty file (all charts not saved in the database will be lost)?"),
            Str.RES_dlgConfirm,
            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
            System.Environment.Exit(0);
          }
        }

        // The splash is shown again whether or not recovery succeeded.
        if (frmIntro != null) frmIntro.Invoke((MethodInvoker)frmIntro.Show); // восстанавливаем заставку
      }
      if (wl == null) {
        wl = new WorkingList();
        // A fresh list starts with one live mundane chart shown in slot 0, and its first save
        // skips the backup step.
        wl.DontBackup = true;
        wl.ChartList.Add(new ChartInfo(ChartType.Horar) { Live = true });
        wl.active[0] = 0;
        wl.ChartList.EnableCheck = true;
      } else {
        // This clamps the stored slot indices against the charts actually loaded.
        wl.Invalidate();
      }
    }

    public bool Save() {
      // With no changes nothing is written, and this still reports success.
      if (HasChanges) {
        return SaveToXML(Misc.GetUserFolder(Properties.Settings.Default.SavedDeskFileName));
      }
      return true;
    }
    public static void Load(out WorkingList wl) {
      LoadFromXML(out wl, Misc.GetUserFolder(Properties.Settings.Default.SavedDeskFileName));
    }

    public void NotifyActiveChanged() {
      // Slot changes do not go through ChartList events, so they must be flagged here to be saved.
      p_hasChanges = true;
    }

  }
}
