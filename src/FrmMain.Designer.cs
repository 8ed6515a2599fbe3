#pragma warning disable 1591

namespace Garvevia {
	partial class FrmMain {
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			this.components = new System.ComponentModel.Container();
			this.scMain = new System.Windows.Forms.SplitContainer();
			this.pnlChart = new ChartPanel();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.lblGlobal = new Garvevia.ui.TransparentLabel();
			this.pnlChart2i = new Garvevia.ui.TransparentPanel();
			this.lblChart3Info = new Garvevia.ui.TransparentLabel();
			this.lblChart2Info = new Garvevia.ui.TransparentLabel();
			this.dtgPositions2 = new System.Windows.Forms.DataGridView();
			this.Planet_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Position_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.D_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.S_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.M_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.House_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.House2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuPos = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.coordinatesObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bsCoorList2 = new System.Windows.Forms.BindingSource(this.components);
			this.pnlChart1i = new Garvevia.ui.TransparentPanel();
			this.lblChart1Info = new Garvevia.ui.TransparentLabel();
			this.dtgPositions1 = new System.Windows.Forms.DataGridView();
			this.Planet = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.D = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.S = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.M = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.House = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.House2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsCoorList1 = new System.Windows.Forms.BindingSource(this.components);
			this.lblLogo = new System.Windows.Forms.LinkLabel();
			this.wheelCharts = new Garvevia.ui.Wheel();
			this.contextMenuWheel = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiObjectSet = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAPoints = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiConditionalFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspectsMode = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspectSystem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspectFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.splitPanel = new System.Windows.Forms.Panel();
			this.dgvChartList = new System.Windows.Forms.DataGridView();
			this.Sel1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Sel2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuChartInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.selectAsChart1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toogleAsChart2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.liveChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.editDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.addToDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveToDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.addPictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deletePictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlActions = new System.Windows.Forms.Panel();
			this.txbChartInfo = new System.Windows.Forms.TextBox();
			this.bsChartList = new System.Windows.Forms.BindingSource(this.components);
			this.pbxPicture = new System.Windows.Forms.PictureBox();
			this.contextMenuPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deletePictureToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.tsmiNewChart = new System.Windows.Forms.ToolStripMenuItem();
			this.natalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.horarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.transitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.progressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.directionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.arcDirectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.revolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.phaseRevolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.phenomenaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.relocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.midChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.compositToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.databaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAnalysis = new System.Windows.Forms.ToolStripMenuItem();
			this.coordinatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aspectTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aspectListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.starsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.midpointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.leaveOfMoonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.risesAndSetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.planetsAndAsteroidsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.starsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.planetsAsteroidsAndStarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.reportCoordinatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.interpretationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defaultInterprToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspectar = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCurrentAspects = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspTransit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspProgressions = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspCustomProgressions = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspDirections = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspCustomDirections = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspArcDirections = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAspCustomArcDirections = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiRectification = new System.Windows.Forms.ToolStripMenuItem();
			this.firstWeddingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trutinaHermetisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timeShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.capturePictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.g1LibConverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.fullScreenModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.checkUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiChartList = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiTimeShift = new System.Windows.Forms.ToolStripMenuItem();
			this.openPictureDialog = new System.Windows.Forms.OpenFileDialog();
			this.statusStripMain = new System.Windows.Forms.StatusStrip();
			this.tsslNow = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslSunDay = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslMoonDay = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslPlanetHour = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslTattva = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslRetroPlanets = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.tsbtnCancel = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsslGlobal = new System.Windows.Forms.ToolStripStatusLabel();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.bgrWorker = new System.ComponentModel.BackgroundWorker();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.timerLiveCharts = new System.Windows.Forms.Timer(this.components);
			this.timerAstroClock = new System.Windows.Forms.Timer(this.components);
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
			this.scMain.Panel1.SuspendLayout();
			this.scMain.Panel2.SuspendLayout();
			this.scMain.SuspendLayout();
			this.pnlChart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			this.pnlChart2i.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgPositions2)).BeginInit();
			this.contextMenuPos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsCoorList2)).BeginInit();
			this.pnlChart1i.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgPositions1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCoorList1)).BeginInit();
			this.contextMenuWheel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvChartList)).BeginInit();
			this.contextMenuChartInfo.SuspendLayout();
			this.pnlActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsChartList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxPicture)).BeginInit();
			this.contextMenuPicture.SuspendLayout();
			this.menuStripMain.SuspendLayout();
			this.statusStripMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// scMain
			// 
			resources.ApplyResources(this.scMain, "scMain");
			this.scMain.Name = "scMain";
			// 
			// scMain.Panel1
			// 
			this.scMain.Panel1.BackColor = System.Drawing.SystemColors.Window;
			this.scMain.Panel1.Controls.Add(this.pnlChart);
			this.scMain.Panel1.Controls.Add(this.splitPanel);
			// 
			// scMain.Panel2
			// 
			this.scMain.Panel2.Controls.Add(this.dgvChartList);
			this.scMain.Panel2.Controls.Add(this.pnlActions);
			this.scMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scMain_SplitterMoved);
			this.scMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scMain_MouseDoubleClick);
			// 
			// pnlChart
			// 
			this.pnlChart.BackColor = System.Drawing.SystemColors.Window;
			this.pnlChart.Controls.Add(this.pbLogo);
			this.pnlChart.Controls.Add(this.lblGlobal);
			this.pnlChart.Controls.Add(this.pnlChart2i);
			this.pnlChart.Controls.Add(this.pnlChart1i);
			this.pnlChart.Controls.Add(this.lblLogo);
			this.pnlChart.Controls.Add(this.wheelCharts);
			resources.ApplyResources(this.pnlChart, "pnlChart");
			this.pnlChart.Name = "pnlChart";
			this.pnlChart.Resize += new System.EventHandler(this.pnlChart_Resize);
			this.pnlChart.SizeChanged += new System.EventHandler(this.pnlChart_SizeChanged);
			// 
			// pbLogo
			// 
			resources.ApplyResources(this.pbLogo, "pbLogo");
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.TabStop = false;
			// 
			// lblGlobal
			// 
			resources.ApplyResources(this.lblGlobal, "lblGlobal");
			this.lblGlobal.Name = "lblGlobal";
			this.lblGlobal.TabStop = false;
			this.lblGlobal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblGlobal.UseAntiAlias = false;
			this.lblGlobal.UseCompatibleTextRendering = false;
			// 
			// pnlChart2i
			// 
			this.pnlChart2i.BackColor = System.Drawing.Color.Transparent;
			this.pnlChart2i.Controls.Add(this.lblChart2Info);
			this.pnlChart2i.Controls.Add(this.lblChart3Info);
			this.pnlChart2i.Controls.Add(this.dtgPositions2);
			resources.ApplyResources(this.pnlChart2i, "pnlChart2i");
			this.pnlChart2i.Name = "pnlChart2i";
			this.pnlChart2i.LocationChanged += new System.EventHandler(this.pnlChart2i_LocationChanged);
			// 
			// lblChart2Info
			// 
			resources.ApplyResources(this.lblChart2Info, "lblChart2Info");
			this.lblChart2Info.Name = "lblChart2Info";
			this.lblChart2Info.TabStop = false;
			this.lblChart2Info.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblChart2Info.UseAntiAlias = false;
			this.lblChart2Info.UseCompatibleTextRendering = false;
			// 
			// lblChart3Info
			// 
			resources.ApplyResources(this.lblChart3Info, "lblChart3Info");
			this.lblChart3Info.Name = "lblChart3Info";
			this.lblChart3Info.TabStop = false;
			this.lblChart3Info.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblChart3Info.UseAntiAlias = false;
			this.lblChart3Info.UseCompatibleTextRendering = false;
			// 
			// dtgPositions2
			// 
			this.dtgPositions2.AccessibleRole = System.Windows.Forms.AccessibleRole.OutlineButton;
			this.dtgPositions2.AllowUserToAddRows = false;
			this.dtgPositions2.AllowUserToDeleteRows = false;
			this.dtgPositions2.AllowUserToResizeColumns = false;
			this.dtgPositions2.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dtgPositions2, "dtgPositions2");
			this.dtgPositions2.AutoGenerateColumns = false;
			this.dtgPositions2.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dtgPositions2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dtgPositions2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dtgPositions2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dtgPositions2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dtgPositions2.ColumnHeadersVisible = false;
			this.dtgPositions2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Planet_2,
            this.Position_2,
            this.D_2,
            this.S_2,
            this.M_2,
            this.House_2,
            this.House2_2});
			this.dtgPositions2.ContextMenuStrip = this.contextMenuPos;
			this.dtgPositions2.DataSource = this.bsCoorList2;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dtgPositions2.DefaultCellStyle = dataGridViewCellStyle1;
			this.dtgPositions2.MultiSelect = false;
			this.dtgPositions2.Name = "dtgPositions2";
			this.dtgPositions2.ReadOnly = true;
			this.dtgPositions2.RowHeadersVisible = false;
			this.dtgPositions2.RowTemplate.Height = 20;
			this.dtgPositions2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dtgPositions2.ShowEditingIcon = false;
			this.dtgPositions2.TabStop = false;
			this.dtgPositions2.Tag = "";
			this.dtgPositions2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgPositions_CellFormatting);
			this.dtgPositions2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dtgPositions_CellPainting);
			this.dtgPositions2.MouseEnter += new System.EventHandler(this.dtgPositions1_MouseEnter);
			// 
			// Planet_2
			// 
			this.Planet_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.Planet_2.DataPropertyName = "Glyph";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Planet_2.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.Planet_2, "Planet_2");
			this.Planet_2.Name = "Planet_2";
			this.Planet_2.ReadOnly = true;
			// 
			// Position_2
			// 
			this.Position_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.Position_2.DataPropertyName = "LonStr";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Position_2.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.Position_2, "Position_2");
			this.Position_2.Name = "Position_2";
			this.Position_2.ReadOnly = true;
			// 
			// D_2
			// 
			this.D_2.DataPropertyName = "Lon";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle4.Format = "DD";
			this.D_2.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.D_2, "D_2");
			this.D_2.Name = "D_2";
			this.D_2.ReadOnly = true;
			// 
			// S_2
			// 
			this.S_2.DataPropertyName = "Lon";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle5.Format = "$";
			this.S_2.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.S_2, "S_2");
			this.S_2.Name = "S_2";
			this.S_2.ReadOnly = true;
			// 
			// M_2
			// 
			this.M_2.DataPropertyName = "Lon";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle6.Format = "mm";
			this.M_2.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(this.M_2, "M_2");
			this.M_2.Name = "M_2";
			this.M_2.ReadOnly = true;
			// 
			// House_2
			// 
			this.House_2.DataPropertyName = "HouseStrCoor";
			resources.ApplyResources(this.House_2, "House_2");
			this.House_2.Name = "House_2";
			this.House_2.ReadOnly = true;
			// 
			// House2_2
			// 
			this.House2_2.DataPropertyName = "House2StrCoor";
			resources.ApplyResources(this.House2_2, "House2_2");
			this.House2_2.Name = "House2_2";
			this.House2_2.ReadOnly = true;
			// 
			// contextMenuPos
			// 
			this.contextMenuPos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.coordinatesObjectsToolStripMenuItem});
			this.contextMenuPos.Name = "contextMenuPos";
			resources.ApplyResources(this.contextMenuPos, "contextMenuPos");
			// 
			// coordinatesObjectsToolStripMenuItem
			// 
			this.coordinatesObjectsToolStripMenuItem.Name = "coordinatesObjectsToolStripMenuItem";
			resources.ApplyResources(this.coordinatesObjectsToolStripMenuItem, "coordinatesObjectsToolStripMenuItem");
			this.coordinatesObjectsToolStripMenuItem.Click += new System.EventHandler(this.coordinatesObjectsToolStripMenuItem_Click);
			// 
			// pnlChart1i
			// 
			this.pnlChart1i.BackColor = System.Drawing.Color.Transparent;
			this.pnlChart1i.Controls.Add(this.lblChart1Info);
			this.pnlChart1i.Controls.Add(this.dtgPositions1);
			resources.ApplyResources(this.pnlChart1i, "pnlChart1i");
			this.pnlChart1i.Name = "pnlChart1i";
			// 
			// lblChart1Info
			// 
			resources.ApplyResources(this.lblChart1Info, "lblChart1Info");
			this.lblChart1Info.Name = "lblChart1Info";
			this.lblChart1Info.TabStop = false;
			this.lblChart1Info.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblChart1Info.UseAntiAlias = false;
			this.lblChart1Info.UseCompatibleTextRendering = false;
			// 
			// dtgPositions1
			// 
			this.dtgPositions1.AllowUserToAddRows = false;
			this.dtgPositions1.AllowUserToDeleteRows = false;
			this.dtgPositions1.AllowUserToResizeColumns = false;
			this.dtgPositions1.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dtgPositions1, "dtgPositions1");
			this.dtgPositions1.AutoGenerateColumns = false;
			this.dtgPositions1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dtgPositions1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dtgPositions1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dtgPositions1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dtgPositions1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dtgPositions1.ColumnHeadersVisible = false;
			this.dtgPositions1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Planet,
            this.Position,
            this.D,
            this.S,
            this.M,
            this.House,
            this.House2});
			this.dtgPositions1.ContextMenuStrip = this.contextMenuPos;
			this.dtgPositions1.DataSource = this.bsCoorList1;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dtgPositions1.DefaultCellStyle = dataGridViewCellStyle7;
			this.dtgPositions1.EnableHeadersVisualStyles = false;
			this.dtgPositions1.MultiSelect = false;
			this.dtgPositions1.Name = "dtgPositions1";
			this.dtgPositions1.ReadOnly = true;
			this.dtgPositions1.RowHeadersVisible = false;
			this.dtgPositions1.RowTemplate.Height = 5;
			this.dtgPositions1.RowTemplate.ReadOnly = true;
			this.dtgPositions1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dtgPositions1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dtgPositions1.ShowEditingIcon = false;
			this.dtgPositions1.TabStop = false;
			this.dtgPositions1.Tag = "";
			this.dtgPositions1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgPositions_CellFormatting);
			this.dtgPositions1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dtgPositions_CellPainting);
			this.dtgPositions1.MouseEnter += new System.EventHandler(this.dtgPositions1_MouseEnter);
			// 
			// Planet
			// 
			this.Planet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.Planet.DataPropertyName = "Glyph";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Planet.DefaultCellStyle = dataGridViewCellStyle8;
			resources.ApplyResources(this.Planet, "Planet");
			this.Planet.Name = "Planet";
			this.Planet.ReadOnly = true;
			// 
			// Position
			// 
			this.Position.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.Position.DataPropertyName = "LonStr";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Position.DefaultCellStyle = dataGridViewCellStyle9;
			resources.ApplyResources(this.Position, "Position");
			this.Position.Name = "Position";
			this.Position.ReadOnly = true;
			// 
			// D
			// 
			this.D.DataPropertyName = "Lon";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle10.Format = "DD";
			this.D.DefaultCellStyle = dataGridViewCellStyle10;
			resources.ApplyResources(this.D, "D");
			this.D.Name = "D";
			this.D.ReadOnly = true;
			// 
			// S
			// 
			this.S.DataPropertyName = "Lon";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle11.Format = "$";
			this.S.DefaultCellStyle = dataGridViewCellStyle11;
			resources.ApplyResources(this.S, "S");
			this.S.Name = "S";
			this.S.ReadOnly = true;
			// 
			// M
			// 
			this.M.DataPropertyName = "Lon";
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle12.Format = "mm";
			this.M.DefaultCellStyle = dataGridViewCellStyle12;
			resources.ApplyResources(this.M, "M");
			this.M.Name = "M";
			this.M.ReadOnly = true;
			// 
			// House
			// 
			this.House.DataPropertyName = "HouseStrCoor";
			resources.ApplyResources(this.House, "House");
			this.House.Name = "House";
			this.House.ReadOnly = true;
			// 
			// House2
			// 
			this.House2.DataPropertyName = "House2StrCoor";
			resources.ApplyResources(this.House2, "House2");
			this.House2.Name = "House2";
			this.House2.ReadOnly = true;
			// 
			// lblLogo
			// 
			resources.ApplyResources(this.lblLogo, "lblLogo");
			this.lblLogo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLogo.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblLogo.LinkColor = System.Drawing.Color.Navy;
			this.lblLogo.Name = "lblLogo";
			this.lblLogo.TabStop = true;
			this.lblLogo.Click += new System.EventHandler(this.lblLogo_Click);
			// 
			// wheelCharts
			// 
			this.wheelCharts.AspTbl = null;
			this.wheelCharts.AxesHighlight = true;
			this.wheelCharts.AxesInnOffset = new int[] {
        50,
        290};
			this.wheelCharts.AxesOutOffset = new int[] {
        0,
        260};
			this.wheelCharts.Chart = new Chart[] {
        null,
        null};
			this.wheelCharts.CircleInCenter = CntCircleDraw.None;
			this.wheelCharts.Clockwise = false;
			this.wheelCharts.ColorAspectArea = System.Drawing.Color.White;
			this.wheelCharts.ColorAsteroids = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorAxes = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorFictive = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorHouseLabels = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorHouses = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorMainPlanets = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorNodes = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorObjMark = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorOtherBodies = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorPlanets = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorPoints = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.ColorStarsBackground = System.Drawing.Color.DimGray;
			this.wheelCharts.ColorWheel = System.Drawing.Color.Green;
			this.wheelCharts.ConditionalFilter = false;
			this.wheelCharts.ContextMenuStrip = this.contextMenuWheel;
			this.wheelCharts.DrawAspMethod = AspDrawMethod.BetweenWheels;
			this.wheelCharts.DrawAspectSymbols = true;
			this.wheelCharts.DrawHousesInPlanetArea = false;
			resources.ApplyResources(this.wheelCharts, "wheelCharts");
			this.wheelCharts.ElementsBrushColor = new System.Drawing.Color[] {
        System.Drawing.Color.LightSalmon,
        System.Drawing.Color.LightYellow,
        System.Drawing.Color.LightCyan,
        System.Drawing.Color.LightBlue};
			this.wheelCharts.ElementsBrushStyle = new System.Drawing.Drawing2D.HatchStyle[] {
        System.Drawing.Drawing2D.HatchStyle.Sphere,
        System.Drawing.Drawing2D.HatchStyle.DarkDownwardDiagonal,
        System.Drawing.Drawing2D.HatchStyle.DottedGrid,
        System.Drawing.Drawing2D.HatchStyle.Shingle};
			this.wheelCharts.ElementsLabelColor = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.wheelCharts.FontSizeDelta = 0F;
			this.wheelCharts.FontSizeDeltaAspects = 0F;
			this.wheelCharts.FontSizeDeltaHouseLabels = 0F;
			this.wheelCharts.FontSizeDeltaSignLabels = 0F;
			this.wheelCharts.FontSizeDeltaStars = 0F;
			this.wheelCharts.HighlightElementsZodiac = false;
			this.wheelCharts.HighlightExactAspects = true;
			this.wheelCharts.HouseLabelsCuspOffset = new int[] {
        4,
        5};
			this.wheelCharts.HouseLabelsOutOffset = new int[] {
        20,
        270};
			this.wheelCharts.HousesCrossZodiac = false;
			this.wheelCharts.HousesDigChart = new bool[] {
        false,
        false};
			this.wheelCharts.HousesInnOffset = new int[] {
        50,
        290};
			this.wheelCharts.HousesOutOffset = new int[] {
        20,
        270};
			this.wheelCharts.ILib = new InterpretationLib[] {
        null,
        null,
        null};
			this.wheelCharts.Name = "wheelCharts";
			this.wheelCharts.Orientation = WheelOrient.Asc1;
			this.wheelCharts.OrientDegree = 0;
			this.wheelCharts.PlanetAreaColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.Window,
        System.Drawing.SystemColors.Window};
			this.wheelCharts.PlanetAreaWidth = new int[] {
        100,
        100};
			this.wheelCharts.ObjDelta = new int[] {
        0,
        0};
			this.wheelCharts.ObjHatchLength = new int[] {
        5,
        5};
			this.wheelCharts.ObjMarkColorEqual = false;
			this.wheelCharts.TabStop = false;
			this.wheelCharts.TypeWheel = WheelType.SignsEqual;
			this.wheelCharts.UseHatch = false;
			this.wheelCharts.UseSignCircles = false;
			this.wheelCharts.OutOffset = 50;
			this.wheelCharts.UseColors = true;
			this.wheelCharts.UseColorsStars = true;
			this.wheelCharts.CircleInCenterRadius = 35;
			this.wheelCharts.StarsDelta = new int[] {
        0,
        0};
			this.wheelCharts.SysCoor = SysCoord.Ecliptic;
			this.wheelCharts.ZodiacWidth = 40;
			this.wheelCharts.ExternalWheelChart = 0;
			this.wheelCharts.Click += new System.EventHandler(this.wheelCharts_Click);
			this.wheelCharts.MouseEnter += new System.EventHandler(this.wheelCharts_MouseEnter);
			this.wheelCharts.Resize += new System.EventHandler(this.wheelCharts_Resize);
			// 
			// contextMenuWheel
			// 
			this.contextMenuWheel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiObjectSet,
            this.tsmiAPoints,
            this.tsmiConditionalFilter,
            this.tsmiAspectsMode,
            this.tsmiAspectSystem,
            this.tsmiAspectFilter});
			this.contextMenuWheel.Name = "contextMenuWheel";
			resources.ApplyResources(this.contextMenuWheel, "contextMenuWheel");
			// 
			// tsmiObjectSet
			// 
			this.tsmiObjectSet.Name = "tsmiObjectSet";
			resources.ApplyResources(this.tsmiObjectSet, "tsmiObjectSet");
			this.tsmiObjectSet.Click += new System.EventHandler(this.tsmiObjectSet_Click);
			// 
			// tsmiAPoints
			// 
			this.tsmiAPoints.Name = "tsmiAPoints";
			resources.ApplyResources(this.tsmiAPoints, "tsmiAPoints");
			this.tsmiAPoints.Click += new System.EventHandler(this.tsmiAPoints_Click);
			// 
			// tsmiConditionalFilter
			// 
			this.tsmiConditionalFilter.Name = "tsmiConditionalFilter";
			resources.ApplyResources(this.tsmiConditionalFilter, "tsmiConditionalFilter");
			this.tsmiConditionalFilter.Click += new System.EventHandler(this.tsmiConditionalFilter_Click);
			// 
			// tsmiAspectsMode
			// 
			this.tsmiAspectsMode.Name = "tsmiAspectsMode";
			resources.ApplyResources(this.tsmiAspectsMode, "tsmiAspectsMode");
			// 
			// tsmiAspectSystem
			// 
			this.tsmiAspectSystem.Name = "tsmiAspectSystem";
			resources.ApplyResources(this.tsmiAspectSystem, "tsmiAspectSystem");
			// 
			// tsmiAspectFilter
			// 
			this.tsmiAspectFilter.Name = "tsmiAspectFilter";
			resources.ApplyResources(this.tsmiAspectFilter, "tsmiAspectFilter");
			this.tsmiAspectFilter.Click += new System.EventHandler(this.tsmiAspectFilter_Click);
			// 
			// splitPanel
			// 
			this.splitPanel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.splitPanel, "splitPanel");
			this.splitPanel.Name = "splitPanel";
			this.splitPanel.DoubleClick += new System.EventHandler(this.splitPanel_DoubleClick);
			// 
			// dgvChartList
			// 
			this.dgvChartList.AllowUserToAddRows = false;
			this.dgvChartList.AllowUserToDeleteRows = false;
			this.dgvChartList.AllowUserToOrderColumns = true;
			this.dgvChartList.AllowUserToResizeRows = false;
			this.dgvChartList.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvChartList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvChartList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgvChartList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgvChartList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvChartList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sel1,
            this.Sel2,
            this.colName,
            this.colDate,
            this.colType});
			this.dgvChartList.ContextMenuStrip = this.contextMenuChartInfo;
			resources.ApplyResources(this.dgvChartList, "dgvChartList");
			this.dgvChartList.Name = "dgvChartList";
			this.dgvChartList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgvChartList.RowHeadersVisible = false;
			this.dgvChartList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvChartList.ShowEditingIcon = false;
			this.dgvChartList.VirtualMode = true;
			this.dgvChartList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvChartList_CellFormatting);
			this.dgvChartList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvChartList_CellPainting);
			this.dgvChartList.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dtgCharts_CellValueNeeded);
			this.dgvChartList.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dtgCharts_CellValuePushed);
			this.dgvChartList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dtgCharts_CurrentCellDirtyStateChanged);
			this.dgvChartList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgCharts_KeyDown);
			this.dgvChartList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtgCharts_MouseDoubleClick);
			// 
			// Sel1
			// 
			resources.ApplyResources(this.Sel1, "Sel1");
			this.Sel1.Name = "Sel1";
			this.Sel1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Sel2
			// 
			resources.ApplyResources(this.Sel2, "Sel2");
			this.Sel2.Name = "Sel2";
			this.Sel2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// colName
			// 
			this.colName.DataPropertyName = "DisplayName";
			resources.ApplyResources(this.colName, "colName");
			this.colName.Name = "colName";
			this.colName.ReadOnly = true;
			// 
			// colDate
			// 
			this.colDate.DataPropertyName = "DisplayDT.DT";
			dataGridViewCellStyle13.Format = "d";
			dataGridViewCellStyle13.NullValue = null;
			this.colDate.DefaultCellStyle = dataGridViewCellStyle13;
			resources.ApplyResources(this.colDate, "colDate");
			this.colDate.Name = "colDate";
			this.colDate.ReadOnly = true;
			// 
			// colType
			// 
			this.colType.DataPropertyName = "TypeName";
			resources.ApplyResources(this.colType, "colType");
			this.colType.Name = "colType";
			this.colType.ReadOnly = true;
			// 
			// contextMenuChartInfo
			// 
			this.contextMenuChartInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAsChart1ToolStripMenuItem,
            this.toogleAsChart2ToolStripMenuItem,
            this.liveChartToolStripMenuItem,
            this.toolStripMenuItem3,
            this.editDataToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem4,
            this.addToDatabaseToolStripMenuItem,
            this.moveToDatabaseToolStripMenuItem,
            this.toolStripMenuItem1,
            this.addPictureToolStripMenuItem,
            this.deletePictureToolStripMenuItem});
			this.contextMenuChartInfo.Name = "contextMenuChartInfo";
			resources.ApplyResources(this.contextMenuChartInfo, "contextMenuChartInfo");
			this.contextMenuChartInfo.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuChartInfo_Opening);
			// 
			// selectAsChart1ToolStripMenuItem
			// 
			this.selectAsChart1ToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Select_16x;
			this.selectAsChart1ToolStripMenuItem.Name = "selectAsChart1ToolStripMenuItem";
			resources.ApplyResources(this.selectAsChart1ToolStripMenuItem, "selectAsChart1ToolStripMenuItem");
			this.selectAsChart1ToolStripMenuItem.Click += new System.EventHandler(this.selectAsChart1ToolStripMenuItem_Click);
			// 
			// toogleAsChart2ToolStripMenuItem
			// 
			this.toogleAsChart2ToolStripMenuItem.Name = "toogleAsChart2ToolStripMenuItem";
			resources.ApplyResources(this.toogleAsChart2ToolStripMenuItem, "toogleAsChart2ToolStripMenuItem");
			this.toogleAsChart2ToolStripMenuItem.Click += new System.EventHandler(this.toogleAsChart2ToolStripMenuItem_Click);
			// 
			// liveChartToolStripMenuItem
			// 
			this.liveChartToolStripMenuItem.CheckOnClick = true;
			this.liveChartToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Timer_16x;
			this.liveChartToolStripMenuItem.Name = "liveChartToolStripMenuItem";
			resources.ApplyResources(this.liveChartToolStripMenuItem, "liveChartToolStripMenuItem");
			this.liveChartToolStripMenuItem.Click += new System.EventHandler(this.liveChartToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// editDataToolStripMenuItem
			// 
			this.editDataToolStripMenuItem.Image = global::Garvevia.Properties.Resources.PencilAngled_16xMD_color;
			this.editDataToolStripMenuItem.Name = "editDataToolStripMenuItem";
			resources.ApplyResources(this.editDataToolStripMenuItem, "editDataToolStripMenuItem");
			this.editDataToolStripMenuItem.Click += new System.EventHandler(this.editDataToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Image = global::Garvevia.Properties.Resources.DeleteHS;
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			// 
			// addToDatabaseToolStripMenuItem
			// 
			this.addToDatabaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem});
			this.addToDatabaseToolStripMenuItem.Name = "addToDatabaseToolStripMenuItem";
			resources.ApplyResources(this.addToDatabaseToolStripMenuItem, "addToDatabaseToolStripMenuItem");
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Image = global::Garvevia.Properties.Resources.NewTable_5619;
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
			this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			// 
			// moveToDatabaseToolStripMenuItem
			// 
			this.moveToDatabaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem1});
			this.moveToDatabaseToolStripMenuItem.Name = "moveToDatabaseToolStripMenuItem";
			resources.ApplyResources(this.moveToDatabaseToolStripMenuItem, "moveToDatabaseToolStripMenuItem");
			// 
			// newToolStripMenuItem1
			// 
			this.newToolStripMenuItem1.Image = global::Garvevia.Properties.Resources.NewTable_5619;
			this.newToolStripMenuItem1.Name = "newToolStripMenuItem1";
			resources.ApplyResources(this.newToolStripMenuItem1, "newToolStripMenuItem1");
			this.newToolStripMenuItem1.Click += new System.EventHandler(this.newToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// addPictureToolStripMenuItem
			// 
			this.addPictureToolStripMenuItem.Image = global::Garvevia.Properties.Resources.base_picture_32;
			this.addPictureToolStripMenuItem.Name = "addPictureToolStripMenuItem";
			resources.ApplyResources(this.addPictureToolStripMenuItem, "addPictureToolStripMenuItem");
			this.addPictureToolStripMenuItem.Click += new System.EventHandler(this.addPictureToolStripMenuItem_Click);
			// 
			// deletePictureToolStripMenuItem
			// 
			this.deletePictureToolStripMenuItem.Name = "deletePictureToolStripMenuItem";
			resources.ApplyResources(this.deletePictureToolStripMenuItem, "deletePictureToolStripMenuItem");
			this.deletePictureToolStripMenuItem.Click += new System.EventHandler(this.deletePictureToolStripMenuItem_Click);
			// 
			// pnlActions
			// 
			this.pnlActions.Controls.Add(this.txbChartInfo);
			this.pnlActions.Controls.Add(this.pbxPicture);
			resources.ApplyResources(this.pnlActions, "pnlActions");
			this.pnlActions.BackColor = System.Drawing.SystemColors.Control;
			this.pnlActions.Name = "pnlActions";
			// 
			// txbChartInfo
			// 
			this.txbChartInfo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChartList, "Header", true));
			resources.ApplyResources(this.txbChartInfo, "txbChartInfo");
			this.txbChartInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txbChartInfo.Name = "txbChartInfo";
			this.txbChartInfo.ReadOnly = true;
			this.txbChartInfo.TextChanged += new System.EventHandler(this.txbChartInfo_PlayScrollBars);
			this.txbChartInfo.Resize += new System.EventHandler(this.txbChartInfo_PlayScrollBars);
			// 
			// bsChartList
			// 
			this.bsChartList.DataSource = typeof(Garvevia.ChartInfo);
			this.bsChartList.CurrentItemChanged += new System.EventHandler(this.bsChartList_CurrentItemChanged);
			this.bsChartList.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsChartList_ListChanged);
			// 
			// pbxPicture
			// 
			this.pbxPicture.ContextMenuStrip = this.contextMenuPicture;
			this.pbxPicture.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bsChartList, "Picture", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			resources.ApplyResources(this.pbxPicture, "pbxPicture");
			this.pbxPicture.Name = "pbxPicture";
			this.pbxPicture.TabStop = false;
			// 
			// contextMenuPicture
			// 
			this.contextMenuPicture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deletePictureToolStripMenuItem1});
			this.contextMenuPicture.Name = "contextMenuPicture";
			resources.ApplyResources(this.contextMenuPicture, "contextMenuPicture");
			// 
			// deletePictureToolStripMenuItem1
			// 
			this.deletePictureToolStripMenuItem1.Image = global::Garvevia.Properties.Resources.DeleteHS;
			this.deletePictureToolStripMenuItem1.Name = "deletePictureToolStripMenuItem1";
			resources.ApplyResources(this.deletePictureToolStripMenuItem1, "deletePictureToolStripMenuItem1");
			this.deletePictureToolStripMenuItem1.Click += new System.EventHandler(this.deletePictureToolStripMenuItem_Click);
			// 
			// menuStripMain
			// 
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewChart,
            this.tsmiAnalysis,
            this.tsmiAspectar,
            this.tsmiRectification,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.tsmiChartList,
            this.tsmiTimeShift});
			resources.ApplyResources(this.menuStripMain, "menuStripMain");
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.ShowItemToolTips = true;
			// 
			// tsmiNewChart
			// 
			this.tsmiNewChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.natalToolStripMenuItem,
            this.horarToolStripMenuItem,
            this.transitToolStripMenuItem,
            this.progressionToolStripMenuItem,
            this.directionToolStripMenuItem,
            this.arcDirectionToolStripMenuItem,
            this.revolutionToolStripMenuItem,
            this.phaseRevolutionToolStripMenuItem,
            this.phenomenaToolStripMenuItem,
            this.relocationToolStripMenuItem,
            this.midChartToolStripMenuItem,
            this.compositToolStripMenuItem,
            this.toolStripMenuItem2,
            this.databaseToolStripMenuItem,
            this.toolStripMenuItem6,
            this.exitToolStripMenuItem});
			this.tsmiNewChart.Name = "tsmiNewChart";
			resources.ApplyResources(this.tsmiNewChart, "tsmiNewChart");
			// 
			// natalToolStripMenuItem
			// 
			this.natalToolStripMenuItem.Name = "natalToolStripMenuItem";
			resources.ApplyResources(this.natalToolStripMenuItem, "natalToolStripMenuItem");
			this.natalToolStripMenuItem.Tag = "Natal";
			this.natalToolStripMenuItem.Click += new System.EventHandler(this.newchartToolStripMenuItem_Click);
			// 
			// horarToolStripMenuItem
			// 
			this.horarToolStripMenuItem.Name = "horarToolStripMenuItem";
			resources.ApplyResources(this.horarToolStripMenuItem, "horarToolStripMenuItem");
			this.horarToolStripMenuItem.Tag = "Horar";
			this.horarToolStripMenuItem.Click += new System.EventHandler(this.newchartToolStripMenuItem_Click);
			// 
			// transitToolStripMenuItem
			// 
			this.transitToolStripMenuItem.Name = "transitToolStripMenuItem";
			resources.ApplyResources(this.transitToolStripMenuItem, "transitToolStripMenuItem");
			this.transitToolStripMenuItem.Tag = "Transit";
			// 
			// progressionToolStripMenuItem
			// 
			this.progressionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripMenuItem});
			this.progressionToolStripMenuItem.Name = "progressionToolStripMenuItem";
			resources.ApplyResources(this.progressionToolStripMenuItem, "progressionToolStripMenuItem");
			this.progressionToolStripMenuItem.Tag = "Progressions";
			// 
			// customToolStripMenuItem
			// 
			this.customToolStripMenuItem.Name = "customToolStripMenuItem";
			resources.ApplyResources(this.customToolStripMenuItem, "customToolStripMenuItem");
			this.customToolStripMenuItem.Tag = "Progressions";
			this.customToolStripMenuItem.Click += new System.EventHandler(this.newchartToolStripMenuItem_Click);
			// 
			// directionToolStripMenuItem
			// 
			this.directionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripMenuItem1});
			this.directionToolStripMenuItem.Name = "directionToolStripMenuItem";
			resources.ApplyResources(this.directionToolStripMenuItem, "directionToolStripMenuItem");
			this.directionToolStripMenuItem.Tag = "Directions";
			// 
			// customToolStripMenuItem1
			// 
			this.customToolStripMenuItem1.Name = "customToolStripMenuItem1";
			resources.ApplyResources(this.customToolStripMenuItem1, "customToolStripMenuItem1");
			this.customToolStripMenuItem1.Tag = "Directions";
			this.customToolStripMenuItem1.Click += new System.EventHandler(this.newchartToolStripMenuItem_Click);
			// 
			// arcDirectionToolStripMenuItem
			// 
			this.arcDirectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripMenuItem2});
			this.arcDirectionToolStripMenuItem.Name = "arcDirectionToolStripMenuItem";
			resources.ApplyResources(this.arcDirectionToolStripMenuItem, "arcDirectionToolStripMenuItem");
			this.arcDirectionToolStripMenuItem.Tag = "ArcDirections";
			// 
			// customToolStripMenuItem2
			// 
			this.customToolStripMenuItem2.Name = "customToolStripMenuItem2";
			resources.ApplyResources(this.customToolStripMenuItem2, "customToolStripMenuItem2");
			this.customToolStripMenuItem2.Tag = "ArcDirections";
			this.customToolStripMenuItem2.Click += new System.EventHandler(this.newchartToolStripMenuItem_Click);
			// 
			// revolutionToolStripMenuItem
			// 
			this.revolutionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripMenuItem3});
			this.revolutionToolStripMenuItem.Name = "revolutionToolStripMenuItem";
			resources.ApplyResources(this.revolutionToolStripMenuItem, "revolutionToolStripMenuItem");
			this.revolutionToolStripMenuItem.Tag = "Revolution";
			// 
			// customToolStripMenuItem3
			// 
			this.customToolStripMenuItem3.Name = "customToolStripMenuItem3";
			resources.ApplyResources(this.customToolStripMenuItem3, "customToolStripMenuItem3");
			this.customToolStripMenuItem3.Tag = "Revolution";
			this.customToolStripMenuItem3.Click += new System.EventHandler(this.newchartToolStripMenuItem_Click);
			// 
			// phaseRevolutionToolStripMenuItem
			// 
			this.phaseRevolutionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripMenuItem4});
			this.phaseRevolutionToolStripMenuItem.Name = "phaseRevolutionToolStripMenuItem";
			resources.ApplyResources(this.phaseRevolutionToolStripMenuItem, "phaseRevolutionToolStripMenuItem");
			this.phaseRevolutionToolStripMenuItem.Tag = "PhaseRevolution";
			// 
			// customToolStripMenuItem4
			// 
			this.customToolStripMenuItem4.Name = "customToolStripMenuItem4";
			resources.ApplyResources(this.customToolStripMenuItem4, "customToolStripMenuItem4");
			this.customToolStripMenuItem4.Tag = "PhaseRevolution";
			this.customToolStripMenuItem4.Click += new System.EventHandler(this.newchartToolStripMenuItem_Click);
			// 
			// phenomenaToolStripMenuItem
			// 
			this.phenomenaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripMenuItem5});
			this.phenomenaToolStripMenuItem.Name = "phenomenaToolStripMenuItem";
			resources.ApplyResources(this.phenomenaToolStripMenuItem, "phenomenaToolStripMenuItem");
			this.phenomenaToolStripMenuItem.Tag = "Phenomena";
			// 
			// customToolStripMenuItem5
			// 
			this.customToolStripMenuItem5.Name = "customToolStripMenuItem5";
			resources.ApplyResources(this.customToolStripMenuItem5, "customToolStripMenuItem5");
			this.customToolStripMenuItem5.Tag = "Phenomena";
			this.customToolStripMenuItem5.Click += new System.EventHandler(this.newchartToolStripMenuItem_Click);
			// 
			// relocationToolStripMenuItem
			// 
			this.relocationToolStripMenuItem.Name = "relocationToolStripMenuItem";
			resources.ApplyResources(this.relocationToolStripMenuItem, "relocationToolStripMenuItem");
			this.relocationToolStripMenuItem.Tag = "Relocation";
			this.relocationToolStripMenuItem.Click += new System.EventHandler(this.newchartToolStripMenuItem_Click);
			// 
			// midChartToolStripMenuItem
			// 
			this.midChartToolStripMenuItem.Name = "midChartToolStripMenuItem";
			resources.ApplyResources(this.midChartToolStripMenuItem, "midChartToolStripMenuItem");
			this.midChartToolStripMenuItem.Tag = "MidChart";
			this.midChartToolStripMenuItem.Click += new System.EventHandler(this.midChartToolStripMenuItem_Click);
			// 
			// compositToolStripMenuItem
			// 
			this.compositToolStripMenuItem.Name = "compositToolStripMenuItem";
			resources.ApplyResources(this.compositToolStripMenuItem, "compositToolStripMenuItem");
			this.compositToolStripMenuItem.Tag = "Composit";
			this.compositToolStripMenuItem.Click += new System.EventHandler(this.compositToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// databaseToolStripMenuItem
			// 
			this.databaseToolStripMenuItem.Image = global::Garvevia.Properties.Resources.DatabaseRoleMembership_12879;
			this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
			resources.ApplyResources(this.databaseToolStripMenuItem, "databaseToolStripMenuItem");
			this.databaseToolStripMenuItem.Click += new System.EventHandler(this.databaseToolStripMenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// tsmiAnalysis
			// 
			this.tsmiAnalysis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.coordinatesToolStripMenuItem,
            this.aspectTableToolStripMenuItem,
            this.aspectListToolStripMenuItem,
            this.starsToolStripMenuItem,
            this.midpointsToolStripMenuItem,
            this.toolStripSeparator1,
            this.leaveOfMoonToolStripMenuItem,
            this.risesAndSetsToolStripMenuItem,
            this.toolStripSeparator2,
            this.reportCoordinatesToolStripMenuItem,
            this.interpretationToolStripMenuItem});
			this.tsmiAnalysis.Name = "tsmiAnalysis";
			resources.ApplyResources(this.tsmiAnalysis, "tsmiAnalysis");
			this.tsmiAnalysis.DropDownOpened += new System.EventHandler(this.tsmiAnalysis_DropDownOpened);
			// 
			// coordinatesToolStripMenuItem
			// 
			this.coordinatesToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Coors;
			this.coordinatesToolStripMenuItem.Name = "coordinatesToolStripMenuItem";
			resources.ApplyResources(this.coordinatesToolStripMenuItem, "coordinatesToolStripMenuItem");
			this.coordinatesToolStripMenuItem.Click += new System.EventHandler(this.coordinatesToolStripMenuItem_Click);
			// 
			// aspectTableToolStripMenuItem
			// 
			this.aspectTableToolStripMenuItem.Image = global::Garvevia.Properties.Resources.AzureTable_color_16x;
			this.aspectTableToolStripMenuItem.Name = "aspectTableToolStripMenuItem";
			resources.ApplyResources(this.aspectTableToolStripMenuItem, "aspectTableToolStripMenuItem");
			this.aspectTableToolStripMenuItem.Click += new System.EventHandler(this.aspectTableToolStripMenuItem_Click);
			// 
			// aspectListToolStripMenuItem
			// 
			this.aspectListToolStripMenuItem.Name = "aspectListToolStripMenuItem";
			resources.ApplyResources(this.aspectListToolStripMenuItem, "aspectListToolStripMenuItem");
			this.aspectListToolStripMenuItem.Click += new System.EventHandler(this.aspectListToolStripMenuItem_Click);
			// 
			// starsToolStripMenuItem
			// 
			this.starsToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Wizard_16x;
			this.starsToolStripMenuItem.Name = "starsToolStripMenuItem";
			resources.ApplyResources(this.starsToolStripMenuItem, "starsToolStripMenuItem");
			this.starsToolStripMenuItem.Click += new System.EventHandler(this.starsToolStripMenuItem_Click);
			// 
			// midpointsToolStripMenuItem
			// 
			this.midpointsToolStripMenuItem.Name = "midpointsToolStripMenuItem";
			resources.ApplyResources(this.midpointsToolStripMenuItem, "midpointsToolStripMenuItem");
			this.midpointsToolStripMenuItem.Click += new System.EventHandler(this.midpointsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// leaveOfMoonToolStripMenuItem
			// 
			this.leaveOfMoonToolStripMenuItem.Name = "leaveOfMoonToolStripMenuItem";
			resources.ApplyResources(this.leaveOfMoonToolStripMenuItem, "leaveOfMoonToolStripMenuItem");
			this.leaveOfMoonToolStripMenuItem.Click += new System.EventHandler(this.leaveOfMoonToolStripMenuItem_Click);
			// 
			// risesAndSetsToolStripMenuItem
			// 
			this.risesAndSetsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.planetsAndAsteroidsToolStripMenuItem,
            this.starsToolStripMenuItem1,
            this.planetsAsteroidsAndStarsToolStripMenuItem});
			this.risesAndSetsToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Sunrise_icon;
			this.risesAndSetsToolStripMenuItem.Name = "risesAndSetsToolStripMenuItem";
			resources.ApplyResources(this.risesAndSetsToolStripMenuItem, "risesAndSetsToolStripMenuItem");
			// 
			// planetsAndAsteroidsToolStripMenuItem
			// 
			this.planetsAndAsteroidsToolStripMenuItem.Image = global::Garvevia.Properties.Resources.planet;
			this.planetsAndAsteroidsToolStripMenuItem.Name = "planetsAndAsteroidsToolStripMenuItem";
			resources.ApplyResources(this.planetsAndAsteroidsToolStripMenuItem, "planetsAndAsteroidsToolStripMenuItem");
			this.planetsAndAsteroidsToolStripMenuItem.Click += new System.EventHandler(this.planetsAndAsteroidsToolStripMenuItem_Click);
			// 
			// starsToolStripMenuItem1
			// 
			this.starsToolStripMenuItem1.Image = global::Garvevia.Properties.Resources.Wizard_16x;
			this.starsToolStripMenuItem1.Name = "starsToolStripMenuItem1";
			resources.ApplyResources(this.starsToolStripMenuItem1, "starsToolStripMenuItem1");
			this.starsToolStripMenuItem1.Click += new System.EventHandler(this.starsToolStripMenuItem1_Click);
			// 
			// planetsAsteroidsAndStarsToolStripMenuItem
			// 
			this.planetsAsteroidsAndStarsToolStripMenuItem.Name = "planetsAsteroidsAndStarsToolStripMenuItem";
			resources.ApplyResources(this.planetsAsteroidsAndStarsToolStripMenuItem, "planetsAsteroidsAndStarsToolStripMenuItem");
			this.planetsAsteroidsAndStarsToolStripMenuItem.Click += new System.EventHandler(this.planetsAsteroidsAndStarsToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// reportCoordinatesToolStripMenuItem
			// 
			this.reportCoordinatesToolStripMenuItem.Image = global::Garvevia.Properties.Resources.PieChart_16x;
			this.reportCoordinatesToolStripMenuItem.Name = "reportCoordinatesToolStripMenuItem";
			resources.ApplyResources(this.reportCoordinatesToolStripMenuItem, "reportCoordinatesToolStripMenuItem");
			this.reportCoordinatesToolStripMenuItem.Click += new System.EventHandler(this.reportCoordinatesToolStripMenuItem_Click);
			// 
			// interpretationToolStripMenuItem
			// 
			this.interpretationToolStripMenuItem.Image = global::Garvevia.Properties.Resources.library_16xMD;
			this.interpretationToolStripMenuItem.Name = "interpretationToolStripMenuItem";
			resources.ApplyResources(this.interpretationToolStripMenuItem, "interpretationToolStripMenuItem");
			this.interpretationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultInterprToolStripMenuItem});
			this.interpretationToolStripMenuItem.DropDownOpening += new System.EventHandler(this.interpretationToolStripMenuItem_DropDownOpening);
			// 
			// defaultInterprToolStripMenuItem
			// 
			this.defaultInterprToolStripMenuItem.Name = "defaultInterprToolStripMenuItem";
			resources.ApplyResources(this.defaultInterprToolStripMenuItem, "defaultInterprToolStripMenuItem");
			this.defaultInterprToolStripMenuItem.Click += new System.EventHandler(this.DefaultInterpretation_Click);
			// 
			// tsmiAspectar
			// 
			this.tsmiAspectar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCurrentAspects,
            this.tsmiAspTransit,
            this.tsmiAspProgressions,
            this.tsmiAspDirections,
            this.tsmiAspArcDirections});
			this.tsmiAspectar.Name = "tsmiAspectar";
			resources.ApplyResources(this.tsmiAspectar, "tsmiAspectar");
			// 
			// tsmiCurrentAspects
			// 
			this.tsmiCurrentAspects.Name = "tsmiCurrentAspects";
			resources.ApplyResources(this.tsmiCurrentAspects, "tsmiCurrentAspects");
			this.tsmiCurrentAspects.Tag = "Horar";
			this.tsmiCurrentAspects.Click += new System.EventHandler(this.tsmiAspectar_Click);
			// 
			// tsmiAspTransit
			// 
			this.tsmiAspTransit.Name = "tsmiAspTransit";
			resources.ApplyResources(this.tsmiAspTransit, "tsmiAspTransit");
			this.tsmiAspTransit.Tag = "Transit";
			// 
			// tsmiAspProgressions
			// 
			this.tsmiAspProgressions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAspCustomProgressions});
			this.tsmiAspProgressions.Name = "tsmiAspProgressions";
			resources.ApplyResources(this.tsmiAspProgressions, "tsmiAspProgressions");
			this.tsmiAspProgressions.Tag = "Progressions";
			// 
			// tsmiAspCustomProgressions
			// 
			this.tsmiAspCustomProgressions.Name = "tsmiAspCustomProgressions";
			resources.ApplyResources(this.tsmiAspCustomProgressions, "tsmiAspCustomProgressions");
			this.tsmiAspCustomProgressions.Tag = "Progressions";
			this.tsmiAspCustomProgressions.Click += new System.EventHandler(this.tsmiAspectar_Click);
			// 
			// tsmiAspDirections
			// 
			this.tsmiAspDirections.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAspCustomDirections});
			this.tsmiAspDirections.Name = "tsmiAspDirections";
			resources.ApplyResources(this.tsmiAspDirections, "tsmiAspDirections");
			this.tsmiAspDirections.Tag = "Directions";
			// 
			// tsmiAspCustomDirections
			// 
			this.tsmiAspCustomDirections.Name = "tsmiAspCustomDirections";
			resources.ApplyResources(this.tsmiAspCustomDirections, "tsmiAspCustomDirections");
			this.tsmiAspCustomDirections.Tag = "Directions";
			this.tsmiAspCustomDirections.Click += new System.EventHandler(this.tsmiAspectar_Click);
			// 
			// tsmiAspArcDirections
			// 
			this.tsmiAspArcDirections.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAspCustomArcDirections});
			this.tsmiAspArcDirections.Name = "tsmiAspArcDirections";
			resources.ApplyResources(this.tsmiAspArcDirections, "tsmiAspArcDirections");
			this.tsmiAspArcDirections.Tag = "ArcDirections";
			// 
			// tsmiAspCustomArcDirections
			// 
			this.tsmiAspCustomArcDirections.Name = "tsmiAspCustomArcDirections";
			resources.ApplyResources(this.tsmiAspCustomArcDirections, "tsmiAspCustomArcDirections");
			this.tsmiAspCustomArcDirections.Tag = "ArcDirections";
			this.tsmiAspCustomArcDirections.Click += new System.EventHandler(this.tsmiAspectar_Click);
			// 
			// tsmiRectification
			// 
			this.tsmiRectification.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstWeddingToolStripMenuItem,
            this.trutinaHermetisToolStripMenuItem});
			this.tsmiRectification.Name = "tsmiRectification";
			resources.ApplyResources(this.tsmiRectification, "tsmiRectification");
			// 
			// firstWeddingToolStripMenuItem
			// 
			this.firstWeddingToolStripMenuItem.Name = "firstWeddingToolStripMenuItem";
			resources.ApplyResources(this.firstWeddingToolStripMenuItem, "firstWeddingToolStripMenuItem");
			this.firstWeddingToolStripMenuItem.Click += new System.EventHandler(this.firstWeddingToolStripMenuItem_Click);
			// 
			// trutinaHermetisToolStripMenuItem
			// 
			this.trutinaHermetisToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Hermetis;
			this.trutinaHermetisToolStripMenuItem.Name = "trutinaHermetisToolStripMenuItem";
			resources.ApplyResources(this.trutinaHermetisToolStripMenuItem, "trutinaHermetisToolStripMenuItem");
			this.trutinaHermetisToolStripMenuItem.Click += new System.EventHandler(this.trutinaHermetisToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.printToolStripMenuItem,
            this.timeShiftToolStripMenuItem,
            this.capturePictureToolStripMenuItem,
            this.g1LibConverterToolStripMenuItem,
            this.toolStripSeparator3,
            this.fullScreenModeToolStripMenuItem});
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Property_16x;
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			resources.ApplyResources(this.configurationToolStripMenuItem, "configurationToolStripMenuItem");
			this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Image = global::Garvevia.Properties.Resources.ApplicationBehaviorSettings_16x;
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
			this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Print_16x;
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// timeShiftToolStripMenuItem
			// 
			this.timeShiftToolStripMenuItem.Image = global::Garvevia.Properties.Resources.clock_16xLG;
			this.timeShiftToolStripMenuItem.Name = "timeShiftToolStripMenuItem";
			resources.ApplyResources(this.timeShiftToolStripMenuItem, "timeShiftToolStripMenuItem");
			this.timeShiftToolStripMenuItem.Click += new System.EventHandler(this.timeShiftToolStripMenuItem_Click);
			// 
			// capturePictureToolStripMenuItem
			// 
			this.capturePictureToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Copy_16x;
			this.capturePictureToolStripMenuItem.Name = "capturePictureToolStripMenuItem";
			resources.ApplyResources(this.capturePictureToolStripMenuItem, "capturePictureToolStripMenuItem");
			this.capturePictureToolStripMenuItem.Click += new System.EventHandler(this.capturePictureToolStripMenuItem_Click);
			// 
			// g1LibConverterToolStripMenuItem
			// 
			this.g1LibConverterToolStripMenuItem.Name = "g1LibConverterToolStripMenuItem";
			resources.ApplyResources(this.g1LibConverterToolStripMenuItem, "g1LibConverterToolStripMenuItem");
			this.g1LibConverterToolStripMenuItem.Visible = global::Garvevia.Properties.Settings.Default.Dmd;
			this.g1LibConverterToolStripMenuItem.Click += new System.EventHandler(this.g1LibConverterToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// fullScreenModeToolStripMenuItem
			// 
			this.fullScreenModeToolStripMenuItem.CheckOnClick = true;
			this.fullScreenModeToolStripMenuItem.Name = "fullScreenModeToolStripMenuItem";
			resources.ApplyResources(this.fullScreenModeToolStripMenuItem, "fullScreenModeToolStripMenuItem");
			this.fullScreenModeToolStripMenuItem.Click += new System.EventHandler(this.fullScreenModeToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.toolStripMenuItem5,
            this.checkUpdatesToolStripMenuItem});
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Image = global::Garvevia.Properties.Resources.HelpApplication_16x;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
			// 
			// checkUpdatesToolStripMenuItem
			// 
			this.checkUpdatesToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Synchronize_16x;
			this.checkUpdatesToolStripMenuItem.Name = "checkUpdatesToolStripMenuItem";
			resources.ApplyResources(this.checkUpdatesToolStripMenuItem, "checkUpdatesToolStripMenuItem");
			this.checkUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkUpdatesToolStripMenuItem_Click);
			// 
			// tsmiChartList
			// 
			this.tsmiChartList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsmiChartList.AutoToolTip = true;
			this.tsmiChartList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsmiChartList.Image = global::Garvevia.Properties.Resources.StackRight_16x;
			this.tsmiChartList.Name = "tsmiChartList";
			resources.ApplyResources(this.tsmiChartList, "tsmiChartList");
			this.tsmiChartList.Click += new System.EventHandler(this.tsmiChartList_Click);
			// 
			// tsmiTimeShift
			// 
			this.tsmiTimeShift.AutoToolTip = true;
			this.tsmiTimeShift.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsmiTimeShift.Image = global::Garvevia.Properties.Resources.clock_16xLG;
			this.tsmiTimeShift.Name = "tsmiTimeShift";
			resources.ApplyResources(this.tsmiTimeShift, "tsmiTimeShift");
			this.tsmiTimeShift.Click += new System.EventHandler(this.timeShiftToolStripMenuItem_Click);
			// 
			// openPictureDialog
			// 
			resources.ApplyResources(this.openPictureDialog, "openPictureDialog");
			this.openPictureDialog.FileName = "picture";
			// 
			// statusStripMain
			// 
			this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslNow,
            this.tsslSunDay,
            this.tsslMoonDay,
            this.tsslPlanetHour,
            this.tsslTattva,
            this.tsslRetroPlanets,
            this.toolStripStatusLabel2,
            this.tsslStatus,
            this.toolStripProgressBar,
            this.tsbtnCancel,
            this.tsslGlobal});
			resources.ApplyResources(this.statusStripMain, "statusStripMain");
			this.statusStripMain.Name = "statusStripMain";
			// 
			// tsslNow
			// 
			this.tsslNow.Name = "tsslNow";
			resources.ApplyResources(this.tsslNow, "tsslNow");
			this.tsslNow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsslNow_MouseDown);
			// 
			// tsslSunDay
			// 
			this.tsslSunDay.Name = "tsslSunDay";
			this.tsslSunDay.Tag = "День/месяц по Солнцу";
			resources.ApplyResources(this.tsslSunDay, "tsslSunDay");
			this.tsslSunDay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tssl_MouseDown);
			this.tsslSunDay.MouseHover += new System.EventHandler(this.tssl_MouseHover);
			this.tsslSunDay.MouseLeave += new System.EventHandler(this.tssl_MouseLeave);
			// 
			// tsslMoonDay
			// 
			this.tsslMoonDay.Name = "tsslMoonDay";
			this.tsslMoonDay.Tag = "Лунный день";
			resources.ApplyResources(this.tsslMoonDay, "tsslMoonDay");
			this.tsslMoonDay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tssl_MouseDown);
			this.tsslMoonDay.MouseHover += new System.EventHandler(this.tssl_MouseHover);
			this.tsslMoonDay.MouseLeave += new System.EventHandler(this.tssl_MouseLeave);
			// 
			// tsslPlanetHour
			// 
			this.tsslPlanetHour.Name = "tsslPlanetHour";
			this.tsslPlanetHour.Tag = "Планетный час";
			resources.ApplyResources(this.tsslPlanetHour, "tsslPlanetHour");
			this.tsslPlanetHour.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tssl_MouseDown);
			this.tsslPlanetHour.MouseHover += new System.EventHandler(this.tssl_MouseHover);
			this.tsslPlanetHour.MouseLeave += new System.EventHandler(this.tssl_MouseLeave);
			// 
			// tsslTattva
			// 
			this.tsslTattva.Name = "tsslTattva";
			this.tsslTattva.Tag = "Таттва";
			resources.ApplyResources(this.tsslTattva, "tsslTattva");
			this.tsslTattva.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tssl_MouseDown);
			this.tsslTattva.MouseHover += new System.EventHandler(this.tssl_MouseHover);
			this.tsslTattva.MouseLeave += new System.EventHandler(this.tssl_MouseLeave);
			// 
			// tsslRetroPlanets
			// 
			this.tsslRetroPlanets.Name = "tsslRetroPlanets";
			resources.ApplyResources(this.tsslRetroPlanets, "tsslRetroPlanets");
			this.tsslRetroPlanets.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tssl_MouseDown);
			this.tsslRetroPlanets.MouseHover += new System.EventHandler(this.tssl_MouseHover);
			this.tsslRetroPlanets.MouseLeave += new System.EventHandler(this.tssl_MouseLeave);
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
			// 
			// tsslStatus
			// 
			this.tsslStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsslStatus, "tsslStatus");
			this.tsslStatus.Name = "tsslStatus";
			// 
			// toolStripProgressBar
			// 
			resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
			this.toolStripProgressBar.MarqueeAnimationSpeed = 10;
			this.toolStripProgressBar.Name = "toolStripProgressBar";
			this.toolStripProgressBar.VisibleChanged += new System.EventHandler(this.toolStripProgressBar_VisibleChanged);
			// 
			// tsbtnCancel
			// 
			this.tsbtnCancel.AutoToolTip = false;
			this.tsbtnCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
			this.tsbtnCancel.Name = "tsbtnCancel";
			this.tsbtnCancel.ShowDropDownArrow = false;
			this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
			// 
			// tsslGlobal
			// 
			this.tsslGlobal.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tsslGlobal.Name = "tsslGlobal";
			this.tsslGlobal.Spring = true;
			resources.ApplyResources(this.tsslGlobal, "tsslGlobal");
			// 
			// bgrWorker
			// 
			this.bgrWorker.WorkerReportsProgress = true;
			this.bgrWorker.WorkerSupportsCancellation = true;
			this.bgrWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgrWorker_ProgressChanged);
			this.bgrWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgrWorker_RunWorkerCompleted);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 0;
			this.toolTip1.ReshowDelay = 100;
			// 
			// timerLiveCharts
			// 
			this.timerLiveCharts.Interval = 4000;
			this.timerLiveCharts.Tick += new System.EventHandler(this.timerLiveCharts_Tick);
			// 
			// timerAstroClock
			// 
			this.timerAstroClock.Interval = 60000;
			this.timerAstroClock.Tick += new System.EventHandler(this.timerAstroClock_Tick);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewTextBoxColumn1.DataPropertyName = "Glyph";
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle14;
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Pos";
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle15;
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "TypeName";
			resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			//
			// FrmMain
			//
			this.DataBindings.Add(new System.Windows.Forms.Binding("WindowState", global::Garvevia.Properties.Settings.Default, "WindowState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.scMain);
			this.Controls.Add(this.menuStripMain);
			this.Controls.Add(this.statusStripMain);
			this.MainMenuStrip = this.menuStripMain;
			this.Name = "FrmMain";
			this.WindowState = global::Garvevia.Properties.Settings.Default.WindowState;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.Shown += new System.EventHandler(this.FrmMain_Shown);
			this.Resize += new System.EventHandler(this.FrmMain_Resize);
			this.scMain.Panel1.ResumeLayout(false);
			this.scMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
			this.scMain.ResumeLayout(false);
			this.pnlChart.ResumeLayout(false);
			this.pnlChart.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			this.pnlChart2i.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtgPositions2)).EndInit();
			this.contextMenuPos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bsCoorList2)).EndInit();
			this.pnlChart1i.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtgPositions1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCoorList1)).EndInit();
			this.contextMenuWheel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvChartList)).EndInit();
			this.contextMenuChartInfo.ResumeLayout(false);
			this.pnlActions.ResumeLayout(false);
			this.pnlActions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsChartList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxPicture)).EndInit();
			this.contextMenuPicture.ResumeLayout(false);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.statusStripMain.ResumeLayout(false);
			this.statusStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
