/*
 * Part of the Wheel control that derives its label font sizes and builds label tooltips whose
 * content depends on the held modifier key. It also takes over any context menu assigned to the
 * control and updates that menu's check marks and aspect system list each time it opens. Menu
 * handlers swap interpretation libraries per chart and switch the aspect system, then redraw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public partial class Wheel : Control
    {
        static Wheel()
        {
            // All four sizes derive from AstroFontMap.FontSize; for example, a size of 10 gives 22
            // for bodies, 16 for signs, 12 for houses and 10 for stars.
            FONT_SIZE_MAIN_BODIES = (int)Math.Round((AstroFontMap.FontSize + 1f) * 2f);
            FONT_SIZE_SIGN_LBLS = FONT_SIZE_MAIN_BODIES - 6;
            FONT_SIZE_HOUSE_LBLS = (int)AstroFontMap.FontSize + 2;
            FONT_SIZE_STARS = FONT_SIZE_MAIN_BODIES - 12;
        }

        private void Lbl_MouseMove(object sender, MouseEventArgs e)
        {
            Control tipOwner;
            LabelProp lbl;
            string sTip;
            Degree dg;
            int degLon;
            Degree? hLon;
            int? hCusp;
            string asps;

            // Hints come either from a BodyLabel control carrying a LabelProp in its Tag, or from
            // a LabelProp passed directly, in which case the Wheel itself owns the tooltip.
            if (!(sender is BodyLabel && (sender as BodyLabel).Tag is LabelProp) && !(sender is LabelProp))
                return;

            if (sender is BodyLabel)
            {
                tipOwner = sender as BodyLabel;
                lbl = tipOwner.Tag as LabelProp;
            }
            else
            {
                tipOwner = this;
                lbl = sender as LabelProp;
            }

            // The comparison is exact, so Ctrl+Shift matches neither branch and shows the normal
            // hint.
            if (ModifierKeys == Keys.Control)
            {
                // A null ID means the label is a chart object; otherwise the ID identifies a star.
                if (lbl.ID == null)
                    dg = _chart[lbl.ChartNum].Coor(lbl.Obj).Lon;
                else
                    dg = _chart[lbl.ChartNum].Coor(lbl.ID).Lon;
                // Degree text is keyed one-based, so a Degrees value of 14 looks up key "15".
                degLon = dg.Degrees + 1;
                sTip = Interpretation.GetText(new LibKey(degLon.ToString(), LibSection.Degrees), Config.ilDefault);
            }
            else if (ModifierKeys == Keys.Shift)
            {
                if (lbl.ID == null)
                    hLon = _chart[lbl.ChartNum].Coor(lbl.Obj).HouseLon;
                else
                    hLon = _chart[lbl.ChartNum].Coor(lbl.ID).HouseLon;
                if (hLon.HasValue)
                {
                    // The house longitude uses the same one-based key; a chart without house
                    // longitudes gets an empty tip.
                    hCusp = hLon?.Degrees + 1;
                    sTip = Interpretation.GetText(new LibKey(hCusp.ToString(), LibSection.DegreesOfHouses), Config.ilDefault);
                }
                else
                    sTip = "";
            }
            else if (lbl.ID == null)
            {
                sTip = _chart[lbl.ChartNum]?.GetObjInfo(lbl.Obj, ILib[lbl.ChartNum]).Hint;
                // Aspect lines are added only for non-sign objects whose chart takes part in the
                // aspect table, either under a localized heading or as a localized "No aspects"
                // line.
                if (!BodyGroup.IsSign(lbl.Obj) && (_aspChart[0] == lbl.ChartNum || _aspChart[1] == lbl.ChartNum))
                {
                    asps = _aspTbl.BodyAspHint(lbl.Obj, _aspChart[lbl.ChartNum]);
                    if (!string.IsNullOrEmpty(asps))
                        sTip = string.Format("{0}\n{1}:\n{2}", sTip, Str.GetResourceString("Aspects"), asps);
                    else
                        sTip = string.Format("{0}\n{1}", sTip, Str.GetResourceString("No aspects"));
                }
            }
            else
                sTip = _chart[lbl.ChartNum]?.StarHint(lbl.ID);

            // MouseMove fires repeatedly, so the tip is reassigned only when its text actually
            // changes.
            if (_tt.GetToolTip(tipOwner) != sTip)
                _tt.SetToolTip(tipOwner, sTip);
        }

        /// <summary>
        /// Draws the tooltip with left-aligned, vertically centred text over the default background
        /// and border.
        /// </summary>
        private static void Tt_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText(TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        private void Lbl_MouseLeave(object sender, EventArgs e)
        {
        }

        private void Wheel_ContextMenuStripChanged(object sender, EventArgs e)
        {
            // Setting ContextMenuStrip to null below raises this event again, and this null check
            // ends that second pass.
            if (ContextMenuStrip != null)
            {
                // Unhooking the previous menu stops stale menus from keeping the Opening handler.
                if (CmsWheel != null)
                    CmsWheel.Opening -= CmsWheel_Opening;
                CmsWheel = ContextMenuStrip;
                CmsWheel.Opening += CmsWheel_Opening;
                ContextMenuStrip = null;
            }
        }

        private void CmsWheel_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip cms;
            ToolStripMenuItem tsmi;
            ToolStripMenuItem item;
            List<string> aspSys;

            if (!(sender is ContextMenuStrip))
                return;

            cms = sender as ContextMenuStrip;

            //tsmiConditionalFilter
            ((ToolStripMenuItem)cms.Items["tsmiConditionalFilter"]).Checked = ConditionalFilter;

            //tsmiAspectsMode
            tsmi = (ToolStripMenuItem)cms.Items["tsmiAspectsMode"];
            // Aspect drawing modes apply only when more than one chart is shown; each sub-item's
            // Tag holds its AspDrawMethod.
            tsmi.Enabled = ChartCount > 1;
            if (ChartCount > 1)
                foreach (ToolStripMenuItem sb in tsmi.DropDown.Items)
                    sb.Checked = DrawAspMethod == (AspDrawMethod)sb.Tag;

            //tsmiAspectSystem
            tsmi = (ToolStripMenuItem)cms.Items["tsmiAspectSystem"];
            // The aspect system list is rebuilt on each opening, so it is cleared first to avoid
            // duplicates, and the entry named like the current system is checked.
            tsmi.DropDownItems.Clear();
            aspSys = new List<string>();
            AspectSystem.UpdateSAList(aspSys);
            foreach (string st in aspSys)
            {
                item = new ToolStripMenuItem(st, null, tsmiAspectSystem_Click);
                item.Checked = st == _aspTbl.SA.Name;
                tsmi.DropDownItems.Add(item);
            }

            e.Cancel = false;
        }

        private void tsmiModule_DropDownOpening(object sender, EventArgs e)
        {
            // Fills the module submenu from the interpretation library of the ObjInfo stored in
            // the item's Tag.
            Interpretation.MenuDropDown(sender as ToolStripMenuItem, ((ObjInfo)(sender as ToolStripMenuItem).Tag)?.ILib, tsmiSelectModule_Click, false, true, false);
        }

        private void tsmiSelectModule_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            InterpretationLib il = new InterpretationLib(Config.LbiFiles, Config.ilDefault);
            LbiRecord r = (LbiRecord)tsmi.Tag;
            il.Load(r);
            // Walks up to the top-level menu item; its strip's Tag holds the chart index, or 0 if
            // it is not an int.
            ToolStripItem item = tsmi.OwnerItem;
            while (item.OwnerItem != null)
                item = item.OwnerItem;
            ToolStrip owner = item.Owner;
            int n = owner.Tag is int ? (int)owner.Tag : 0;
            ILib[n] = il;

            ObjInfo oi = (ObjInfo)item.Tag;
            oi.ILib = il;
            // Reopens the object's submenu so the newly loaded library's entries show at once.
            tsmi = oi.GetMenuItem();
            if (tsmi != null && tsmi.HasDropDownItems)
                tsmi.ShowDropDown();
        }

        private void tsmiAspectSystem_Click(object sender, EventArgs e)
        {
            // The clicked item's text is the aspect system name; the wheel redraws at once and the
            // parent is invalidated as well.
            string s = (sender as ToolStripMenuItem).Text;
            _aspTbl.SetSA(s);
            Refresh();
            Parent.Invalidate();
        }
    }
}
