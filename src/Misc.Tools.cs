using System;
using System.Reflection;
using System.Windows.Forms;

namespace Garvevia
{
  public static partial class Misc
  {
    /// <summary>
    /// Where Windows' caption drag through user32 is not there (Mono), a press on grip and a move
    /// with the left button drag grip's form.
    /// </summary>
    public static void DragFormBy(Control grip)
    {
      if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        return;
      System.Drawing.Point start = System.Drawing.Point.Empty;
      grip.MouseDown += (s, e) => start = e.Location;
      grip.MouseMove += (s, e) =>
      {
        if (e.Button == MouseButtons.Left)
          grip.FindForm().Location += new System.Drawing.Size(e.X - start.X, e.Y - start.Y);
      };
    }

    /// <summary>
    /// c.DrawToBitmap into bm at r, with c's visible child controls drawn over it where the framework
    /// leaves them out (Mono draws the control alone).
    /// </summary>
    public static void DrawToBitmap(Control c, System.Drawing.Bitmap bm, System.Drawing.Rectangle r)
    {
      c.DrawToBitmap(bm, r);
      if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        return;
      using (var g = System.Drawing.Graphics.FromImage(bm))
        for (int i = c.Controls.Count - 1; i >= 0; i--)
        {
          Control child = c.Controls[i];
          if (!child.Visible || child.Width <= 0 || child.Height <= 0)
            continue;
          using (var cb = new System.Drawing.Bitmap(child.Width, child.Height))
          {
            DrawToBitmap(child, cb, new System.Drawing.Rectangle(0, 0, child.Width, child.Height));
            g.DrawImage(cb, r.X + child.Left, r.Y + child.Top, child.Width, child.Height);
          }
        }
    }

    /// <summary>
    /// Copies every public property that source's type can read and target's type can write
    /// (same name, assignable type, no index).
    /// </summary>
    public static void CopyPropertiesTo(object source, object target)
    {
      Type targetType = target.GetType();
      foreach (PropertyInfo sp in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
      {
        if (!sp.CanRead || sp.GetIndexParameters().Length > 0)
          continue;
        PropertyInfo tp = targetType.GetProperty(sp.Name, BindingFlags.Public | BindingFlags.Instance);
        if (tp == null || !tp.CanWrite || tp.GetSetMethod() == null || tp.GetIndexParameters().Length > 0
            || !tp.PropertyType.IsAssignableFrom(sp.PropertyType))
          continue;
        tp.SetValue(target, sp.GetValue(source, null), null);
      }
    }

    /// <summary>
    /// Inserts into toolStrip, from position index on, a button for each item of source (a
    /// separator for each separator). A button shows the item's image and clicks the item, so
    /// the item keeps working in source.
    /// </summary>
    public static void AddToolStripItems(ToolStrip toolStrip, ToolStrip source, int index)
    {
      foreach (ToolStripItem item in source.Items)
      {
        ToolStripItem newItem;
        if (item is ToolStripSeparator)
          newItem = new ToolStripSeparator();
        else
        {
          var button = new ToolStripButton(item.Text, item.Image)
          {
            DisplayStyle = item.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text,
            ToolTipText = string.IsNullOrEmpty(item.ToolTipText) ? item.Text.Replace("&", "") : item.ToolTipText,
            Enabled = item.Enabled,
            Name = "tsb" + item.Name
          };
          ToolStripItem menuItem = item;
          button.Click += (s, e) => menuItem.PerformClick();
          menuItem.EnabledChanged += (s, e) => button.Enabled = menuItem.Enabled;
          if (item is ToolStripMenuItem mi)
          {
            button.Checked = mi.Checked;
            mi.CheckedChanged += (s, e) => button.Checked = mi.Checked;
          }
          newItem = button;
        }
        toolStrip.Items.Insert(Math.Min(index++, toolStrip.Items.Count), newItem);
      }
    }

    /// <summary>
    /// The current moment at the default place's UTC offset
    /// </summary>
    public static EDateTime GetNowTime()
    {
      EDateTime now = new EDateTime(DateTime.UtcNow, TimeSpan.Zero);
      now.ToLocal(Config.DefaultPlace.GetUtcOffset(now));
      return now;
    }
  }
}
