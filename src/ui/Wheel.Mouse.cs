/*
 * Handles mouse input on the chart wheel by hit-testing the drawn aspect and label paths to show
 * tooltips and build right-click menus. Aspect paths in _aspList are checked before label paths in
 * _lineList, so where both overlap, the aspect wins. Each popup menu is built on demand and has
 * the items of CmsWheel merged into it before it is shown. The merge is reverted when the popup
 * closes, which puts those items back into CmsWheel for the next merge or for a plain right-click
 * on empty space.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Garvevia.Properties;

namespace Garvevia.ui
{
	public partial class Wheel : Control
	{
		private void Wheel_MouseMove(object sender, MouseEventArgs e)
		{
			// Hit-testing uses the outline stroked with _probePen, so the pointer counts as over a
			// path within the pen's width of its line.
			foreach (Aspct asp in _aspList) {
				if (asp.gpath.IsOutlineVisible(e.Location, _probePen)) {
					string hint = asp.Info.Hint;
					// The hint is set only when it differs, so moving within one aspect does not
					// reset the tooltip on every mouse event.
					if (_ttasp.GetToolTip(this) != hint) {
						_ttasp.SetToolTip(this, hint);
					}
					// Returning here leaves the label tooltip _tt as it was while an aspect is
					// hovered.
					return;
				}
			}

			// No aspect is under the pointer, so its tooltip is cleared before labels are tested.
			_ttasp.SetToolTip(this, "");

			bool isOutside = true;
			foreach (LinePath lp in _lineList) {
				if (lp.gpath.IsOutlineVisible(e.Location, _probePen)) {
					// The label's LabelProp is passed as the sender, the same shape that
					// Lbl_MouseClick accepts.
					Lbl_MouseMove(lp.prop, e);
					isOutside = false;
					break;
				}
			}
			
			if (isOutside) {
				_tt.SetToolTip(this, "");
			}
		} 
		
		private void Wheel_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) {
				// is_outside becomes true as soon as an aspect or a label has taken the click, and
				// that stops any later test.
				bool is_outside = false;

				foreach (Aspct asp in _aspList) {
					if (asp.gpath.IsOutlineVisible(e.Location, _probePen)) {
						// The hover tooltip is cleared so it does not sit on top of the menu that
						// is about to open.
						_ttasp.SetToolTip(this, "");
						ShowMenuAspect(asp.Info, asp.LibIndex);
						is_outside = true;
						break;
					}
				}

				if (!is_outside) {
					foreach (LinePath lp in _lineList) {
						if (lp.gpath.IsOutlineVisible(e.Location, _probePen)) {
							_tt.SetToolTip(this, "");
							Lbl_MouseClick(lp.prop, e);
							is_outside = true;
							break;
						}
					}
				}

				if (!is_outside) {
					// A click on empty space shows the wheel's own menu, if there is one, at the
					// screen cursor position.
					if (CmsWheel != null) {
						CmsWheel.Show(Cursor.Position);
					}
				}
			}
		}
		
		/// <summary>
		/// Кликнули по знаку или планете.
		/// </summary>
		/// <param name="sender">BodyLabel или LabelProp</param>
		/// <param name="e">Для определения нажатой кнопки.</param>
		private void Lbl_MouseClick(object sender, MouseEventArgs e)
		{
			// The sender is either a BodyLabel carrying a LabelProp in its Tag or the LabelProp
			// itself; anything else is ignored.
			LabelProp lp;
			if (sender is BodyLabel) {
				if (!((sender as BodyLabel).Tag is LabelProp)) {
					return;
				}
				lp = (sender as BodyLabel).Tag as LabelProp;
			} else if (sender is LabelProp) {
				lp = sender as LabelProp;
			} else {
				return;
			}

			if (e.Button == MouseButtons.Right) {
				// A non-null ID selects the star menu; otherwise the label is treated as a body or
				// sign.
				if (lp.ID != null) {
					ShowMenuStar(lp);
				} else {
					ShowMenuObject(lp);
				}
			}
		}

		private void ShowMenuAspect(ObjInfo oi, int libIndex)
		{
			ContextMenuStrip cms = new ContextMenuStrip();
			// Unlike the other menus, the popup's Tag holds the library index, not a chart number.
			cms.Tag = libIndex;

			ToolStripMenuItem tsmi = oi.GetMenuItem(null, true);

			if (tsmi != null) {
				// The first item repeats the text of tsmi in bold as a header, and tsmi is then
				// renamed after the library, or after "Interpretation" when the library has no
				// name.
				cms.Items.Add(new ToolStripMenuItem(tsmi.Text));
				((ToolStripMenuItem)cms.Items[0]).Font = new Font(((ToolStripMenuItem)cms.Items[0]).Font, FontStyle.Bold);
				tsmi.Text = string.IsNullOrEmpty(oi.ILib.Name) ? Str.GetResourceString("Interpretation") : oi.ILib.Name;
				cms.Items.Add(tsmi);

				// The empty placeholder child gives the item a drop-down arrow so that
				// DropDownOpening fires, and tsmiModule_DropDownOpening fills the item from the
				// ObjInfo in its Tag.
				int ix_tsmiModule = cms.Items.Add(new ToolStripMenuItem(Str.GetResourceString("Interpretation"), Resources.library_16xMD) {
				                                  	Tag = oi,
				                                  	Name = "tsmiModule"
				                                  });

				((ToolStripMenuItem)cms.Items[ix_tsmiModule]).DropDown.Items.Add(new ToolStripMenuItem(""));
				((ToolStripMenuItem)cms.Items[ix_tsmiModule]).DropDownOpening += tsmiModule_DropDownOpening;

				cms.Items.Add(new ToolStripSeparator());
				cms.Opening += CmsWheel_Opening;
			}

			cms.Closed += RightClickMenu_Closed;
			// If tsmi is null, the popup holds only the items merged in from CmsWheel.
			ToolStripManager.Merge(CmsWheel, cms);
			cms.Show(Cursor.Position);
		}

		private void ShowMenuObject(LabelProp lp)
		{
			AspectTable aspTbl = null;

			// An aspect table is passed only for a non-sign body whose chart is one of the two
			// aspect charts in _aspChart.
			if (!BodyGroup.IsSign(lp.Obj)) {
				if (_aspChart[0] == lp.ChartNum || _aspChart[1] == lp.ChartNum) {
					aspTbl = _aspTbl;
				}
			}

			ContextMenuStrip cms = new ContextMenuStrip();
			cms.Tag = lp.ChartNum;
			cms.Items.Add(new ToolStripMenuItem(Str.BodyName(lp.Obj, false, _chart[lp.ChartNum].HNFlags)));
			((ToolStripMenuItem)cms.Items[0]).Font = new Font(((ToolStripMenuItem)cms.Items[0]).Font, FontStyle.Bold);
			ObjInfo oi = _chart[lp.ChartNum].GetObjInfo(lp.Obj, ILib[lp.ChartNum], aspTbl);

			string text = string.IsNullOrEmpty(oi.ILib.Name) ? Str.GetResourceString("Interpretation") : oi.ILib.Name;
			ToolStripMenuItem tsmi = oi.GetMenuItem(text, !BodyGroup.IsSign(lp.Obj));

			if (!BodyGroup.IsSign(lp.Obj)) {
				if (tsmi != null) {
					cms.Items.Add(tsmi);
				}

				// Интерпретация из второй библиотеки.
				if (ChartCount > 1 && !string.IsNullOrEmpty(ILib[2].Name) && ILib[lp.ChartNum].Name != ILib[2].Name) {
					ObjInfo oi2 = new ObjInfo(oi, ILib[2]);
					ToolStripMenuItem tsmi2 = oi2.GetMenuItem(oi2.ILib.Name, true);
					if (tsmi2 != null) {
						cms.Items.Add(tsmi2);
					}
				}
			} else if (tsmi != null && tsmi.HasDropDownItems) {
				cms.Items.Add(tsmi);
			}

			int ix_tsmiModule = cms.Items.Add(new ToolStripMenuItem(Str.GetResourceString("Interpretation"), Resources.library_16xMD) {
			                                  	Tag = oi,
			                                  	Name = "tsmiModule"
			                                  });

			((ToolStripMenuItem)cms.Items[ix_tsmiModule]).DropDown.Items.Add(new ToolStripMenuItem(""));
			((ToolStripMenuItem)cms.Items[ix_tsmiModule]).DropDownOpening += tsmiModule_DropDownOpening;

			if (!BodyGroup.IsSign(lp.Obj)) {
				ToolStripMenuItem tsmiDA = new ToolStripMenuItem(Str.GetResourceString("Draw Aspects")) {
					Tag = lp,
					Checked = IsDrawAspects(lp.Obj, lp.ChartNum)
				};

				tsmiDA.Click += tsmiDrawAspects_Click;
				cms.Items.Add(tsmiDA);
			}

			cms.Items.Add(new ToolStripSeparator());
			cms.Opening += CmsWheel_Opening;
			cms.Closed += RightClickMenu_Closed;
			ToolStripManager.Merge(CmsWheel, cms);
			cms.Show(Cursor.Position);
		}

		private void ShowMenuStar(LabelProp lp)
		{
			ToolStripMenuItem tsmi;

			// A missing chart gives a null ObjInfo, and then no menu is shown.
			ObjInfo oi = _chart[lp.ChartNum]?.GetObjInfo(lp.ID, ILib[lp.ChartNum]);

			if (oi == null) {
				return;
			}

			ContextMenuStrip cms = new ContextMenuStrip();
			cms.Tag = lp.ChartNum;

			cms.Items.Add(new ToolStripMenuItem(Str.GetFirstLine(oi.Hint)));
			((ToolStripMenuItem)cms.Items[0]).Font = new Font(((ToolStripMenuItem)cms.Items[0]).Font, FontStyle.Bold);

			string text = string.IsNullOrEmpty(oi.ILib.Name) ? Str.GetResourceString("Interpretation") : oi.ILib.Name;
			tsmi = oi.GetMenuItem(text, true);

			if (tsmi != null) {
				cms.Items.Add(tsmi);
			}

			int ix_tsmiModule = cms.Items.Add(new ToolStripMenuItem(Str.GetResourceString("Interpretation"), Resources.library_16xMD) {
			                                  	Tag = oi,
			                                  	Name = "tsmiModule"
			                                  });

			((ToolStripMenuItem)cms.Items[ix_tsmiModule]).DropDown.Items.Add(new ToolStripMenuItem(""));
			((ToolStripMenuItem)cms.Items[ix_tsmiModule]).DropDownOpening += tsmiModule_DropDownOpening;
			cms.Items.Add(new ToolStripSeparator());

			cms.Opening += CmsWheel_Opening;
			cms.Closed += RightClickMenu_Closed;
			ToolStripManager.Merge(CmsWheel, cms);
			cms.Show(Cursor.Position);
		}

		/// <summary>
		/// Определение, выделено ли тело линей аспектов.
		/// </summary>
		/// <param name="body">Тело.</param>
		/// <param name="chartNum">Проверка выполняется при создании колеса. Поэтому не обойтись в нем значением _chart.</param>
		private bool IsDrawAspects(Body body, int chartNum)
		{
			// In single-chart mode, a body counts as drawn if either aspect slot 0 or slot 1 is
			// enabled for it.
			if (_aspTbl.SingleChart) {
				if (_aspTbl.Enabled(body, 0)) {
					return true;
				}
				return _aspTbl.Enabled(body, 1);
			}

			return _aspTbl.Enabled(body, _aspChart[chartNum]); 
		}

		private void tsmiDrawAspects_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
			LabelProp lp = (LabelProp)tsmi.Tag;
			// Checked still holds the state from when the menu was built, so negating it flips the
			// setting; for example, a checked item disables drawing.
			_aspTbl.SetEnabled(lp.Obj, _aspChart[lp.ChartNum], !tsmi.Checked);

			// The parent is invalidated so the wheel is redrawn with the new aspect lines.
			Parent.Invalidate();
		}

		private void RightClickMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// Reverting the merge returns the borrowed items to CmsWheel.
			ToolStripManager.RevertMerge(sender as ContextMenuStrip);
		}
	}
}
