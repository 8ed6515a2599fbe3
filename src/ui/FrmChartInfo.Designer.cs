#region .NET Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Garvevia.ui
{
    public partial class FrmChartInfo : Form
    {

        /// <summary>
        /// Designer layout; SuspendLayout/BeginInit must pair with ResumeLayout/EndInit at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChartInfo));
            this.chkTHTrueHor = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.sourceWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.grbLocalDT = new System.Windows.Forms.GroupBox();
            this.chkSaveDate = new System.Windows.Forms.CheckBox();
            this.cmbEra = new System.Windows.Forms.ComboBox();
            this.cmbCalendar = new System.Windows.Forms.ComboBox();
            this.cmbGender = new System.Windows.Forms.ComboBox();
            this.lblGender = new System.Windows.Forms.Label();
            this.btnNow = new System.Windows.Forms.Button();
            this.lePlace = new LocationEdit();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkLive = new System.Windows.Forms.CheckBox();
            this.ttbTime = new AMS.TextBox.TimeTextBox();
            this.dtbDate = new AMS.TextBox.DateTextBox();
            this.cmbPlanet2 = new System.Windows.Forms.ComboBox();
            this.lblPlanet2 = new System.Windows.Forms.Label();
            this.lblPlanet1 = new System.Windows.Forms.Label();
            this.btnSavePreset = new System.Windows.Forms.Button();
            this.cmbPlanet1 = new System.Windows.Forms.ComboBox();
            this.lblHouseSystem = new System.Windows.Forms.Label();
            this.cmbHouseSystem = new System.Windows.Forms.ComboBox();
            this.lblCompHouses = new System.Windows.Forms.Label();
            this.cmbCompHouses = new System.Windows.Forms.ComboBox();
            this.lblForDays = new System.Windows.Forms.Label();
            this.lblInterval = new System.Windows.Forms.Label();
            this.cmbDataSource = new System.Windows.Forms.ComboBox();
            this.lblSource1 = new System.Windows.Forms.Label();
            this.cmbSource1 = new System.Windows.Forms.ComboBox();
            this.cmbSource2 = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlSecondSource = new System.Windows.Forms.Panel();
            this.pnlCompPlace = new System.Windows.Forms.Panel();
            this.lblCompPlace = new System.Windows.Forms.Label();
            this.cmbCompPlace = new System.Windows.Forms.ComboBox();
            this.pnlPlace = new System.Windows.Forms.Panel();
            this.pnlPeriodStep = new System.Windows.Forms.Panel();
            this.lblPerStep = new System.Windows.Forms.Label();
            this.lblPM = new System.Windows.Forms.Label();
            this.cmbPerStep = new System.Windows.Forms.ComboBox();
            this.nudPerStep = new System.Windows.Forms.NumericUpDown();
            this.cmbInt = new System.Windows.Forms.ComboBox();
            this.nudInt = new System.Windows.Forms.NumericUpDown();
            this.pnlAspectar = new System.Windows.Forms.Panel();
            this.grbAspectar = new System.Windows.Forms.GroupBox();
            this.lblAspectsTo = new System.Windows.Forms.Label();
            this.cmbAspectedChart = new System.Windows.Forms.ComboBox();
            this.cbeAspTemplate = new ComboBoxEdit();
            this.lblAspTemplate = new System.Windows.Forms.Label();
            this.pnlProgrMCCalc = new System.Windows.Forms.Panel();
            this.lblMCCalc = new System.Windows.Forms.Label();
            this.cmbProgrMCCalc = new System.Windows.Forms.ComboBox();
            this.pnlHS = new System.Windows.Forms.Panel();
            this.pnlSys = new System.Windows.Forms.Panel();
            this.lblSys = new System.Windows.Forms.Label();
            this.cmbSysCoor = new System.Windows.Forms.ComboBox();
            this.pnlPlanet1 = new System.Windows.Forms.Panel();
            this.pnlPlanet2 = new System.Windows.Forms.Panel();
            this.pnlDegrees = new System.Windows.Forms.Panel();
            this.lblDegrees = new System.Windows.Forms.Label();
            this.dtbDegrees = new DegreeTextBox();
            this.pnlDays = new System.Windows.Forms.Panel();
            this.nudDays = new System.Windows.Forms.NumericUpDown();
            this.lblDays = new System.Windows.Forms.Label();
            this.grbCalcMethod = new System.Windows.Forms.GroupBox();
            this.pnlForDays = new System.Windows.Forms.Panel();
            this.nudForDays = new System.Windows.Forms.NumericUpDown();
            this.pnlYear = new System.Windows.Forms.Panel();
            this.nudYear = new System.Windows.Forms.NumericUpDown();
            this.lblYear = new System.Windows.Forms.Label();
            this.pnlDateEnd = new System.Windows.Forms.Panel();
            this.dtbDateEnd = new AMS.TextBox.DateTextBox();
            this.lblDateEnd = new System.Windows.Forms.Label();
            this.pnlDataSource = new System.Windows.Forms.Panel();
            this.btnDSnotes = new System.Windows.Forms.Button();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.pnlName = new System.Windows.Forms.Panel();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlDateTime = new System.Windows.Forms.Panel();
            this.pnlCalcMethod = new System.Windows.Forms.Panel();
            this.pnlGestationalAge = new System.Windows.Forms.Panel();
            this.cmbDuration = new System.Windows.Forms.ComboBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.nudOrb = new System.Windows.Forms.NumericUpDown();
            this.pnlThAdvanced = new System.Windows.Forms.Panel();
            this.grbTrutinaHermetis = new System.Windows.Forms.GroupBox();
            this.chkWithinTheSign = new System.Windows.Forms.CheckBox();
            this.lblPrenatalAxis = new System.Windows.Forms.Label();
            this.cmbNatalAxis = new System.Windows.Forms.ComboBox();
            this.cmbPrenatalAxis = new System.Windows.Forms.ComboBox();
            this.lblNatalAxis = new System.Windows.Forms.Label();
            this.lblOrb = new System.Windows.Forms.Label();
            this.pnlSource = new System.Windows.Forms.Panel();
            this.chkSaveSource = new System.Windows.Forms.CheckBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txbMemo = new System.Windows.Forms.RichTextBox();
            this.pnlMemo = new System.Windows.Forms.Panel();
            this.btnEditMemo = new System.Windows.Forms.Button();
            this.btnExpandMemo = new System.Windows.Forms.Button();
            this.ilButton = new System.Windows.Forms.ImageList(this.components);
            this.grbLocalDT.SuspendLayout();
            this.pnlDateEnd.SuspendLayout();
            this.pnlYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            this.pnlDataSource.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.pnlDateTime.SuspendLayout();
            this.pnlPlace.SuspendLayout();
            this.pnlHS.SuspendLayout();
            this.pnlProgrMCCalc.SuspendLayout();
            this.pnlPeriodStep.SuspendLayout();
            this.pnlAspectar.SuspendLayout();
            this.grbAspectar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInt)).BeginInit();
            this.pnlCalcMethod.SuspendLayout();
            this.grbCalcMethod.SuspendLayout();
            this.pnlForDays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudForDays)).BeginInit();
            this.pnlDays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays)).BeginInit();
            this.pnlPlanet2.SuspendLayout();
            this.pnlDegrees.SuspendLayout();
            this.pnlPlanet1.SuspendLayout();
            this.pnlSys.SuspendLayout();
            this.pnlSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.pnlSecondSource.SuspendLayout();
            this.pnlCompPlace.SuspendLayout();
            this.pnlMemo.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlGestationalAge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOrb)).BeginInit();
            this.pnlThAdvanced.SuspendLayout();
            this.grbTrutinaHermetis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.errorProvider1.SetError(this.lblName, resources.GetString("lblName.Error"));
            this.sourceWarning.SetError(this.lblName, resources.GetString("lblName.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding1"))));
            this.lblName.Name = "lblName";
            this.toolTip1.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.errorProvider1.SetError(this.txbName, resources.GetString("txbName.Error"));
            this.sourceWarning.SetError(this.txbName, resources.GetString("txbName.Error1"));
            this.sourceWarning.SetIconAlignment(this.txbName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txbName.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.txbName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txbName.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.txbName, ((int)(resources.GetObject("txbName.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.txbName, ((int)(resources.GetObject("txbName.IconPadding1"))));
            this.txbName.Name = "txbName";
            this.toolTip1.SetToolTip(this.txbName, resources.GetString("txbName.ToolTip"));
            // 
            // lblGender
            // 
            resources.ApplyResources(this.lblGender, "lblGender");
            this.errorProvider1.SetError(this.lblGender, resources.GetString("lblGender.Error"));
            this.sourceWarning.SetError(this.lblGender, resources.GetString("lblGender.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblGender, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblGender.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblGender, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblGender.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblGender, ((int)(resources.GetObject("lblGender.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblGender, ((int)(resources.GetObject("lblGender.IconPadding1"))));
            this.lblGender.Name = "lblGender";
            this.toolTip1.SetToolTip(this.lblGender, resources.GetString("lblGender.ToolTip"));
            // 
            // cmbGender
            // 
            resources.ApplyResources(this.cmbGender, "cmbGender");
            this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbGender, resources.GetString("cmbGender.Error"));
            this.sourceWarning.SetError(this.cmbGender, resources.GetString("cmbGender.Error1"));
            this.cmbGender.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbGender, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbGender.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbGender, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbGender.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbGender, ((int)(resources.GetObject("cmbGender.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbGender, ((int)(resources.GetObject("cmbGender.IconPadding1"))));
            this.cmbGender.Name = "cmbGender";
            this.toolTip1.SetToolTip(this.cmbGender, resources.GetString("cmbGender.ToolTip"));
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.errorProvider1.SetError(this.lblDate, resources.GetString("lblDate.Error"));
            this.sourceWarning.SetError(this.lblDate, resources.GetString("lblDate.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDate.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDate.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblDate, ((int)(resources.GetObject("lblDate.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblDate, ((int)(resources.GetObject("lblDate.IconPadding1"))));
            this.lblDate.Name = "lblDate";
            this.toolTip1.SetToolTip(this.lblDate, resources.GetString("lblDate.ToolTip"));
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.errorProvider1.SetError(this.lblTime, resources.GetString("lblTime.Error"));
            this.sourceWarning.SetError(this.lblTime, resources.GetString("lblTime.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTime.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTime.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblTime, ((int)(resources.GetObject("lblTime.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblTime, ((int)(resources.GetObject("lblTime.IconPadding1"))));
            this.lblTime.Name = "lblTime";
            this.toolTip1.SetToolTip(this.lblTime, resources.GetString("lblTime.ToolTip"));
            // 
            // cmbEra
            // 
            resources.ApplyResources(this.cmbEra, "cmbEra");
            this.cmbEra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbEra, resources.GetString("cmbEra.Error"));
            this.sourceWarning.SetError(this.cmbEra, resources.GetString("cmbEra.Error1"));
            this.cmbEra.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbEra, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbEra.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbEra, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbEra.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbEra, ((int)(resources.GetObject("cmbEra.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbEra, ((int)(resources.GetObject("cmbEra.IconPadding1"))));
            this.cmbEra.Name = "cmbEra";
            this.cmbEra.TabStop = false;
            this.toolTip1.SetToolTip(this.cmbEra, resources.GetString("cmbEra.ToolTip"));
            this.cmbEra.Validated += new System.EventHandler(this.cmbEra_Validated);
            // 
            // cmbCalendar
            // 
            resources.ApplyResources(this.cmbCalendar, "cmbCalendar");
            this.cmbCalendar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbCalendar, resources.GetString("cmbCalendar.Error"));
            this.sourceWarning.SetError(this.cmbCalendar, resources.GetString("cmbCalendar.Error1"));
            this.cmbCalendar.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbCalendar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbCalendar.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbCalendar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbCalendar.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbCalendar, ((int)(resources.GetObject("cmbCalendar.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbCalendar, ((int)(resources.GetObject("cmbCalendar.IconPadding1"))));
            this.cmbCalendar.Name = "cmbCalendar";
            this.cmbCalendar.TabStop = false;
            this.toolTip1.SetToolTip(this.cmbCalendar, resources.GetString("cmbCalendar.ToolTip"));
            this.cmbCalendar.Validated += new System.EventHandler(this.cmbCalendar_Validated);
            // 
            // grbLocalDT
            // 
            resources.ApplyResources(this.grbLocalDT, "grbLocalDT");
            this.grbLocalDT.Controls.Add(this.chkSaveDate);
            this.grbLocalDT.Controls.Add(this.cmbCalendar);
            this.grbLocalDT.Controls.Add(this.lblTime);
            this.grbLocalDT.Controls.Add(this.dtbDate);
            this.grbLocalDT.Controls.Add(this.btnNow);
            this.grbLocalDT.Controls.Add(this.lblDate);
            this.grbLocalDT.Controls.Add(this.cmbEra);
            this.grbLocalDT.Controls.Add(this.chkLive);
            this.grbLocalDT.Controls.Add(this.pnlDateEnd);
            this.grbLocalDT.Controls.Add(this.pnlYear);
            this.grbLocalDT.Controls.Add(this.pnlDataSource);
            this.grbLocalDT.Controls.Add(this.ttbTime);
            this.sourceWarning.SetError(this.grbLocalDT, resources.GetString("grbLocalDT.Error"));
            this.errorProvider1.SetError(this.grbLocalDT, resources.GetString("grbLocalDT.Error1"));
            this.errorProvider1.SetIconAlignment(this.grbLocalDT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbLocalDT.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.grbLocalDT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbLocalDT.IconAlignment1"))));
            this.errorProvider1.SetIconPadding(this.grbLocalDT, ((int)(resources.GetObject("grbLocalDT.IconPadding"))));
            this.sourceWarning.SetIconPadding(this.grbLocalDT, ((int)(resources.GetObject("grbLocalDT.IconPadding1"))));
            this.grbLocalDT.Name = "grbLocalDT";
            this.grbLocalDT.TabStop = false;
            this.toolTip1.SetToolTip(this.grbLocalDT, resources.GetString("grbLocalDT.ToolTip"));
            // 
            // pnlDateEnd
            // 
            resources.ApplyResources(this.pnlDateEnd, "pnlDateEnd");
            this.pnlDateEnd.Controls.Add(this.dtbDateEnd);
            this.pnlDateEnd.Controls.Add(this.lblDateEnd);
            this.errorProvider1.SetError(this.pnlDateEnd, resources.GetString("pnlDateEnd.Error"));
            this.sourceWarning.SetError(this.pnlDateEnd, resources.GetString("pnlDateEnd.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlDateEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDateEnd.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlDateEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDateEnd.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlDateEnd, ((int)(resources.GetObject("pnlDateEnd.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlDateEnd, ((int)(resources.GetObject("pnlDateEnd.IconPadding1"))));
            this.pnlDateEnd.Name = "pnlDateEnd";
            this.toolTip1.SetToolTip(this.pnlDateEnd, resources.GetString("pnlDateEnd.ToolTip"));
            // 
            // dtbDateEnd
            // 
            resources.ApplyResources(this.dtbDateEnd, "dtbDateEnd");
            this.sourceWarning.SetError(this.dtbDateEnd, resources.GetString("dtbDateEnd.Error"));
            this.errorProvider1.SetError(this.dtbDateEnd, resources.GetString("dtbDateEnd.Error1"));
            this.dtbDateEnd.Flags = 65536;
            this.sourceWarning.SetIconAlignment(this.dtbDateEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtbDateEnd.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.dtbDateEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtbDateEnd.IconAlignment1"))));
            this.errorProvider1.SetIconPadding(this.dtbDateEnd, ((int)(resources.GetObject("dtbDateEnd.IconPadding"))));
            this.sourceWarning.SetIconPadding(this.dtbDateEnd, ((int)(resources.GetObject("dtbDateEnd.IconPadding1"))));
            this.dtbDateEnd.Name = "dtbDateEnd";
            this.dtbDateEnd.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dtbDateEnd.RangeMin = new System.DateTime(((long)(0)));
            this.toolTip1.SetToolTip(this.dtbDateEnd, resources.GetString("dtbDateEnd.ToolTip"));
            this.dtbDateEnd.Validated += new System.EventHandler(this.dtbDateEnd_Validated);
            // 
            // lblDateEnd
            // 
            resources.ApplyResources(this.lblDateEnd, "lblDateEnd");
            this.errorProvider1.SetError(this.lblDateEnd, resources.GetString("lblDateEnd.Error"));
            this.sourceWarning.SetError(this.lblDateEnd, resources.GetString("lblDateEnd.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblDateEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDateEnd.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblDateEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDateEnd.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblDateEnd, ((int)(resources.GetObject("lblDateEnd.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblDateEnd, ((int)(resources.GetObject("lblDateEnd.IconPadding1"))));
            this.lblDateEnd.Name = "lblDateEnd";
            this.toolTip1.SetToolTip(this.lblDateEnd, resources.GetString("lblDateEnd.ToolTip"));
            // 
            // pnlYear
            // 
            resources.ApplyResources(this.pnlYear, "pnlYear");
            this.pnlYear.Controls.Add(this.nudYear);
            this.pnlYear.Controls.Add(this.lblYear);
            this.errorProvider1.SetError(this.pnlYear, resources.GetString("pnlYear.Error"));
            this.sourceWarning.SetError(this.pnlYear, resources.GetString("pnlYear.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlYear, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlYear.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlYear, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlYear.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlYear, ((int)(resources.GetObject("pnlYear.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlYear, ((int)(resources.GetObject("pnlYear.IconPadding1"))));
            this.pnlYear.Name = "pnlYear";
            this.toolTip1.SetToolTip(this.pnlYear, resources.GetString("pnlYear.ToolTip"));
            this.pnlYear.VisibleChanged += new System.EventHandler(this.pnlYear_VisibleChanged);
            // 
            // nudYear
            // 
            resources.ApplyResources(this.nudYear, "nudYear");
            this.sourceWarning.SetError(this.nudYear, resources.GetString("nudYear.Error"));
            this.errorProvider1.SetError(this.nudYear, resources.GetString("nudYear.Error1"));
            this.errorProvider1.SetIconAlignment(this.nudYear, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudYear.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.nudYear, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudYear.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.nudYear, ((int)(resources.GetObject("nudYear.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.nudYear, ((int)(resources.GetObject("nudYear.IconPadding1"))));
            this.nudYear.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudYear.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudYear.Name = "nudYear";
            this.toolTip1.SetToolTip(this.nudYear, resources.GetString("nudYear.ToolTip"));
            this.nudYear.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudYear.Validating += new System.ComponentModel.CancelEventHandler(this.nudYear_Validating);
            // 
            // lblYear
            // 
            resources.ApplyResources(this.lblYear, "lblYear");
            this.errorProvider1.SetError(this.lblYear, resources.GetString("lblYear.Error"));
            this.sourceWarning.SetError(this.lblYear, resources.GetString("lblYear.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblYear, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblYear.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblYear, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblYear.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblYear, ((int)(resources.GetObject("lblYear.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblYear, ((int)(resources.GetObject("lblYear.IconPadding1"))));
            this.lblYear.Name = "lblYear";
            this.toolTip1.SetToolTip(this.lblYear, resources.GetString("lblYear.ToolTip"));
            // 
            // pnlDataSource
            // 
            resources.ApplyResources(this.pnlDataSource, "pnlDataSource");
            this.pnlDataSource.Controls.Add(this.btnDSnotes);
            this.pnlDataSource.Controls.Add(this.cmbDataSource);
            this.pnlDataSource.Controls.Add(this.lblDataSource);
            this.errorProvider1.SetError(this.pnlDataSource, resources.GetString("pnlDataSource.Error"));
            this.sourceWarning.SetError(this.pnlDataSource, resources.GetString("pnlDataSource.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlDataSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDataSource.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlDataSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDataSource.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlDataSource, ((int)(resources.GetObject("pnlDataSource.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlDataSource, ((int)(resources.GetObject("pnlDataSource.IconPadding1"))));
            this.pnlDataSource.Name = "pnlDataSource";
            this.toolTip1.SetToolTip(this.pnlDataSource, resources.GetString("pnlDataSource.ToolTip"));
            // 
            // btnDSnotes
            // 
            resources.ApplyResources(this.btnDSnotes, "btnDSnotes");
            this.errorProvider1.SetError(this.btnDSnotes, resources.GetString("btnDSnotes.Error"));
            this.sourceWarning.SetError(this.btnDSnotes, resources.GetString("btnDSnotes.Error1"));
            this.errorProvider1.SetIconAlignment(this.btnDSnotes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDSnotes.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.btnDSnotes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDSnotes.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.btnDSnotes, ((int)(resources.GetObject("btnDSnotes.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.btnDSnotes, ((int)(resources.GetObject("btnDSnotes.IconPadding1"))));
            this.btnDSnotes.Image = global::Garvevia.Properties.Resources.EditWindow_16x;
            this.btnDSnotes.Name = "btnDSnotes";
            this.toolTip1.SetToolTip(this.btnDSnotes, resources.GetString("btnDSnotes.ToolTip"));
            this.btnDSnotes.UseVisualStyleBackColor = true;
            this.btnDSnotes.Click += new System.EventHandler(this.btnDSnotes_Click);
            // 
            // cmbDataSource
            // 
            resources.ApplyResources(this.cmbDataSource, "cmbDataSource");
            this.cmbDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbDataSource, resources.GetString("cmbDataSource.Error"));
            this.sourceWarning.SetError(this.cmbDataSource, resources.GetString("cmbDataSource.Error1"));
            this.cmbDataSource.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbDataSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbDataSource.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbDataSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbDataSource.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbDataSource, ((int)(resources.GetObject("cmbDataSource.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbDataSource, ((int)(resources.GetObject("cmbDataSource.IconPadding1"))));
            this.cmbDataSource.Name = "cmbDataSource";
            this.toolTip1.SetToolTip(this.cmbDataSource, resources.GetString("cmbDataSource.ToolTip"));
            // 
            // lblDataSource
            // 
            resources.ApplyResources(this.lblDataSource, "lblDataSource");
            this.errorProvider1.SetError(this.lblDataSource, resources.GetString("lblDataSource.Error"));
            this.sourceWarning.SetError(this.lblDataSource, resources.GetString("lblDataSource.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblDataSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDataSource.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblDataSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDataSource.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblDataSource, ((int)(resources.GetObject("lblDataSource.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblDataSource, ((int)(resources.GetObject("lblDataSource.IconPadding1"))));
            this.lblDataSource.Name = "lblDataSource";
            this.toolTip1.SetToolTip(this.lblDataSource, resources.GetString("lblDataSource.ToolTip"));
            // 
            // btnNow
            // 
            resources.ApplyResources(this.btnNow, "btnNow");
            this.errorProvider1.SetError(this.btnNow, resources.GetString("btnNow.Error"));
            this.sourceWarning.SetError(this.btnNow, resources.GetString("btnNow.Error1"));
            this.errorProvider1.SetIconAlignment(this.btnNow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnNow.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.btnNow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnNow.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.btnNow, ((int)(resources.GetObject("btnNow.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.btnNow, ((int)(resources.GetObject("btnNow.IconPadding1"))));
            this.btnNow.Name = "btnNow";
            this.toolTip1.SetToolTip(this.btnNow, resources.GetString("btnNow.ToolTip"));
            this.btnNow.UseVisualStyleBackColor = true;
            this.btnNow.Click += new System.EventHandler(this.btnNow_Click);
            // 
            // chkSaveDate
            // 
            resources.ApplyResources(this.chkSaveDate, "chkSaveDate");
            this.errorProvider1.SetError(this.chkSaveDate, resources.GetString("chkSaveDate.Error"));
            this.sourceWarning.SetError(this.chkSaveDate, resources.GetString("chkSaveDate.Error1"));
            this.errorProvider1.SetIconAlignment(this.chkSaveDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSaveDate.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.chkSaveDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSaveDate.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.chkSaveDate, ((int)(resources.GetObject("chkSaveDate.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.chkSaveDate, ((int)(resources.GetObject("chkSaveDate.IconPadding1"))));
            this.chkSaveDate.Image = global::Garvevia.Properties.Resources.pushpin_16xMD;
            this.chkSaveDate.Name = "chkSaveDate";
            this.toolTip1.SetToolTip(this.chkSaveDate, resources.GetString("chkSaveDate.ToolTip"));
            this.chkSaveDate.UseVisualStyleBackColor = true;
            this.chkSaveDate.CheckedChanged += new System.EventHandler(this.chkSaveDate_CheckedChanged);
            // 
            // dtbDate
            // 
            resources.ApplyResources(this.dtbDate, "dtbDate");
            this.sourceWarning.SetError(this.dtbDate, resources.GetString("dtbDate.Error"));
            this.errorProvider1.SetError(this.dtbDate, resources.GetString("dtbDate.Error1"));
            this.dtbDate.Flags = 65536;
            this.sourceWarning.SetIconAlignment(this.dtbDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtbDate.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.dtbDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtbDate.IconAlignment1"))));
            this.errorProvider1.SetIconPadding(this.dtbDate, ((int)(resources.GetObject("dtbDate.IconPadding"))));
            this.sourceWarning.SetIconPadding(this.dtbDate, ((int)(resources.GetObject("dtbDate.IconPadding1"))));
            this.dtbDate.Name = "dtbDate";
            this.dtbDate.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dtbDate.RangeMin = new System.DateTime(((long)(0)));
            this.toolTip1.SetToolTip(this.dtbDate, resources.GetString("dtbDate.ToolTip"));
            this.dtbDate.Validated += new System.EventHandler(this.cmbEra_Validated);
            // 
            // chkLive
            // 
            resources.ApplyResources(this.chkLive, "chkLive");
            this.errorProvider1.SetError(this.chkLive, resources.GetString("chkLive.Error"));
            this.sourceWarning.SetError(this.chkLive, resources.GetString("chkLive.Error1"));
            this.errorProvider1.SetIconAlignment(this.chkLive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkLive.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.chkLive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkLive.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.chkLive, ((int)(resources.GetObject("chkLive.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.chkLive, ((int)(resources.GetObject("chkLive.IconPadding1"))));
            this.chkLive.Image = global::Garvevia.Properties.Resources.Timer_16x;
            this.chkLive.Name = "chkLive";
            this.toolTip1.SetToolTip(this.chkLive, resources.GetString("chkLive.ToolTip"));
            this.chkLive.UseVisualStyleBackColor = true;
            this.chkLive.EnabledChanged += new System.EventHandler(this.chkLive_EnabledChanged);
            // 
            // ttbTime
            // 
            resources.ApplyResources(this.ttbTime, "ttbTime");
            this.sourceWarning.SetError(this.ttbTime, resources.GetString("ttbTime.Error"));
            this.errorProvider1.SetError(this.ttbTime, resources.GetString("ttbTime.Error1"));
            this.ttbTime.Flags = 393216;
            this.sourceWarning.SetIconAlignment(this.ttbTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ttbTime.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.ttbTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ttbTime.IconAlignment1"))));
            this.errorProvider1.SetIconPadding(this.ttbTime, ((int)(resources.GetObject("ttbTime.IconPadding"))));
            this.sourceWarning.SetIconPadding(this.ttbTime, ((int)(resources.GetObject("ttbTime.IconPadding1"))));
            this.ttbTime.Name = "ttbTime";
            this.ttbTime.RangeMax = new System.DateTime(1900, 1, 1, 23, 59, 59, 0);
            this.ttbTime.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.ttbTime.ShowSeconds = true;
            this.toolTip1.SetToolTip(this.ttbTime, resources.GetString("ttbTime.ToolTip"));
            this.ttbTime.Validated += new System.EventHandler(this.cmbEra_Validated);
            // 
            // cmbHouseSystem
            // 
            resources.ApplyResources(this.cmbHouseSystem, "cmbHouseSystem");
            this.cmbHouseSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbHouseSystem, resources.GetString("cmbHouseSystem.Error"));
            this.sourceWarning.SetError(this.cmbHouseSystem, resources.GetString("cmbHouseSystem.Error1"));
            this.cmbHouseSystem.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbHouseSystem, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbHouseSystem.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbHouseSystem, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbHouseSystem.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbHouseSystem, ((int)(resources.GetObject("cmbHouseSystem.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbHouseSystem, ((int)(resources.GetObject("cmbHouseSystem.IconPadding1"))));
            this.cmbHouseSystem.Name = "cmbHouseSystem";
            this.toolTip1.SetToolTip(this.cmbHouseSystem, resources.GetString("cmbHouseSystem.ToolTip"));
            // 
            // lblHouseSystem
            // 
            resources.ApplyResources(this.lblHouseSystem, "lblHouseSystem");
            this.errorProvider1.SetError(this.lblHouseSystem, resources.GetString("lblHouseSystem.Error"));
            this.sourceWarning.SetError(this.lblHouseSystem, resources.GetString("lblHouseSystem.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblHouseSystem, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHouseSystem.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblHouseSystem, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHouseSystem.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblHouseSystem, ((int)(resources.GetObject("lblHouseSystem.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblHouseSystem, ((int)(resources.GetObject("lblHouseSystem.IconPadding1"))));
            this.lblHouseSystem.Name = "lblHouseSystem";
            this.toolTip1.SetToolTip(this.lblHouseSystem, resources.GetString("lblHouseSystem.ToolTip"));
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider1.SetError(this.btnOK, resources.GetString("btnOK.Error"));
            this.sourceWarning.SetError(this.btnOK, resources.GetString("btnOK.Error1"));
            this.errorProvider1.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding1"))));
            this.btnOK.Name = "btnOK";
            this.toolTip1.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
            this.sourceWarning.SetError(this.btnCancel, resources.GetString("btnCancel.Error1"));
            this.errorProvider1.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding1"))));
            this.btnCancel.Name = "btnCancel";
            this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblMemo
            // 
            resources.ApplyResources(this.lblMemo, "lblMemo");
            this.errorProvider1.SetError(this.lblMemo, resources.GetString("lblMemo.Error"));
            this.sourceWarning.SetError(this.lblMemo, resources.GetString("lblMemo.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblMemo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMemo.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblMemo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMemo.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblMemo, ((int)(resources.GetObject("lblMemo.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblMemo, ((int)(resources.GetObject("lblMemo.IconPadding1"))));
            this.lblMemo.Name = "lblMemo";
            this.toolTip1.SetToolTip(this.lblMemo, resources.GetString("lblMemo.ToolTip"));
            // 
            // txbMemo
            // 
            resources.ApplyResources(this.txbMemo, "txbMemo");
            this.errorProvider1.SetError(this.txbMemo, resources.GetString("txbMemo.Error"));
            this.sourceWarning.SetError(this.txbMemo, resources.GetString("txbMemo.Error1"));
            this.sourceWarning.SetIconAlignment(this.txbMemo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txbMemo.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.txbMemo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txbMemo.IconAlignment1"))));
            this.errorProvider1.SetIconPadding(this.txbMemo, ((int)(resources.GetObject("txbMemo.IconPadding"))));
            this.sourceWarning.SetIconPadding(this.txbMemo, ((int)(resources.GetObject("txbMemo.IconPadding1"))));
            this.txbMemo.Name = "txbMemo";
            this.toolTip1.SetToolTip(this.txbMemo, resources.GetString("txbMemo.ToolTip"));
            this.txbMemo.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txbMemo_LinkClicked);
            this.txbMemo.Enter += new System.EventHandler(this.txbMemo_Enter);
            this.txbMemo.Leave += new System.EventHandler(this.txbMemo_Leave);
            // 
            // pnlMemo
            // 
            resources.ApplyResources(this.pnlMemo, "pnlMemo");
            this.pnlMemo.Controls.Add(this.lblMemo);
            this.pnlMemo.Controls.Add(this.btnEditMemo);
            this.pnlMemo.Controls.Add(this.btnExpandMemo);
            this.pnlMemo.Controls.Add(this.txbMemo);
            this.errorProvider1.SetError(this.pnlMemo, resources.GetString("pnlMemo.Error"));
            this.sourceWarning.SetError(this.pnlMemo, resources.GetString("pnlMemo.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlMemo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlMemo.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlMemo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlMemo.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlMemo, ((int)(resources.GetObject("pnlMemo.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlMemo, ((int)(resources.GetObject("pnlMemo.IconPadding1"))));
            this.pnlMemo.Name = "pnlMemo";
            this.toolTip1.SetToolTip(this.pnlMemo, resources.GetString("pnlMemo.ToolTip"));
            // 
            // btnEditMemo
            // 
            resources.ApplyResources(this.btnEditMemo, "btnEditMemo");
            this.errorProvider1.SetError(this.btnEditMemo, resources.GetString("btnEditMemo.Error"));
            this.sourceWarning.SetError(this.btnEditMemo, resources.GetString("btnEditMemo.Error1"));
            this.errorProvider1.SetIconAlignment(this.btnEditMemo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnEditMemo.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.btnEditMemo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnEditMemo.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.btnEditMemo, ((int)(resources.GetObject("btnEditMemo.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.btnEditMemo, ((int)(resources.GetObject("btnEditMemo.IconPadding1"))));
            this.btnEditMemo.Image = global::Garvevia.Properties.Resources.EditWindow_16x;
            this.btnEditMemo.Name = "btnEditMemo";
            this.toolTip1.SetToolTip(this.btnEditMemo, resources.GetString("btnEditMemo.ToolTip"));
            this.btnEditMemo.UseVisualStyleBackColor = true;
            this.btnEditMemo.Click += new System.EventHandler(this.btnEditMemo_Click);
            // 
            // btnExpandMemo
            // 
            resources.ApplyResources(this.btnExpandMemo, "btnExpandMemo");
            this.errorProvider1.SetError(this.btnExpandMemo, resources.GetString("btnExpandMemo.Error"));
            this.sourceWarning.SetError(this.btnExpandMemo, resources.GetString("btnExpandMemo.Error1"));
            this.errorProvider1.SetIconAlignment(this.btnExpandMemo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnExpandMemo.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.btnExpandMemo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnExpandMemo.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.btnExpandMemo, ((int)(resources.GetObject("btnExpandMemo.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.btnExpandMemo, ((int)(resources.GetObject("btnExpandMemo.IconPadding1"))));
            this.btnExpandMemo.ImageList = this.ilButton;
            this.btnExpandMemo.Name = "btnExpandMemo";
            this.toolTip1.SetToolTip(this.btnExpandMemo, resources.GetString("btnExpandMemo.ToolTip"));
            this.btnExpandMemo.UseVisualStyleBackColor = true;
            this.btnExpandMemo.Click += new System.EventHandler(this.btnExpandMemo_Click);
            // 
            // ilButton
            // 
            this.ilButton.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.ilButton, "ilButton");
            this.ilButton.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.CausesValidation = false;
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.errorProvider1.SetError(this.pnlButtons, resources.GetString("pnlButtons.Error"));
            this.sourceWarning.SetError(this.pnlButtons, resources.GetString("pnlButtons.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlButtons, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlButtons.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlButtons, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlButtons.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlButtons, ((int)(resources.GetObject("pnlButtons.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlButtons, ((int)(resources.GetObject("pnlButtons.IconPadding1"))));
            this.pnlButtons.Name = "pnlButtons";
            this.toolTip1.SetToolTip(this.pnlButtons, resources.GetString("pnlButtons.ToolTip"));
            // 
            // btnSavePreset
            // 
            resources.ApplyResources(this.btnSavePreset, "btnSavePreset");
            this.errorProvider1.SetError(this.btnSavePreset, resources.GetString("btnSavePreset.Error"));
            this.sourceWarning.SetError(this.btnSavePreset, resources.GetString("btnSavePreset.Error1"));
            this.errorProvider1.SetIconAlignment(this.btnSavePreset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSavePreset.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.btnSavePreset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSavePreset.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.btnSavePreset, ((int)(resources.GetObject("btnSavePreset.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.btnSavePreset, ((int)(resources.GetObject("btnSavePreset.IconPadding1"))));
            this.btnSavePreset.Image = global::Garvevia.Properties.Resources.saveHS;
            this.btnSavePreset.Name = "btnSavePreset";
            this.toolTip1.SetToolTip(this.btnSavePreset, resources.GetString("btnSavePreset.ToolTip"));
            this.btnSavePreset.UseVisualStyleBackColor = true;
            this.btnSavePreset.Click += new System.EventHandler(this.btnSavePreset_Click);
            // 
            // cmbPlanet1
            // 
            resources.ApplyResources(this.cmbPlanet1, "cmbPlanet1");
            this.cmbPlanet1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbPlanet1, resources.GetString("cmbPlanet1.Error"));
            this.sourceWarning.SetError(this.cmbPlanet1, resources.GetString("cmbPlanet1.Error1"));
            this.cmbPlanet1.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbPlanet1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbPlanet1.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbPlanet1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbPlanet1.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbPlanet1, ((int)(resources.GetObject("cmbPlanet1.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbPlanet1, ((int)(resources.GetObject("cmbPlanet1.IconPadding1"))));
            this.cmbPlanet1.Name = "cmbPlanet1";
            this.toolTip1.SetToolTip(this.cmbPlanet1, resources.GetString("cmbPlanet1.ToolTip"));
            this.cmbPlanet1.Validating += new System.ComponentModel.CancelEventHandler(this.cmbPlanet2_Validating);
            this.cmbPlanet1.Validated += new System.EventHandler(this.cmbPlanet2_Validated);
            // 
            // lblPlanet2
            // 
            resources.ApplyResources(this.lblPlanet2, "lblPlanet2");
            this.errorProvider1.SetError(this.lblPlanet2, resources.GetString("lblPlanet2.Error"));
            this.sourceWarning.SetError(this.lblPlanet2, resources.GetString("lblPlanet2.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblPlanet2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPlanet2.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblPlanet2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPlanet2.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblPlanet2, ((int)(resources.GetObject("lblPlanet2.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblPlanet2, ((int)(resources.GetObject("lblPlanet2.IconPadding1"))));
            this.lblPlanet2.Name = "lblPlanet2";
            this.toolTip1.SetToolTip(this.lblPlanet2, resources.GetString("lblPlanet2.ToolTip"));
            // 
            // cmbPlanet2
            // 
            resources.ApplyResources(this.cmbPlanet2, "cmbPlanet2");
            this.cmbPlanet2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbPlanet2, resources.GetString("cmbPlanet2.Error"));
            this.sourceWarning.SetError(this.cmbPlanet2, resources.GetString("cmbPlanet2.Error1"));
            this.cmbPlanet2.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbPlanet2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbPlanet2.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbPlanet2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbPlanet2.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbPlanet2, ((int)(resources.GetObject("cmbPlanet2.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbPlanet2, ((int)(resources.GetObject("cmbPlanet2.IconPadding1"))));
            this.cmbPlanet2.Name = "cmbPlanet2";
            this.toolTip1.SetToolTip(this.cmbPlanet2, resources.GetString("cmbPlanet2.ToolTip"));
            this.cmbPlanet2.SelectedValueChanged += new System.EventHandler(this.cmbPlanet2_SelectedValueChanged);
            this.cmbPlanet2.Validating += new System.ComponentModel.CancelEventHandler(this.cmbPlanet2_Validating);
            this.cmbPlanet2.Validated += new System.EventHandler(this.cmbPlanet2_Validated);
            // 
            // lblSource1
            // 
            resources.ApplyResources(this.lblSource1, "lblSource1");
            this.errorProvider1.SetError(this.lblSource1, resources.GetString("lblSource1.Error"));
            this.sourceWarning.SetError(this.lblSource1, resources.GetString("lblSource1.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblSource1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSource1.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblSource1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSource1.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblSource1, ((int)(resources.GetObject("lblSource1.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblSource1, ((int)(resources.GetObject("lblSource1.IconPadding1"))));
            this.lblSource1.Name = "lblSource1";
            this.toolTip1.SetToolTip(this.lblSource1, resources.GetString("lblSource1.ToolTip"));
            this.lblSource1.DoubleClick += new System.EventHandler(this.lblSource1_DoubleClick);
            // 
            // cmbSource1
            // 
            resources.ApplyResources(this.cmbSource1, "cmbSource1");
            this.cmbSource1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbSource1, resources.GetString("cmbSource1.Error"));
            this.sourceWarning.SetError(this.cmbSource1, resources.GetString("cmbSource1.Error1"));
            this.cmbSource1.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbSource1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbSource1.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbSource1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbSource1.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbSource1, ((int)(resources.GetObject("cmbSource1.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbSource1, ((int)(resources.GetObject("cmbSource1.IconPadding1"))));
            this.cmbSource1.Name = "cmbSource1";
            this.toolTip1.SetToolTip(this.cmbSource1, resources.GetString("cmbSource1.ToolTip"));
            this.cmbSource1.SelectedIndexChanged += new System.EventHandler(this.cmbSource1_SelectedIndexChanged);
            this.cmbSource1.VisibleChanged += new System.EventHandler(this.cmbSource1_SelectedIndexChanged);
            // 
            // cmbSource2
            // 
            resources.ApplyResources(this.cmbSource2, "cmbSource2");
            this.cmbSource2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbSource2, resources.GetString("cmbSource2.Error"));
            this.sourceWarning.SetError(this.cmbSource2, resources.GetString("cmbSource2.Error1"));
            this.cmbSource2.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbSource2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbSource2.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbSource2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbSource2.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbSource2, ((int)(resources.GetObject("cmbSource2.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbSource2, ((int)(resources.GetObject("cmbSource2.IconPadding1"))));
            this.cmbSource2.Name = "cmbSource2";
            this.toolTip1.SetToolTip(this.cmbSource2, resources.GetString("cmbSource2.ToolTip"));
            this.cmbSource2.SelectedIndexChanged += new System.EventHandler(this.cmbSource2_SelectedIndexChanged);
            this.cmbSource2.VisibleChanged += new System.EventHandler(this.cmbSource2_SelectedIndexChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // pnlSecondSource
            // 
            resources.ApplyResources(this.pnlSecondSource, "pnlSecondSource");
            this.pnlSecondSource.Controls.Add(this.pnlCompPlace);
            this.pnlSecondSource.Controls.Add(this.cmbCompHouses);
            this.pnlSecondSource.Controls.Add(this.lblCompHouses);
            this.pnlSecondSource.Controls.Add(this.cmbSource2);
            this.errorProvider1.SetError(this.pnlSecondSource, resources.GetString("pnlSecondSource.Error"));
            this.sourceWarning.SetError(this.pnlSecondSource, resources.GetString("pnlSecondSource.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlSecondSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlSecondSource.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlSecondSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlSecondSource.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlSecondSource, ((int)(resources.GetObject("pnlSecondSource.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlSecondSource, ((int)(resources.GetObject("pnlSecondSource.IconPadding1"))));
            this.pnlSecondSource.Name = "pnlSecondSource";
            this.toolTip1.SetToolTip(this.pnlSecondSource, resources.GetString("pnlSecondSource.ToolTip"));
            // 
            // pnlCompPlace
            // 
            resources.ApplyResources(this.pnlCompPlace, "pnlCompPlace");
            this.pnlCompPlace.Controls.Add(this.lblCompPlace);
            this.pnlCompPlace.Controls.Add(this.cmbCompPlace);
            this.errorProvider1.SetError(this.pnlCompPlace, resources.GetString("pnlCompPlace.Error"));
            this.sourceWarning.SetError(this.pnlCompPlace, resources.GetString("pnlCompPlace.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlCompPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlCompPlace.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlCompPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlCompPlace.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlCompPlace, ((int)(resources.GetObject("pnlCompPlace.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlCompPlace, ((int)(resources.GetObject("pnlCompPlace.IconPadding1"))));
            this.pnlCompPlace.Name = "pnlCompPlace";
            this.toolTip1.SetToolTip(this.pnlCompPlace, resources.GetString("pnlCompPlace.ToolTip"));
            this.pnlCompPlace.VisibleChanged += new System.EventHandler(this.pnlCompPlace_VisibleChanged);
            // 
            // lblCompPlace
            // 
            resources.ApplyResources(this.lblCompPlace, "lblCompPlace");
            this.errorProvider1.SetError(this.lblCompPlace, resources.GetString("lblCompPlace.Error"));
            this.sourceWarning.SetError(this.lblCompPlace, resources.GetString("lblCompPlace.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblCompPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCompPlace.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblCompPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCompPlace.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblCompPlace, ((int)(resources.GetObject("lblCompPlace.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblCompPlace, ((int)(resources.GetObject("lblCompPlace.IconPadding1"))));
            this.lblCompPlace.Name = "lblCompPlace";
            this.toolTip1.SetToolTip(this.lblCompPlace, resources.GetString("lblCompPlace.ToolTip"));
            // 
            // cmbCompPlace
            // 
            resources.ApplyResources(this.cmbCompPlace, "cmbCompPlace");
            this.cmbCompPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbCompPlace, resources.GetString("cmbCompPlace.Error"));
            this.sourceWarning.SetError(this.cmbCompPlace, resources.GetString("cmbCompPlace.Error1"));
            this.cmbCompPlace.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbCompPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbCompPlace.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbCompPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbCompPlace.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbCompPlace, ((int)(resources.GetObject("cmbCompPlace.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbCompPlace, ((int)(resources.GetObject("cmbCompPlace.IconPadding1"))));
            this.cmbCompPlace.Name = "cmbCompPlace";
            this.toolTip1.SetToolTip(this.cmbCompPlace, resources.GetString("cmbCompPlace.ToolTip"));
            this.cmbCompPlace.SelectedIndexChanged += new System.EventHandler(this.cmbCompPlace_SelectedIndexChanged);
            // 
            // cmbCompHouses
            // 
            resources.ApplyResources(this.cmbCompHouses, "cmbCompHouses");
            this.cmbCompHouses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbCompHouses, resources.GetString("cmbCompHouses.Error"));
            this.sourceWarning.SetError(this.cmbCompHouses, resources.GetString("cmbCompHouses.Error1"));
            this.cmbCompHouses.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbCompHouses, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbCompHouses.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbCompHouses, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbCompHouses.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbCompHouses, ((int)(resources.GetObject("cmbCompHouses.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbCompHouses, ((int)(resources.GetObject("cmbCompHouses.IconPadding1"))));
            this.cmbCompHouses.Name = "cmbCompHouses";
            this.toolTip1.SetToolTip(this.cmbCompHouses, resources.GetString("cmbCompHouses.ToolTip"));
            this.cmbCompHouses.SelectedIndexChanged += new System.EventHandler(this.cmbCompHouses_SelectedIndexChanged);
            // 
            // lblCompHouses
            // 
            resources.ApplyResources(this.lblCompHouses, "lblCompHouses");
            this.errorProvider1.SetError(this.lblCompHouses, resources.GetString("lblCompHouses.Error"));
            this.sourceWarning.SetError(this.lblCompHouses, resources.GetString("lblCompHouses.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblCompHouses, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCompHouses.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblCompHouses, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCompHouses.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblCompHouses, ((int)(resources.GetObject("lblCompHouses.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblCompHouses, ((int)(resources.GetObject("lblCompHouses.IconPadding1"))));
            this.lblCompHouses.Name = "lblCompHouses";
            this.toolTip1.SetToolTip(this.lblCompHouses, resources.GetString("lblCompHouses.ToolTip"));
            // 
            // pnlName
            // 
            resources.ApplyResources(this.pnlName, "pnlName");
            this.pnlName.Controls.Add(this.txbName);
            this.pnlName.Controls.Add(this.lblName);
            this.pnlName.Controls.Add(this.cmbGender);
            this.pnlName.Controls.Add(this.lblGender);
            this.errorProvider1.SetError(this.pnlName, resources.GetString("pnlName.Error"));
            this.sourceWarning.SetError(this.pnlName, resources.GetString("pnlName.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlName.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlName.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlName, ((int)(resources.GetObject("pnlName.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlName, ((int)(resources.GetObject("pnlName.IconPadding1"))));
            this.pnlName.Name = "pnlName";
            this.toolTip1.SetToolTip(this.pnlName, resources.GetString("pnlName.ToolTip"));
            // 
            // pnlDateTime
            // 
            resources.ApplyResources(this.pnlDateTime, "pnlDateTime");
            this.pnlDateTime.Controls.Add(this.grbLocalDT);
            this.errorProvider1.SetError(this.pnlDateTime, resources.GetString("pnlDateTime.Error"));
            this.sourceWarning.SetError(this.pnlDateTime, resources.GetString("pnlDateTime.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlDateTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDateTime.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlDateTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDateTime.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlDateTime, ((int)(resources.GetObject("pnlDateTime.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlDateTime, ((int)(resources.GetObject("pnlDateTime.IconPadding1"))));
            this.pnlDateTime.Name = "pnlDateTime";
            this.toolTip1.SetToolTip(this.pnlDateTime, resources.GetString("pnlDateTime.ToolTip"));
            // 
            // pnlPlace
            // 
            resources.ApplyResources(this.pnlPlace, "pnlPlace");
            this.pnlPlace.Controls.Add(this.lePlace);
            this.errorProvider1.SetError(this.pnlPlace, resources.GetString("pnlPlace.Error"));
            this.sourceWarning.SetError(this.pnlPlace, resources.GetString("pnlPlace.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlPlace.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlPlace.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlPlace, ((int)(resources.GetObject("pnlPlace.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlPlace, ((int)(resources.GetObject("pnlPlace.IconPadding1"))));
            this.pnlPlace.Name = "pnlPlace";
            this.toolTip1.SetToolTip(this.pnlPlace, resources.GetString("pnlPlace.ToolTip"));
            // 
            // lePlace
            // 
            resources.ApplyResources(this.lePlace, "lePlace");
            this.lePlace.btnDefaultPlaceVisible = true;
            this.lePlace.ChartDT = null;
            this.lePlace.chkSavePlaceVisible = true;
            this.lePlace.DisplayGMT = true;
            this.lePlace.DT = null;
            this.sourceWarning.SetError(this.lePlace, resources.GetString("lePlace.Error"));
            this.errorProvider1.SetError(this.lePlace, resources.GetString("lePlace.Error1"));
            this.errorProvider1.SetIconAlignment(this.lePlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lePlace.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.lePlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lePlace.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lePlace, ((int)(resources.GetObject("lePlace.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lePlace, ((int)(resources.GetObject("lePlace.IconPadding1"))));
            this.lePlace.KeepMJDmode = false;
            this.lePlace.Name = "lePlace";
            this.lePlace.Place = null;
            this.lePlace.PlacesDB = null;
            this.lePlace.SavePlaceChecked = false;
            this.toolTip1.SetToolTip(this.lePlace, resources.GetString("lePlace.ToolTip"));
            // 
            // pnlPeriodStep
            // 
            resources.ApplyResources(this.pnlPeriodStep, "pnlPeriodStep");
            this.pnlPeriodStep.Controls.Add(this.lblPerStep);
            this.pnlPeriodStep.Controls.Add(this.lblPM);
            this.pnlPeriodStep.Controls.Add(this.lblInterval);
            this.pnlPeriodStep.Controls.Add(this.cmbInt);
            this.pnlPeriodStep.Controls.Add(this.nudInt);
            this.pnlPeriodStep.Controls.Add(this.cmbPerStep);
            this.pnlPeriodStep.Controls.Add(this.nudPerStep);
            this.errorProvider1.SetError(this.pnlPeriodStep, resources.GetString("pnlPeriodStep.Error"));
            this.sourceWarning.SetError(this.pnlPeriodStep, resources.GetString("pnlPeriodStep.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlPeriodStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlPeriodStep.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlPeriodStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlPeriodStep.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlPeriodStep, ((int)(resources.GetObject("pnlPeriodStep.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlPeriodStep, ((int)(resources.GetObject("pnlPeriodStep.IconPadding1"))));
            this.pnlPeriodStep.Name = "pnlPeriodStep";
            this.toolTip1.SetToolTip(this.pnlPeriodStep, resources.GetString("pnlPeriodStep.ToolTip"));
            // 
            // lblPerStep
            // 
            resources.ApplyResources(this.lblPerStep, "lblPerStep");
            this.errorProvider1.SetError(this.lblPerStep, resources.GetString("lblPerStep.Error"));
            this.sourceWarning.SetError(this.lblPerStep, resources.GetString("lblPerStep.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblPerStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPerStep.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblPerStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPerStep.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblPerStep, ((int)(resources.GetObject("lblPerStep.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblPerStep, ((int)(resources.GetObject("lblPerStep.IconPadding1"))));
            this.lblPerStep.Name = "lblPerStep";
            this.toolTip1.SetToolTip(this.lblPerStep, resources.GetString("lblPerStep.ToolTip"));
            // 
            // lblPM
            // 
            resources.ApplyResources(this.lblPM, "lblPM");
            this.errorProvider1.SetError(this.lblPM, resources.GetString("lblPM.Error"));
            this.sourceWarning.SetError(this.lblPM, resources.GetString("lblPM.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblPM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPM.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblPM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPM.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblPM, ((int)(resources.GetObject("lblPM.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblPM, ((int)(resources.GetObject("lblPM.IconPadding1"))));
            this.lblPM.Name = "lblPM";
            this.toolTip1.SetToolTip(this.lblPM, resources.GetString("lblPM.ToolTip"));
            // 
            // pnlAspectar
            // 
            resources.ApplyResources(this.pnlAspectar, "pnlAspectar");
            this.pnlAspectar.Controls.Add(this.cmbAspectedChart);
            this.pnlAspectar.Controls.Add(this.lblAspectsTo);
            this.pnlAspectar.Controls.Add(this.grbAspectar);
            this.errorProvider1.SetError(this.pnlAspectar, resources.GetString("pnlAspectar.Error"));
            this.sourceWarning.SetError(this.pnlAspectar, resources.GetString("pnlAspectar.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlAspectar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlAspectar.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlAspectar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlAspectar.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlAspectar, ((int)(resources.GetObject("pnlAspectar.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlAspectar, ((int)(resources.GetObject("pnlAspectar.IconPadding1"))));
            this.pnlAspectar.Name = "pnlAspectar";
            this.toolTip1.SetToolTip(this.pnlAspectar, resources.GetString("pnlAspectar.ToolTip"));
            // 
            // cmbAspectedChart
            // 
            resources.ApplyResources(this.cmbAspectedChart, "cmbAspectedChart");
            this.cmbAspectedChart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbAspectedChart, resources.GetString("cmbAspectedChart.Error"));
            this.sourceWarning.SetError(this.cmbAspectedChart, resources.GetString("cmbAspectedChart.Error1"));
            this.cmbAspectedChart.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbAspectedChart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbAspectedChart.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbAspectedChart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbAspectedChart.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbAspectedChart, ((int)(resources.GetObject("cmbAspectedChart.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbAspectedChart, ((int)(resources.GetObject("cmbAspectedChart.IconPadding1"))));
            this.cmbAspectedChart.Name = "cmbAspectedChart";
            this.toolTip1.SetToolTip(this.cmbAspectedChart, resources.GetString("cmbAspectedChart.ToolTip"));
            // 
            // lblAspectsTo
            // 
            resources.ApplyResources(this.lblAspectsTo, "lblAspectsTo");
            this.errorProvider1.SetError(this.lblAspectsTo, resources.GetString("lblAspectsTo.Error"));
            this.sourceWarning.SetError(this.lblAspectsTo, resources.GetString("lblAspectsTo.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblAspectsTo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAspectsTo.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblAspectsTo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAspectsTo.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblAspectsTo, ((int)(resources.GetObject("lblAspectsTo.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblAspectsTo, ((int)(resources.GetObject("lblAspectsTo.IconPadding1"))));
            this.lblAspectsTo.Name = "lblAspectsTo";
            this.toolTip1.SetToolTip(this.lblAspectsTo, resources.GetString("lblAspectsTo.ToolTip"));
            // 
            // grbAspectar
            // 
            resources.ApplyResources(this.grbAspectar, "grbAspectar");
            this.grbAspectar.Controls.Add(this.cbeAspTemplate);
            this.grbAspectar.Controls.Add(this.lblAspTemplate);
            this.sourceWarning.SetError(this.grbAspectar, resources.GetString("grbAspectar.Error"));
            this.errorProvider1.SetError(this.grbAspectar, resources.GetString("grbAspectar.Error1"));
            this.errorProvider1.SetIconAlignment(this.grbAspectar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbAspectar.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.grbAspectar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbAspectar.IconAlignment1"))));
            this.errorProvider1.SetIconPadding(this.grbAspectar, ((int)(resources.GetObject("grbAspectar.IconPadding"))));
            this.sourceWarning.SetIconPadding(this.grbAspectar, ((int)(resources.GetObject("grbAspectar.IconPadding1"))));
            this.grbAspectar.Name = "grbAspectar";
            this.grbAspectar.TabStop = false;
            this.toolTip1.SetToolTip(this.grbAspectar, resources.GetString("grbAspectar.ToolTip"));
            // 
            // cbeAspTemplate
            // 
            resources.ApplyResources(this.cbeAspTemplate, "cbeAspTemplate");
            this.cbeAspTemplate.EditDialog = null;
            this.errorProvider1.SetError(this.cbeAspTemplate, resources.GetString("cbeAspTemplate.Error"));
            this.sourceWarning.SetError(this.cbeAspTemplate, resources.GetString("cbeAspTemplate.Error1"));
            this.cbeAspTemplate.FileList = null;
            this.errorProvider1.SetIconAlignment(this.cbeAspTemplate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbeAspTemplate.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.cbeAspTemplate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbeAspTemplate.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cbeAspTemplate, ((int)(resources.GetObject("cbeAspTemplate.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cbeAspTemplate, ((int)(resources.GetObject("cbeAspTemplate.IconPadding1"))));
            this.cbeAspTemplate.Name = "cbeAspTemplate";
            this.cbeAspTemplate.ObjName = "";
            this.toolTip1.SetToolTip(this.cbeAspTemplate, resources.GetString("cbeAspTemplate.ToolTip"));
            // 
            // lblAspTemplate
            // 
            resources.ApplyResources(this.lblAspTemplate, "lblAspTemplate");
            this.errorProvider1.SetError(this.lblAspTemplate, resources.GetString("lblAspTemplate.Error"));
            this.sourceWarning.SetError(this.lblAspTemplate, resources.GetString("lblAspTemplate.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblAspTemplate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAspTemplate.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblAspTemplate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAspTemplate.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblAspTemplate, ((int)(resources.GetObject("lblAspTemplate.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblAspTemplate, ((int)(resources.GetObject("lblAspTemplate.IconPadding1"))));
            this.lblAspTemplate.Name = "lblAspTemplate";
            this.toolTip1.SetToolTip(this.lblAspTemplate, resources.GetString("lblAspTemplate.ToolTip"));
            // 
            // cmbPerStep
            // 
            resources.ApplyResources(this.cmbPerStep, "cmbPerStep");
            this.cmbPerStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbPerStep, resources.GetString("cmbPerStep.Error"));
            this.sourceWarning.SetError(this.cmbPerStep, resources.GetString("cmbPerStep.Error1"));
            this.cmbPerStep.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbPerStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbPerStep.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbPerStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbPerStep.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbPerStep, ((int)(resources.GetObject("cmbPerStep.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbPerStep, ((int)(resources.GetObject("cmbPerStep.IconPadding1"))));
            this.cmbPerStep.Name = "cmbPerStep";
            this.toolTip1.SetToolTip(this.cmbPerStep, resources.GetString("cmbPerStep.ToolTip"));
            this.cmbPerStep.Validating += new System.ComponentModel.CancelEventHandler(this.periodStep_Validating);
            this.cmbPerStep.Validated += new System.EventHandler(this.periodStep_Validated);
            // 
            // nudPerStep
            // 
            resources.ApplyResources(this.nudPerStep, "nudPerStep");
            this.sourceWarning.SetError(this.nudPerStep, resources.GetString("nudPerStep.Error"));
            this.errorProvider1.SetError(this.nudPerStep, resources.GetString("nudPerStep.Error1"));
            this.errorProvider1.SetIconAlignment(this.nudPerStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudPerStep.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.nudPerStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudPerStep.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.nudPerStep, ((int)(resources.GetObject("nudPerStep.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.nudPerStep, ((int)(resources.GetObject("nudPerStep.IconPadding1"))));
            this.nudPerStep.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudPerStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPerStep.Name = "nudPerStep";
            this.toolTip1.SetToolTip(this.nudPerStep, resources.GetString("nudPerStep.ToolTip"));
            this.nudPerStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPerStep.Validating += new System.ComponentModel.CancelEventHandler(this.periodStep_Validating);
            this.nudPerStep.Validated += new System.EventHandler(this.periodStep_Validated);
            // 
            // cmbInt
            // 
            resources.ApplyResources(this.cmbInt, "cmbInt");
            this.cmbInt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbInt, resources.GetString("cmbInt.Error"));
            this.sourceWarning.SetError(this.cmbInt, resources.GetString("cmbInt.Error1"));
            this.cmbInt.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbInt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbInt.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbInt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbInt.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbInt, ((int)(resources.GetObject("cmbInt.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbInt, ((int)(resources.GetObject("cmbInt.IconPadding1"))));
            this.cmbInt.Name = "cmbInt";
            this.toolTip1.SetToolTip(this.cmbInt, resources.GetString("cmbInt.ToolTip"));
            this.cmbInt.Validating += new System.ComponentModel.CancelEventHandler(this.periodStep_Validating);
            this.cmbInt.Validated += new System.EventHandler(this.periodStep_Validated);
            // 
            // nudInt
            // 
            resources.ApplyResources(this.nudInt, "nudInt");
            this.sourceWarning.SetError(this.nudInt, resources.GetString("nudInt.Error"));
            this.errorProvider1.SetError(this.nudInt, resources.GetString("nudInt.Error1"));
            this.errorProvider1.SetIconAlignment(this.nudInt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudInt.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.nudInt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudInt.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.nudInt, ((int)(resources.GetObject("nudInt.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.nudInt, ((int)(resources.GetObject("nudInt.IconPadding1"))));
            this.nudInt.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudInt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInt.Name = "nudInt";
            this.toolTip1.SetToolTip(this.nudInt, resources.GetString("nudInt.ToolTip"));
            this.nudInt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInt.Validating += new System.ComponentModel.CancelEventHandler(this.periodStep_Validating);
            this.nudInt.Validated += new System.EventHandler(this.periodStep_Validated);
            // 
            // lblInterval
            // 
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.errorProvider1.SetError(this.lblInterval, resources.GetString("lblInterval.Error"));
            this.sourceWarning.SetError(this.lblInterval, resources.GetString("lblInterval.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblInterval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblInterval.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblInterval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblInterval.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblInterval, ((int)(resources.GetObject("lblInterval.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblInterval, ((int)(resources.GetObject("lblInterval.IconPadding1"))));
            this.lblInterval.Name = "lblInterval";
            this.toolTip1.SetToolTip(this.lblInterval, resources.GetString("lblInterval.ToolTip"));
            // 
            // cmbDuration
            // 
            resources.ApplyResources(this.cmbDuration, "cmbDuration");
            this.cmbDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbDuration, resources.GetString("cmbDuration.Error"));
            this.sourceWarning.SetError(this.cmbDuration, resources.GetString("cmbDuration.Error1"));
            this.cmbDuration.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbDuration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbDuration.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbDuration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbDuration.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbDuration, ((int)(resources.GetObject("cmbDuration.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbDuration, ((int)(resources.GetObject("cmbDuration.IconPadding1"))));
            this.cmbDuration.Items.AddRange(new object[] {
            resources.GetString("cmbDuration.Items"),
            resources.GetString("cmbDuration.Items1"),
            resources.GetString("cmbDuration.Items2"),
            resources.GetString("cmbDuration.Items3"),
            resources.GetString("cmbDuration.Items4")});
            this.cmbDuration.Name = "cmbDuration";
            this.toolTip1.SetToolTip(this.cmbDuration, resources.GetString("cmbDuration.ToolTip"));
            // 
            // pnlGestationalAge
            // 
            resources.ApplyResources(this.pnlGestationalAge, "pnlGestationalAge");
            this.pnlGestationalAge.Controls.Add(this.lblDuration);
            this.pnlGestationalAge.Controls.Add(this.cmbDuration);
            this.errorProvider1.SetError(this.pnlGestationalAge, resources.GetString("pnlGestationalAge.Error"));
            this.sourceWarning.SetError(this.pnlGestationalAge, resources.GetString("pnlGestationalAge.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlGestationalAge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlGestationalAge.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlGestationalAge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlGestationalAge.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlGestationalAge, ((int)(resources.GetObject("pnlGestationalAge.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlGestationalAge, ((int)(resources.GetObject("pnlGestationalAge.IconPadding1"))));
            this.pnlGestationalAge.Name = "pnlGestationalAge";
            this.toolTip1.SetToolTip(this.pnlGestationalAge, resources.GetString("pnlGestationalAge.ToolTip"));
            // 
            // lblDuration
            // 
            resources.ApplyResources(this.lblDuration, "lblDuration");
            this.errorProvider1.SetError(this.lblDuration, resources.GetString("lblDuration.Error"));
            this.sourceWarning.SetError(this.lblDuration, resources.GetString("lblDuration.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblDuration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDuration.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblDuration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDuration.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblDuration, ((int)(resources.GetObject("lblDuration.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblDuration, ((int)(resources.GetObject("lblDuration.IconPadding1"))));
            this.lblDuration.Name = "lblDuration";
            this.toolTip1.SetToolTip(this.lblDuration, resources.GetString("lblDuration.ToolTip"));
            // 
            // pnlHS
            // 
            resources.ApplyResources(this.pnlHS, "pnlHS");
            this.pnlHS.Controls.Add(this.pnlProgrMCCalc);
            this.pnlHS.Controls.Add(this.cmbHouseSystem);
            this.pnlHS.Controls.Add(this.lblHouseSystem);
            this.errorProvider1.SetError(this.pnlHS, resources.GetString("pnlHS.Error"));
            this.sourceWarning.SetError(this.pnlHS, resources.GetString("pnlHS.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlHS, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlHS.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlHS, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlHS.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlHS, ((int)(resources.GetObject("pnlHS.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlHS, ((int)(resources.GetObject("pnlHS.IconPadding1"))));
            this.pnlHS.Name = "pnlHS";
            this.toolTip1.SetToolTip(this.pnlHS, resources.GetString("pnlHS.ToolTip"));
            // 
            // pnlProgrMCCalc
            // 
            resources.ApplyResources(this.pnlProgrMCCalc, "pnlProgrMCCalc");
            this.pnlProgrMCCalc.Controls.Add(this.lblMCCalc);
            this.pnlProgrMCCalc.Controls.Add(this.cmbProgrMCCalc);
            this.errorProvider1.SetError(this.pnlProgrMCCalc, resources.GetString("pnlProgrMCCalc.Error"));
            this.sourceWarning.SetError(this.pnlProgrMCCalc, resources.GetString("pnlProgrMCCalc.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlProgrMCCalc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProgrMCCalc.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlProgrMCCalc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProgrMCCalc.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlProgrMCCalc, ((int)(resources.GetObject("pnlProgrMCCalc.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlProgrMCCalc, ((int)(resources.GetObject("pnlProgrMCCalc.IconPadding1"))));
            this.pnlProgrMCCalc.Name = "pnlProgrMCCalc";
            this.toolTip1.SetToolTip(this.pnlProgrMCCalc, resources.GetString("pnlProgrMCCalc.ToolTip"));
            // 
            // lblMCCalc
            // 
            resources.ApplyResources(this.lblMCCalc, "lblMCCalc");
            this.errorProvider1.SetError(this.lblMCCalc, resources.GetString("lblMCCalc.Error"));
            this.sourceWarning.SetError(this.lblMCCalc, resources.GetString("lblMCCalc.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblMCCalc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMCCalc.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblMCCalc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMCCalc.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblMCCalc, ((int)(resources.GetObject("lblMCCalc.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblMCCalc, ((int)(resources.GetObject("lblMCCalc.IconPadding1"))));
            this.lblMCCalc.Name = "lblMCCalc";
            this.toolTip1.SetToolTip(this.lblMCCalc, resources.GetString("lblMCCalc.ToolTip"));
            // 
            // cmbProgrMCCalc
            // 
            resources.ApplyResources(this.cmbProgrMCCalc, "cmbProgrMCCalc");
            this.cmbProgrMCCalc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbProgrMCCalc, resources.GetString("cmbProgrMCCalc.Error"));
            this.sourceWarning.SetError(this.cmbProgrMCCalc, resources.GetString("cmbProgrMCCalc.Error1"));
            this.cmbProgrMCCalc.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbProgrMCCalc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbProgrMCCalc.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbProgrMCCalc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbProgrMCCalc.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbProgrMCCalc, ((int)(resources.GetObject("cmbProgrMCCalc.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbProgrMCCalc, ((int)(resources.GetObject("cmbProgrMCCalc.IconPadding1"))));
            this.cmbProgrMCCalc.Name = "cmbProgrMCCalc";
            this.toolTip1.SetToolTip(this.cmbProgrMCCalc, resources.GetString("cmbProgrMCCalc.ToolTip"));
            // 
            // pnlSys
            // 
            resources.ApplyResources(this.pnlSys, "pnlSys");
            this.pnlSys.Controls.Add(this.lblSys);
            this.pnlSys.Controls.Add(this.cmbSysCoor);
            this.errorProvider1.SetError(this.pnlSys, resources.GetString("pnlSys.Error"));
            this.sourceWarning.SetError(this.pnlSys, resources.GetString("pnlSys.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlSys, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlSys.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlSys, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlSys.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlSys, ((int)(resources.GetObject("pnlSys.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlSys, ((int)(resources.GetObject("pnlSys.IconPadding1"))));
            this.pnlSys.Name = "pnlSys";
            this.toolTip1.SetToolTip(this.pnlSys, resources.GetString("pnlSys.ToolTip"));
            // 
            // lblSys
            // 
            resources.ApplyResources(this.lblSys, "lblSys");
            this.errorProvider1.SetError(this.lblSys, resources.GetString("lblSys.Error"));
            this.sourceWarning.SetError(this.lblSys, resources.GetString("lblSys.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblSys, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSys.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblSys, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSys.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblSys, ((int)(resources.GetObject("lblSys.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblSys, ((int)(resources.GetObject("lblSys.IconPadding1"))));
            this.lblSys.Name = "lblSys";
            this.toolTip1.SetToolTip(this.lblSys, resources.GetString("lblSys.ToolTip"));
            // 
            // cmbSysCoor
            // 
            resources.ApplyResources(this.cmbSysCoor, "cmbSysCoor");
            this.cmbSysCoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbSysCoor, resources.GetString("cmbSysCoor.Error"));
            this.sourceWarning.SetError(this.cmbSysCoor, resources.GetString("cmbSysCoor.Error1"));
            this.cmbSysCoor.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbSysCoor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbSysCoor.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbSysCoor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbSysCoor.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbSysCoor, ((int)(resources.GetObject("cmbSysCoor.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbSysCoor, ((int)(resources.GetObject("cmbSysCoor.IconPadding1"))));
            this.cmbSysCoor.Name = "cmbSysCoor";
            this.toolTip1.SetToolTip(this.cmbSysCoor, resources.GetString("cmbSysCoor.ToolTip"));
            // 
            // pnlCalcMethod
            // 
            resources.ApplyResources(this.pnlCalcMethod, "pnlCalcMethod");
            this.pnlCalcMethod.Controls.Add(this.grbCalcMethod);
            this.errorProvider1.SetError(this.pnlCalcMethod, resources.GetString("pnlCalcMethod.Error"));
            this.sourceWarning.SetError(this.pnlCalcMethod, resources.GetString("pnlCalcMethod.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlCalcMethod, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlCalcMethod.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlCalcMethod, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlCalcMethod.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlCalcMethod, ((int)(resources.GetObject("pnlCalcMethod.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlCalcMethod, ((int)(resources.GetObject("pnlCalcMethod.IconPadding1"))));
            this.pnlCalcMethod.Name = "pnlCalcMethod";
            this.toolTip1.SetToolTip(this.pnlCalcMethod, resources.GetString("pnlCalcMethod.ToolTip"));
            // 
            // grbCalcMethod
            // 
            resources.ApplyResources(this.grbCalcMethod, "grbCalcMethod");
            this.grbCalcMethod.Controls.Add(this.btnSavePreset);
            this.grbCalcMethod.Controls.Add(this.pnlPlanet2);
            this.grbCalcMethod.Controls.Add(this.pnlDays);
            this.grbCalcMethod.Controls.Add(this.pnlForDays);
            this.grbCalcMethod.Controls.Add(this.pnlDegrees);
            this.grbCalcMethod.Controls.Add(this.pnlPlanet1);
            this.grbCalcMethod.Controls.Add(this.pnlSys);
            this.sourceWarning.SetError(this.grbCalcMethod, resources.GetString("grbCalcMethod.Error"));
            this.errorProvider1.SetError(this.grbCalcMethod, resources.GetString("grbCalcMethod.Error1"));
            this.errorProvider1.SetIconAlignment(this.grbCalcMethod, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbCalcMethod.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.grbCalcMethod, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbCalcMethod.IconAlignment1"))));
            this.errorProvider1.SetIconPadding(this.grbCalcMethod, ((int)(resources.GetObject("grbCalcMethod.IconPadding"))));
            this.sourceWarning.SetIconPadding(this.grbCalcMethod, ((int)(resources.GetObject("grbCalcMethod.IconPadding1"))));
            this.grbCalcMethod.Name = "grbCalcMethod";
            this.grbCalcMethod.TabStop = false;
            this.toolTip1.SetToolTip(this.grbCalcMethod, resources.GetString("grbCalcMethod.ToolTip"));
            // 
            // pnlForDays
            // 
            resources.ApplyResources(this.pnlForDays, "pnlForDays");
            this.pnlForDays.Controls.Add(this.nudForDays);
            this.pnlForDays.Controls.Add(this.lblForDays);
            this.errorProvider1.SetError(this.pnlForDays, resources.GetString("pnlForDays.Error"));
            this.sourceWarning.SetError(this.pnlForDays, resources.GetString("pnlForDays.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlForDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlForDays.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlForDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlForDays.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlForDays, ((int)(resources.GetObject("pnlForDays.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlForDays, ((int)(resources.GetObject("pnlForDays.IconPadding1"))));
            this.pnlForDays.Name = "pnlForDays";
            this.toolTip1.SetToolTip(this.pnlForDays, resources.GetString("pnlForDays.ToolTip"));
            // 
            // lblForDays
            // 
            resources.ApplyResources(this.lblForDays, "lblForDays");
            this.errorProvider1.SetError(this.lblForDays, resources.GetString("lblForDays.Error"));
            this.sourceWarning.SetError(this.lblForDays, resources.GetString("lblForDays.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblForDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblForDays.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblForDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblForDays.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblForDays, ((int)(resources.GetObject("lblForDays.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblForDays, ((int)(resources.GetObject("lblForDays.IconPadding1"))));
            this.lblForDays.Name = "lblForDays";
            this.toolTip1.SetToolTip(this.lblForDays, resources.GetString("lblForDays.ToolTip"));
            // 
            // nudForDays
            // 
            resources.ApplyResources(this.nudForDays, "nudForDays");
            this.nudForDays.DecimalPlaces = 4;
            this.sourceWarning.SetError(this.nudForDays, resources.GetString("nudForDays.Error"));
            this.errorProvider1.SetError(this.nudForDays, resources.GetString("nudForDays.Error1"));
            this.errorProvider1.SetIconAlignment(this.nudForDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudForDays.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.nudForDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudForDays.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.nudForDays, ((int)(resources.GetObject("nudForDays.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.nudForDays, ((int)(resources.GetObject("nudForDays.IconPadding1"))));
            this.nudForDays.Maximum = new decimal(new int[] {
            36600,
            0,
            0,
            0});
            this.nudForDays.Name = "nudForDays";
            this.toolTip1.SetToolTip(this.nudForDays, resources.GetString("nudForDays.ToolTip"));
            this.nudForDays.Value = new decimal(new int[] {
            3652422,
            0,
            0,
            262144});
            // 
            // pnlDegrees
            // 
            resources.ApplyResources(this.pnlDegrees, "pnlDegrees");
            this.pnlDegrees.Controls.Add(this.lblDegrees);
            this.pnlDegrees.Controls.Add(this.dtbDegrees);
            this.errorProvider1.SetError(this.pnlDegrees, resources.GetString("pnlDegrees.Error"));
            this.sourceWarning.SetError(this.pnlDegrees, resources.GetString("pnlDegrees.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlDegrees, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDegrees.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlDegrees, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDegrees.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlDegrees, ((int)(resources.GetObject("pnlDegrees.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlDegrees, ((int)(resources.GetObject("pnlDegrees.IconPadding1"))));
            this.pnlDegrees.Name = "pnlDegrees";
            this.toolTip1.SetToolTip(this.pnlDegrees, resources.GetString("pnlDegrees.ToolTip"));
            // 
            // lblDegrees
            // 
            resources.ApplyResources(this.lblDegrees, "lblDegrees");
            this.errorProvider1.SetError(this.lblDegrees, resources.GetString("lblDegrees.Error"));
            this.sourceWarning.SetError(this.lblDegrees, resources.GetString("lblDegrees.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblDegrees, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDegrees.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblDegrees, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDegrees.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblDegrees, ((int)(resources.GetObject("lblDegrees.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblDegrees, ((int)(resources.GetObject("lblDegrees.IconPadding1"))));
            this.lblDegrees.Name = "lblDegrees";
            this.toolTip1.SetToolTip(this.lblDegrees, resources.GetString("lblDegrees.ToolTip"));
            // 
            // dtbDegrees
            // 
            resources.ApplyResources(this.dtbDegrees, "dtbDegrees");
            this.dtbDegrees.EditMode = DegreeEditMode.SignedFree;
            this.errorProvider1.SetError(this.dtbDegrees, resources.GetString("dtbDegrees.Error"));
            this.sourceWarning.SetError(this.dtbDegrees, resources.GetString("dtbDegrees.Error1"));
            this.dtbDegrees.Flags = 393216;
            this.errorProvider1.SetIconAlignment(this.dtbDegrees, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtbDegrees.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.dtbDegrees, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtbDegrees.IconAlignment1"))));
            this.errorProvider1.SetIconPadding(this.dtbDegrees, ((int)(resources.GetObject("dtbDegrees.IconPadding"))));
            this.sourceWarning.SetIconPadding(this.dtbDegrees, ((int)(resources.GetObject("dtbDegrees.IconPadding1"))));
            this.dtbDegrees.Name = "dtbDegrees";
            this.dtbDegrees.ShowSeconds = true;
            this.toolTip1.SetToolTip(this.dtbDegrees, resources.GetString("dtbDegrees.ToolTip"));
            this.dtbDegrees.Validated += new System.EventHandler(this.dtbDegrees_Validated);
            // 
            // pnlPlanet1
            // 
            resources.ApplyResources(this.pnlPlanet1, "pnlPlanet1");
            this.pnlPlanet1.Controls.Add(this.lblPlanet1);
            this.pnlPlanet1.Controls.Add(this.cmbPlanet1);
            this.errorProvider1.SetError(this.pnlPlanet1, resources.GetString("pnlPlanet1.Error"));
            this.sourceWarning.SetError(this.pnlPlanet1, resources.GetString("pnlPlanet1.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlPlanet1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlPlanet1.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlPlanet1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlPlanet1.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlPlanet1, ((int)(resources.GetObject("pnlPlanet1.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlPlanet1, ((int)(resources.GetObject("pnlPlanet1.IconPadding1"))));
            this.pnlPlanet1.Name = "pnlPlanet1";
            this.toolTip1.SetToolTip(this.pnlPlanet1, resources.GetString("pnlPlanet1.ToolTip"));
            // 
            // lblPlanet1
            // 
            resources.ApplyResources(this.lblPlanet1, "lblPlanet1");
            this.errorProvider1.SetError(this.lblPlanet1, resources.GetString("lblPlanet1.Error"));
            this.sourceWarning.SetError(this.lblPlanet1, resources.GetString("lblPlanet1.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblPlanet1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPlanet1.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblPlanet1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPlanet1.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblPlanet1, ((int)(resources.GetObject("lblPlanet1.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblPlanet1, ((int)(resources.GetObject("lblPlanet1.IconPadding1"))));
            this.lblPlanet1.Name = "lblPlanet1";
            this.toolTip1.SetToolTip(this.lblPlanet1, resources.GetString("lblPlanet1.ToolTip"));
            // 
            // pnlDays
            // 
            resources.ApplyResources(this.pnlDays, "pnlDays");
            this.pnlDays.Controls.Add(this.lblDays);
            this.pnlDays.Controls.Add(this.nudDays);
            this.errorProvider1.SetError(this.pnlDays, resources.GetString("pnlDays.Error"));
            this.sourceWarning.SetError(this.pnlDays, resources.GetString("pnlDays.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDays.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDays.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlDays, ((int)(resources.GetObject("pnlDays.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlDays, ((int)(resources.GetObject("pnlDays.IconPadding1"))));
            this.pnlDays.Name = "pnlDays";
            this.toolTip1.SetToolTip(this.pnlDays, resources.GetString("pnlDays.ToolTip"));
            // 
            // lblDays
            // 
            resources.ApplyResources(this.lblDays, "lblDays");
            this.errorProvider1.SetError(this.lblDays, resources.GetString("lblDays.Error"));
            this.sourceWarning.SetError(this.lblDays, resources.GetString("lblDays.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDays.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDays.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblDays, ((int)(resources.GetObject("lblDays.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblDays, ((int)(resources.GetObject("lblDays.IconPadding1"))));
            this.lblDays.Name = "lblDays";
            this.toolTip1.SetToolTip(this.lblDays, resources.GetString("lblDays.ToolTip"));
            // 
            // nudDays
            // 
            resources.ApplyResources(this.nudDays, "nudDays");
            this.nudDays.DecimalPlaces = 4;
            this.sourceWarning.SetError(this.nudDays, resources.GetString("nudDays.Error"));
            this.errorProvider1.SetError(this.nudDays, resources.GetString("nudDays.Error1"));
            this.errorProvider1.SetIconAlignment(this.nudDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudDays.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.nudDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudDays.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.nudDays, ((int)(resources.GetObject("nudDays.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.nudDays, ((int)(resources.GetObject("nudDays.IconPadding1"))));
            this.nudDays.Maximum = new decimal(new int[] {
            36600,
            0,
            0,
            0});
            this.nudDays.Minimum = new decimal(new int[] {
            36600,
            0,
            0,
            -2147483648});
            this.nudDays.Name = "nudDays";
            this.toolTip1.SetToolTip(this.nudDays, resources.GetString("nudDays.ToolTip"));
            this.nudDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnlPlanet2
            // 
            resources.ApplyResources(this.pnlPlanet2, "pnlPlanet2");
            this.pnlPlanet2.Controls.Add(this.lblPlanet2);
            this.pnlPlanet2.Controls.Add(this.cmbPlanet2);
            this.errorProvider1.SetError(this.pnlPlanet2, resources.GetString("pnlPlanet2.Error"));
            this.sourceWarning.SetError(this.pnlPlanet2, resources.GetString("pnlPlanet2.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlPlanet2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlPlanet2.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlPlanet2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlPlanet2.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlPlanet2, ((int)(resources.GetObject("pnlPlanet2.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlPlanet2, ((int)(resources.GetObject("pnlPlanet2.IconPadding1"))));
            this.pnlPlanet2.Name = "pnlPlanet2";
            this.toolTip1.SetToolTip(this.pnlPlanet2, resources.GetString("pnlPlanet2.ToolTip"));
            // 
            // pnlSource
            // 
            resources.ApplyResources(this.pnlSource, "pnlSource");
            this.pnlSource.Controls.Add(this.lblSource1);
            this.pnlSource.Controls.Add(this.cmbSource1);
            this.pnlSource.Controls.Add(this.chkSaveSource);
            this.errorProvider1.SetError(this.pnlSource, resources.GetString("pnlSource.Error"));
            this.sourceWarning.SetError(this.pnlSource, resources.GetString("pnlSource.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlSource.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlSource.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlSource, ((int)(resources.GetObject("pnlSource.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlSource, ((int)(resources.GetObject("pnlSource.IconPadding1"))));
            this.pnlSource.Name = "pnlSource";
            this.toolTip1.SetToolTip(this.pnlSource, resources.GetString("pnlSource.ToolTip"));
            // 
            // chkSaveSource
            // 
            resources.ApplyResources(this.chkSaveSource, "chkSaveSource");
            this.errorProvider1.SetError(this.chkSaveSource, resources.GetString("chkSaveSource.Error"));
            this.sourceWarning.SetError(this.chkSaveSource, resources.GetString("chkSaveSource.Error1"));
            this.errorProvider1.SetIconAlignment(this.chkSaveSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSaveSource.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.chkSaveSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSaveSource.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.chkSaveSource, ((int)(resources.GetObject("chkSaveSource.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.chkSaveSource, ((int)(resources.GetObject("chkSaveSource.IconPadding1"))));
            this.chkSaveSource.Image = global::Garvevia.Properties.Resources.pushpin_16xMD;
            this.chkSaveSource.Name = "chkSaveSource";
            this.toolTip1.SetToolTip(this.chkSaveSource, resources.GetString("chkSaveSource.ToolTip"));
            this.chkSaveSource.UseVisualStyleBackColor = true;
            this.chkSaveSource.CheckedChanged += new System.EventHandler(this.chkSaveSource_CheckedChanged);
            // 
            // pnlThAdvanced
            // 
            resources.ApplyResources(this.pnlThAdvanced, "pnlThAdvanced");
            this.pnlThAdvanced.Controls.Add(this.grbTrutinaHermetis);
            this.errorProvider1.SetError(this.pnlThAdvanced, resources.GetString("pnlThAdvanced.Error"));
            this.sourceWarning.SetError(this.pnlThAdvanced, resources.GetString("pnlThAdvanced.Error1"));
            this.sourceWarning.SetIconAlignment(this.pnlThAdvanced, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlThAdvanced.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.pnlThAdvanced, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlThAdvanced.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.pnlThAdvanced, ((int)(resources.GetObject("pnlThAdvanced.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.pnlThAdvanced, ((int)(resources.GetObject("pnlThAdvanced.IconPadding1"))));
            this.pnlThAdvanced.Name = "pnlThAdvanced";
            this.toolTip1.SetToolTip(this.pnlThAdvanced, resources.GetString("pnlThAdvanced.ToolTip"));
            // 
            // grbTrutinaHermetis
            // 
            resources.ApplyResources(this.grbTrutinaHermetis, "grbTrutinaHermetis");
            this.grbTrutinaHermetis.Controls.Add(this.chkTHTrueHor);
            this.grbTrutinaHermetis.Controls.Add(this.chkWithinTheSign);
            this.grbTrutinaHermetis.Controls.Add(this.lblPrenatalAxis);
            this.grbTrutinaHermetis.Controls.Add(this.nudOrb);
            this.grbTrutinaHermetis.Controls.Add(this.cmbNatalAxis);
            this.grbTrutinaHermetis.Controls.Add(this.lblOrb);
            this.grbTrutinaHermetis.Controls.Add(this.lblNatalAxis);
            this.grbTrutinaHermetis.Controls.Add(this.cmbPrenatalAxis);
            this.sourceWarning.SetError(this.grbTrutinaHermetis, resources.GetString("grbTrutinaHermetis.Error"));
            this.errorProvider1.SetError(this.grbTrutinaHermetis, resources.GetString("grbTrutinaHermetis.Error1"));
            this.errorProvider1.SetIconAlignment(this.grbTrutinaHermetis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbTrutinaHermetis.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.grbTrutinaHermetis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbTrutinaHermetis.IconAlignment1"))));
            this.errorProvider1.SetIconPadding(this.grbTrutinaHermetis, ((int)(resources.GetObject("grbTrutinaHermetis.IconPadding"))));
            this.sourceWarning.SetIconPadding(this.grbTrutinaHermetis, ((int)(resources.GetObject("grbTrutinaHermetis.IconPadding1"))));
            this.grbTrutinaHermetis.Name = "grbTrutinaHermetis";
            this.grbTrutinaHermetis.TabStop = false;
            this.toolTip1.SetToolTip(this.grbTrutinaHermetis, resources.GetString("grbTrutinaHermetis.ToolTip"));
            // 
            // chkWithinTheSign
            // 
            resources.ApplyResources(this.chkWithinTheSign, "chkWithinTheSign");
            this.chkWithinTheSign.Checked = global::Garvevia.Properties.Settings.Default.THWithinTheSign;
            this.chkWithinTheSign.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWithinTheSign.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Garvevia.Properties.Settings.Default, "THWithinTheSign", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.errorProvider1.SetError(this.chkWithinTheSign, resources.GetString("chkWithinTheSign.Error"));
            this.sourceWarning.SetError(this.chkWithinTheSign, resources.GetString("chkWithinTheSign.Error1"));
            this.errorProvider1.SetIconAlignment(this.chkWithinTheSign, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkWithinTheSign.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.chkWithinTheSign, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkWithinTheSign.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.chkWithinTheSign, ((int)(resources.GetObject("chkWithinTheSign.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.chkWithinTheSign, ((int)(resources.GetObject("chkWithinTheSign.IconPadding1"))));
            this.chkWithinTheSign.Name = "chkWithinTheSign";
            this.toolTip1.SetToolTip(this.chkWithinTheSign, resources.GetString("chkWithinTheSign.ToolTip"));
            this.chkWithinTheSign.UseVisualStyleBackColor = true;
            // 
            // lblPrenatalAxis
            // 
            resources.ApplyResources(this.lblPrenatalAxis, "lblPrenatalAxis");
            this.errorProvider1.SetError(this.lblPrenatalAxis, resources.GetString("lblPrenatalAxis.Error"));
            this.sourceWarning.SetError(this.lblPrenatalAxis, resources.GetString("lblPrenatalAxis.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblPrenatalAxis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPrenatalAxis.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblPrenatalAxis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPrenatalAxis.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblPrenatalAxis, ((int)(resources.GetObject("lblPrenatalAxis.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblPrenatalAxis, ((int)(resources.GetObject("lblPrenatalAxis.IconPadding1"))));
            this.lblPrenatalAxis.Name = "lblPrenatalAxis";
            this.toolTip1.SetToolTip(this.lblPrenatalAxis, resources.GetString("lblPrenatalAxis.ToolTip"));
            // 
            // cmbNatalAxis
            // 
            resources.ApplyResources(this.cmbNatalAxis, "cmbNatalAxis");
            this.cmbNatalAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNatalAxis.DropDownWidth = 328;
            this.errorProvider1.SetError(this.cmbNatalAxis, resources.GetString("cmbNatalAxis.Error"));
            this.sourceWarning.SetError(this.cmbNatalAxis, resources.GetString("cmbNatalAxis.Error1"));
            this.cmbNatalAxis.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbNatalAxis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbNatalAxis.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbNatalAxis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbNatalAxis.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbNatalAxis, ((int)(resources.GetObject("cmbNatalAxis.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbNatalAxis, ((int)(resources.GetObject("cmbNatalAxis.IconPadding1"))));
            this.cmbNatalAxis.Name = "cmbNatalAxis";
            this.toolTip1.SetToolTip(this.cmbNatalAxis, resources.GetString("cmbNatalAxis.ToolTip"));
            // 
            // cmbPrenatalAxis
            // 
            resources.ApplyResources(this.cmbPrenatalAxis, "cmbPrenatalAxis");
            this.cmbPrenatalAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cmbPrenatalAxis, resources.GetString("cmbPrenatalAxis.Error"));
            this.sourceWarning.SetError(this.cmbPrenatalAxis, resources.GetString("cmbPrenatalAxis.Error1"));
            this.cmbPrenatalAxis.FormattingEnabled = true;
            this.sourceWarning.SetIconAlignment(this.cmbPrenatalAxis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbPrenatalAxis.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.cmbPrenatalAxis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbPrenatalAxis.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.cmbPrenatalAxis, ((int)(resources.GetObject("cmbPrenatalAxis.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.cmbPrenatalAxis, ((int)(resources.GetObject("cmbPrenatalAxis.IconPadding1"))));
            this.cmbPrenatalAxis.Name = "cmbPrenatalAxis";
            this.toolTip1.SetToolTip(this.cmbPrenatalAxis, resources.GetString("cmbPrenatalAxis.ToolTip"));
            // 
            // lblNatalAxis
            // 
            resources.ApplyResources(this.lblNatalAxis, "lblNatalAxis");
            this.errorProvider1.SetError(this.lblNatalAxis, resources.GetString("lblNatalAxis.Error"));
            this.sourceWarning.SetError(this.lblNatalAxis, resources.GetString("lblNatalAxis.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblNatalAxis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNatalAxis.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblNatalAxis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNatalAxis.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblNatalAxis, ((int)(resources.GetObject("lblNatalAxis.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblNatalAxis, ((int)(resources.GetObject("lblNatalAxis.IconPadding1"))));
            this.lblNatalAxis.Name = "lblNatalAxis";
            this.toolTip1.SetToolTip(this.lblNatalAxis, resources.GetString("lblNatalAxis.ToolTip"));
            // 
            // lblOrb
            // 
            resources.ApplyResources(this.lblOrb, "lblOrb");
            this.errorProvider1.SetError(this.lblOrb, resources.GetString("lblOrb.Error"));
            this.sourceWarning.SetError(this.lblOrb, resources.GetString("lblOrb.Error1"));
            this.sourceWarning.SetIconAlignment(this.lblOrb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblOrb.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.lblOrb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblOrb.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.lblOrb, ((int)(resources.GetObject("lblOrb.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.lblOrb, ((int)(resources.GetObject("lblOrb.IconPadding1"))));
            this.lblOrb.Name = "lblOrb";
            this.toolTip1.SetToolTip(this.lblOrb, resources.GetString("lblOrb.ToolTip"));
            // 
            // nudOrb
            // 
            resources.ApplyResources(this.nudOrb, "nudOrb");
            this.nudOrb.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Garvevia.Properties.Settings.Default, "THOrb", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudOrb.DecimalPlaces = 1;
            this.sourceWarning.SetError(this.nudOrb, resources.GetString("nudOrb.Error"));
            this.errorProvider1.SetError(this.nudOrb, resources.GetString("nudOrb.Error1"));
            this.errorProvider1.SetIconAlignment(this.nudOrb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudOrb.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.nudOrb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudOrb.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.nudOrb, ((int)(resources.GetObject("nudOrb.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.nudOrb, ((int)(resources.GetObject("nudOrb.IconPadding1"))));
            this.nudOrb.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudOrb.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudOrb.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudOrb.Name = "nudOrb";
            this.toolTip1.SetToolTip(this.nudOrb, resources.GetString("nudOrb.ToolTip"));
            this.nudOrb.Value = global::Garvevia.Properties.Settings.Default.THOrb;
            // 
            // chkTHTrueHor
            // 
            resources.ApplyResources(this.chkTHTrueHor, "chkTHTrueHor");
            this.chkTHTrueHor.Checked = global::Garvevia.Properties.Settings.Default.THTrueHor;
            this.chkTHTrueHor.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Garvevia.Properties.Settings.Default, "THTrueHor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.errorProvider1.SetError(this.chkTHTrueHor, resources.GetString("chkTHTrueHor.Error"));
            this.sourceWarning.SetError(this.chkTHTrueHor, resources.GetString("chkTHTrueHor.Error1"));
            this.errorProvider1.SetIconAlignment(this.chkTHTrueHor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkTHTrueHor.IconAlignment"))));
            this.sourceWarning.SetIconAlignment(this.chkTHTrueHor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkTHTrueHor.IconAlignment1"))));
            this.sourceWarning.SetIconPadding(this.chkTHTrueHor, ((int)(resources.GetObject("chkTHTrueHor.IconPadding"))));
            this.errorProvider1.SetIconPadding(this.chkTHTrueHor, ((int)(resources.GetObject("chkTHTrueHor.IconPadding1"))));
            this.chkTHTrueHor.Name = "chkTHTrueHor";
            this.toolTip1.SetToolTip(this.chkTHTrueHor, resources.GetString("chkTHTrueHor.ToolTip"));
            this.chkTHTrueHor.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // sourceWarning
            // 
            this.sourceWarning.ContainerControl = this;
            resources.ApplyResources(this.sourceWarning, "sourceWarning");
            // 
            // FrmChartInfo
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlDateTime);
            this.Controls.Add(this.pnlName);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlMemo);
            this.Controls.Add(this.pnlCalcMethod);
            this.Controls.Add(this.pnlHS);
            this.Controls.Add(this.pnlPlace);
            this.Controls.Add(this.pnlAspectar);
            this.Controls.Add(this.pnlThAdvanced);
            this.Controls.Add(this.pnlGestationalAge);
            this.Controls.Add(this.pnlPeriodStep);
            this.Controls.Add(this.pnlSecondSource);
            this.Controls.Add(this.pnlSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChartInfo";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChartInfo_FormClosing);
            this.Load += new System.EventHandler(this.FrmChartInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmChartInfo_KeyDown);
            this.grbLocalDT.ResumeLayout(false);
            this.grbLocalDT.PerformLayout();
            this.pnlDateEnd.ResumeLayout(false);
            this.pnlDateEnd.PerformLayout();
            this.pnlYear.ResumeLayout(false);
            this.pnlYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.pnlDataSource.ResumeLayout(false);
            this.pnlDataSource.PerformLayout();
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.pnlDateTime.ResumeLayout(false);
            this.pnlPlace.ResumeLayout(false);
            this.pnlHS.ResumeLayout(false);
            this.pnlProgrMCCalc.ResumeLayout(false);
            this.pnlProgrMCCalc.PerformLayout();
            this.pnlPeriodStep.ResumeLayout(false);
            this.pnlPeriodStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInt)).EndInit();
            this.pnlAspectar.ResumeLayout(false);
            this.pnlAspectar.PerformLayout();
            this.grbAspectar.ResumeLayout(false);
            this.grbAspectar.PerformLayout();
            this.pnlCalcMethod.ResumeLayout(false);
            this.grbCalcMethod.ResumeLayout(false);
            this.grbCalcMethod.PerformLayout();
            this.pnlForDays.ResumeLayout(false);
            this.pnlForDays.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudForDays)).EndInit();
            this.pnlDays.ResumeLayout(false);
            this.pnlDays.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays)).EndInit();
            this.pnlPlanet2.ResumeLayout(false);
            this.pnlPlanet2.PerformLayout();
            this.pnlDegrees.ResumeLayout(false);
            this.pnlDegrees.PerformLayout();
            this.pnlPlanet1.ResumeLayout(false);
            this.pnlPlanet1.PerformLayout();
            this.pnlSys.ResumeLayout(false);
            this.pnlSys.PerformLayout();
            this.pnlSource.ResumeLayout(false);
            this.pnlSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.pnlSecondSource.ResumeLayout(false);
            this.pnlSecondSource.PerformLayout();
            this.pnlCompPlace.ResumeLayout(false);
            this.pnlCompPlace.PerformLayout();
            this.pnlMemo.ResumeLayout(false);
            this.pnlMemo.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlGestationalAge.ResumeLayout(false);
            this.pnlThAdvanced.ResumeLayout(false);
            this.grbTrutinaHermetis.ResumeLayout(false);
            this.grbTrutinaHermetis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOrb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceWarning)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
