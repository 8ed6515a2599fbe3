using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using Garvevia.Components.Misc;

namespace Garvevia
{
	/// <summary>
	/// Menu source for one chart element: its keys are looked up in an interpretation library, and
	/// up to two charts supply the conditions passed to the text lookup.
	/// </summary>
	public class ObjInfo
	{
		private string _label;
		private string _hint;
		private List<LibKey> _keyDescr = new List<LibKey>();
		private InterpretationLib _iLib;
		private readonly ChartInfo _ci1;
		private readonly ChartInfo _ci2;

		public string Label
		{
			get { return _label; }
			set { _label = value; }
		}
		public string Hint
		{
			get { return _hint; }
			set { _hint = value; }
		}
		public List<LibKey> KeyDescr
		{
			get { return _keyDescr; }
			set { _keyDescr = value; }
		}
		public InterpretationLib ILib
		{
			get { return _iLib; }
			set { _iLib = value; }
		}

		public ObjInfo()
		{
			_iLib = Config.ilDefault;
		}
		/// <summary>
		/// Copies the element but binds another library; the key list is shared with oi, not
		/// copied, so edits to either show in both.
		/// </summary>
		public ObjInfo(ObjInfo oi, InterpretationLib iLib)
		{
			_label = oi._label;
			_hint = oi._hint;
			_keyDescr = oi._keyDescr;
			_iLib = iLib;
			_ci1 = oi._ci1;
			_ci2 = oi._ci2;
		}
		public ObjInfo(InterpretationLib iLib, ChartInfo ci1 = null, ChartInfo ci2 = null)
		{
			_iLib = iLib;
			_ci1 = ci1;
			_ci2 = ci2;
		}
		/// <summary>
		/// Chains to the default constructor, so the library starts as Config.ilDefault.
		/// </summary>
		public ObjInfo(ChartInfo ci1 = null, ChartInfo ci2 = null) : this()
		{
			_ci1 = ci1;
			_ci2 = ci2;
		}

