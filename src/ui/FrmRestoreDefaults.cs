/*
 * Shows a dialog of checkboxes, each naming a group of defaults, and restores the checked groups
 * when the reset button is clicked. The click handler resets user settings first. Unless settings
 * point at the application folder, it then copies default files into each chosen folder. It
 * rebuilds the config if asked, then reloads the config and redraws the desk when a group that
 * affects display was chosen. It returns OK through DialogResult when any branch did work, and
 * otherwise Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui
{
	public class FrmRestoreDefaults : Form
	{
		private IContainer components;
		private CheckBox chkAspectSets;
		private Label lblAspectSets;
		private Label lblObjectSets;
		private CheckBox chkObjectSets;
		private Label lblRulers;
		private CheckBox chkRulers;
		private Label lblScoreSets;
		private CheckBox chkScoreSets;
		private Label lblAspectarTemplates;
		private CheckBox chkAspectarTemplates;
		private Label lblVoidOfCourse;
		private CheckBox chkVoidOfCourse;
		private Label lblColorThemes;
		private CheckBox chkColorThemes;
		private Label lblDemoDatabases;
		private CheckBox chkDemoDatabases;
		private Label lblSeparator;
		private Label lblSettings;
		private CheckBox chkSettings;
		private Label lblConfig;
		private CheckBox chkConfig;
		private FlowLayoutPanel flowLayoutPanel1;
		private Panel pnlButtons;
		private Button btnCancel;
		private Button btnReset;
		private CheckBox chkLots;
		private Label lblLots;
		public FrmRestoreDefaults()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// The result starts as Cancel, and each branch that does work turns it to OK.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			DialogResult result = DialogResult.Cancel;
			if (this.chkSettings.Checked)
			{
				Garvevia.Properties.Settings.Default.Reset();
				result = DialogResult.OK;
			}

			// This is read after the settings reset above, so when settings were reset, this flag
			// and the folder paths below are default values.
			if (!Garvevia.Properties.Settings.Default.UseAppFolder)
			{
				if (this.chkAspectSets.Checked)
				{
					Misc.CheckAndCopyFiles(Garvevia.Properties.Settings.Default.SAFolder, "*.*", true);
				}
				if (this.chkObjectSets.Checked)
				{
					Misc.CheckAndCopyFiles(Garvevia.Properties.Settings.Default.ObjSetFolder, "*.*", true);
				}
				if (this.chkRulers.Checked)
				{
					Misc.CheckAndCopyFiles(Garvevia.Properties.Settings.Default.RulersFolder, "*.*", true);
				}
				if (this.chkScoreSets.Checked)
				{
					Misc.CheckAndCopyFiles(Garvevia.Properties.Settings.Default.RatingFolder, "*.*", true);
				}
				if (this.chkColorThemes.Checked)
				{
					Misc.CheckAndCopyFiles("", "*.wcs", true);
				}
				if (this.chkLots.Checked)
				{
					Misc.CheckAndCopyFiles(Garvevia.Properties.Settings.Default.LotsFolder, "*.*", true);
					result = DialogResult.OK;
				}
				if (this.chkDemoDatabases.Checked)
				{
					Misc.CheckAndCopyFiles(Garvevia.Properties.Settings.Default.ChartsDatabaseFolder, "*.*", true);
					result = DialogResult.OK;
				}
				if (this.chkAspectarTemplates.Checked)
				{
					Misc.CheckAndCopyFiles(Garvevia.Properties.Settings.Default.AspectarTemplateFolder, "*.*", true);
					result = DialogResult.OK;
				}
				if (this.chkVoidOfCourse.Checked)
				{
					AspectarTemplate template = new AspectarTemplate();
					template.DefaultMoonVOC();
					template.DeleteFile();
					result = DialogResult.OK;
				}
			}

			if (this.chkConfig.Checked)
			{
				// Replaces the shared config object with a new one and saves it before the reload
				// below.
				Config.My = new AstroConfig();
				Config.My.Save();
			}

			// This block also runs when the file copies above were skipped.
			if (this.chkAspectSets.Checked || this.chkObjectSets.Checked || this.chkRulers.Checked || this.chkScoreSets.Checked || this.chkColorThemes.Checked || this.chkConfig.Checked)
			{
				Config.Load();
				Desk.Reset();
				Desk.Invalidate(false, false, true);
				result = DialogResult.OK;
			}

			this.DialogResult = result;
			this.Close();
			// The form is already closed when the confirmation appears, and the confirmation
			// appears only for OK.
			if (result != DialogResult.Cancel)
			{
				MessageBox.Show(string.Format("{0} {1}.", this.Text, Str.GetResourceString("Completed").ToLower()));
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The order of adds to flowLayoutPanel1 sets the on-screen order: each checkbox comes
		/// before its label, and the button panel comes last. Esc triggers btnCancel, which closes
		/// the dialog with Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmRestoreDefaults));
			this.chkAspectSets = new CheckBox();
			this.lblAspectSets = new Label();
			this.lblObjectSets = new Label();
			this.chkObjectSets = new CheckBox();
			this.lblRulers = new Label();
			this.chkRulers = new CheckBox();
			this.lblScoreSets = new Label();
			this.chkScoreSets = new CheckBox();
			this.lblAspectarTemplates = new Label();
			this.chkAspectarTemplates = new CheckBox();
			this.lblVoidOfCourse = new Label();
			this.chkVoidOfCourse = new CheckBox();
			this.lblColorThemes = new Label();
			this.chkColorThemes = new CheckBox();
			this.lblDemoDatabases = new Label();
			this.chkDemoDatabases = new CheckBox();
			this.lblSeparator = new Label();
			this.lblSettings = new Label();
			this.chkSettings = new CheckBox();
			this.lblConfig = new Label();
			this.chkConfig = new CheckBox();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.chkLots = new CheckBox();
			this.lblLots = new Label();
			this.pnlButtons = new Panel();
			this.btnCancel = new Button();
			this.btnReset = new Button();
			this.flowLayoutPanel1.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.chkAspectSets, "chkAspectSets");
			this.chkAspectSets.Name = "chkAspectSets";
			this.chkAspectSets.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblAspectSets, "lblAspectSets");
			this.lblAspectSets.Name = "lblAspectSets";
			resources.ApplyResources(this.lblObjectSets, "lblObjectSets");
			this.lblObjectSets.Name = "lblObjectSets";
			resources.ApplyResources(this.chkObjectSets, "chkObjectSets");
			this.chkObjectSets.Name = "chkObjectSets";
			this.chkObjectSets.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblRulers, "lblRulers");
			this.lblRulers.Name = "lblRulers";
			resources.ApplyResources(this.chkRulers, "chkRulers");
			this.chkRulers.Name = "chkRulers";
			this.chkRulers.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblScoreSets, "lblScoreSets");
			this.lblScoreSets.Name = "lblScoreSets";
			resources.ApplyResources(this.chkScoreSets, "chkScoreSets");
			this.chkScoreSets.Name = "chkScoreSets";
			this.chkScoreSets.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblAspectarTemplates, "lblAspectarTemplates");
			this.lblAspectarTemplates.Name = "lblAspectarTemplates";
			resources.ApplyResources(this.chkAspectarTemplates, "chkAspectarTemplates");
			this.chkAspectarTemplates.Name = "chkAspectarTemplates";
			this.chkAspectarTemplates.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblVoidOfCourse, "lblVoidOfCourse");
			this.lblVoidOfCourse.Name = "lblVoidOfCourse";
			resources.ApplyResources(this.chkVoidOfCourse, "chkVoidOfCourse");
			this.chkVoidOfCourse.Name = "chkVoidOfCourse";
			this.chkVoidOfCourse.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblColorThemes, "lblColorThemes");
			this.lblColorThemes.Name = "lblColorThemes";
			resources.ApplyResources(this.chkColorThemes, "chkColorThemes");
			this.chkColorThemes.Name = "chkColorThemes";
			this.chkColorThemes.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblDemoDatabases, "lblDemoDatabases");
			this.lblDemoDatabases.Name = "lblDemoDatabases";
			resources.ApplyResources(this.chkDemoDatabases, "chkDemoDatabases");
			this.chkDemoDatabases.Name = "chkDemoDatabases";
			this.chkDemoDatabases.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblSeparator, "lblSeparator");
			this.lblSeparator.BorderStyle = BorderStyle.Fixed3D;
			this.lblSeparator.Name = "lblSeparator";
			resources.ApplyResources(this.lblSettings, "lblSettings");
			this.lblSettings.Name = "lblSettings";
			resources.ApplyResources(this.chkSettings, "chkSettings");
			this.chkSettings.ForeColor = Color.Firebrick;
			this.chkSettings.Name = "chkSettings";
			this.chkSettings.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblConfig, "lblConfig");
			this.lblConfig.Name = "lblConfig";
			resources.ApplyResources(this.chkConfig, "chkConfig");
			this.chkConfig.ForeColor = Color.Firebrick;
			this.chkConfig.Name = "chkConfig";
			this.chkConfig.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.chkAspectSets);
			this.flowLayoutPanel1.Controls.Add(this.lblAspectSets);
			this.flowLayoutPanel1.Controls.Add(this.chkObjectSets);
			this.flowLayoutPanel1.Controls.Add(this.lblObjectSets);
			this.flowLayoutPanel1.Controls.Add(this.chkRulers);
			this.flowLayoutPanel1.Controls.Add(this.lblRulers);
			this.flowLayoutPanel1.Controls.Add(this.chkScoreSets);
			this.flowLayoutPanel1.Controls.Add(this.lblScoreSets);
			this.flowLayoutPanel1.Controls.Add(this.chkColorThemes);
			this.flowLayoutPanel1.Controls.Add(this.lblColorThemes);
			this.flowLayoutPanel1.Controls.Add(this.chkLots);
			this.flowLayoutPanel1.Controls.Add(this.lblLots);
			this.flowLayoutPanel1.Controls.Add(this.chkDemoDatabases);
			this.flowLayoutPanel1.Controls.Add(this.lblDemoDatabases);
			this.flowLayoutPanel1.Controls.Add(this.chkAspectarTemplates);
			this.flowLayoutPanel1.Controls.Add(this.lblAspectarTemplates);
			this.flowLayoutPanel1.Controls.Add(this.chkVoidOfCourse);
			this.flowLayoutPanel1.Controls.Add(this.lblVoidOfCourse);
			this.flowLayoutPanel1.Controls.Add(this.lblSeparator);
			this.flowLayoutPanel1.Controls.Add(this.chkConfig);
			this.flowLayoutPanel1.Controls.Add(this.lblConfig);
			this.flowLayoutPanel1.Controls.Add(this.chkSettings);
			this.flowLayoutPanel1.Controls.Add(this.lblSettings);
			this.flowLayoutPanel1.Controls.Add(this.pnlButtons);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			resources.ApplyResources(this.chkLots, "chkLots");
			this.chkLots.Name = "chkLots";
			this.chkLots.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblLots, "lblLots");
			this.lblLots.Name = "lblLots";
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnReset);
			this.pnlButtons.Name = "pnlButtons";
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.btnReset, "btnReset");
			this.btnReset.ForeColor = SystemColors.ControlText;
			this.btnReset.Name = "btnReset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new EventHandler(this.btnReset_Click);
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.btnCancel;
			base.Controls.Add(this.flowLayoutPanel1);
			base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmRestoreDefaults";
			base.ShowInTaskbar = false;
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