		/// <summary>
		/// Returns null when there are no keys or no library. Keys with equal descriptions merge
		/// into one item whose Tag turns from a LibKey into a List&lt;LibKey&gt;.
		/// </summary>
		public ContextMenuStrip GetMenu(bool enabledOnly = false)
		{
			if (_keyDescr.Count > 0)
			{
				// If interpretation library is not specified (null), then it is automatically unavailable.
				//
				if (_iLib == null)
					return null;
				var m = new ContextMenuStrip();
				m.SuspendLayout();
				string descr;
				int indexOfKey;
				foreach (var p in _keyDescr)
				{
					// A key with description "-" is shown as a separator
					descr = p.Description;
					if (descr != "-")
					{
						var mi = new ToolStripMenuItem(descr, Properties.Resources.book_Open_16xLG);
						mi.Name = descr;
						mi.Tag = p;
						mi.Click += It_Click;
						mi.Enabled = Interpretation.CheckKey(p, _iLib);
						mi.ImageScaling = ToolStripItemImageScaling.None;
						// Availability is checked before the skip, so enabledOnly drops keys the
						// library cannot resolve.
						if (!mi.Enabled && enabledOnly)
							continue;

						// Lookup goes by Name, which holds the description, so equal descriptions
						// land on the same item.
						if ((indexOfKey = m.Items.IndexOfKey(descr)) < 0)
							m.Items.Add(mi);
						else
						{
							var item = (ToolStripMenuItem)m.Items[indexOfKey];
							item.Checked = item.Checked || mi.Checked;
							// If the key is already present (has been added by another interpretation)
							// then add new items in tag as List
							if (item.Tag is LibKey)
								item.Tag = new List<LibKey> { (LibKey)item.Tag, p };
							else if (item.Tag is List<LibKey>)
								((List<LibKey>)item.Tag).Add(p);
						}
					}
					else
						m.Items.Add(new ToolStripSeparator());
				}
				for (int i = 0; i < m.Items.Count; i++)			// Image for disabled items + image scaling
				{
					if ((m.Items[i] as ToolStripMenuItem) != null)
					{
						if (!m.Items[i].Enabled)
							m.Items[i].Image = Properties.Resources.Close_16xMD;
						m.Items[i].ImageScaling = ToolStripItemImageScaling.None;
					}
				}

				m.ResumeLayout();
				return m;
			}
			return null;
		}
		/// <summary>
		/// Builds one item for all keys together and returns null when there are no keys or the
		/// library is missing or unnamed. The Tag always holds the whole key list.
		/// </summary>
		public ToolStripMenuItem GetMenuItem(string text = null, bool enabled = true)
		{
			if (_keyDescr.Count > 0)
			{
				// If interpretation library is not specified (null), then it is automatically unavailable.
				//
				if (_iLib == null || string.IsNullOrEmpty(_iLib.Name))
					return null;
				IList<LibKey> keyList = new List<LibKey>();
				bool keyListCheckedEnabled = false;
				StringBuilder desrBuilder = new StringBuilder("");
				foreach (LibKey p in _keyDescr)
				{
					if (text == "-")
						continue;
					keyList.Add(p);
					if (!string.IsNullOrEmpty(p.Description))
						desrBuilder.Append(p.Description);
					// One available key is enough; once this is true, later keys are not checked.
					if (!keyListCheckedEnabled)
						keyListCheckedEnabled = Interpretation.CheckKey(p, _iLib);
				}
				if (string.IsNullOrEmpty(text))
					text = desrBuilder.ToString();
				ToolStripMenuItem newItem = new ToolStripMenuItem(text, keyListCheckedEnabled ? Properties.Resources.book_Open_16xLG : Properties.Resources.Close_16xMD, It_Click);
				newItem.Tag = keyList;
				newItem.ImageScaling = ToolStripItemImageScaling.None;
				// The caller's flag keeps the item clickable even when no key is available, while
				// the image still shows it as unavailable.
				newItem.Enabled = keyListCheckedEnabled || enabled;
				return newItem;
			}
			return null;
		}

		/// <summary>
		/// Shared click handler for both menu kinds, so Tag is either one LibKey or a list of them.
		/// Texts are fetched under the UI culture of the library's language, and the previous
		/// culture is put back afterwards.
		/// </summary>
		internal void It_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem it = (ToolStripMenuItem)sender;

			string s = "";
			string txtIL = (_iLib.IsoLanguage == null ? Config.TxtLanguageCode : _iLib.IsoLanguage);     // Language code of the texts of interpretation

			CultureInfo savedcui = null;

			// If changing the current culture
			if (txtIL != Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
			{
				savedcui = Thread.CurrentThread.CurrentUICulture;
				// false leaves out the user's regional overrides for this culture.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(txtIL, false);
			}

			// If the selected item is a single key then get text for only that key,
			// if the selected item has to list of keys then get text for all these _keyDescr
			//
			ICollection<string> condAI = Interpretation.GetCIConditions(_ci1, _ci2);
			if (it.Tag is LibKey)
			{
				s = Interpretation.GetText((LibKey)it.Tag, _iLib, false, 0, condAI);
				// The library is closed and interpretations reset after every lookup, not kept
				// open between clicks.
				_iLib.Close();
				Config.ResetInterpretations();
			}
			else if (it.Tag is IList<LibKey>)
			{
				s = Interpretation.GetText((IList<LibKey>)it.Tag, _iLib, false, 0 , condAI);
				_iLib.Close();
				Config.ResetInterpretations();
			}

			// Not found - nothing to show
			if (!string.IsNullOrWhiteSpace(s))
				NotepadHelper.ShowMessage(s, _iLib.Name, true);
			
			// Restore saved culture
			if (savedcui != null)
				Thread.CurrentThread.CurrentUICulture = savedcui;
		}
	}
}
