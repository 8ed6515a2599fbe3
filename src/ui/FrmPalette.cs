/*
 * Edits a WheelColorSettings object through a form of color pickers, hatch-style pickers and check
 * boxes, all placed in one table panel. The two-argument constructor stores the settings object
 * and file list, and it restores the saved form placement. On Load, each control's Value or
 * Checked property is bound two-way to a named property of that object, so every change is written
 * back at once. ApplyChanges pulls the object's current values back into the controls. Closing
 * commits any open edit and saves the form placement. The settings object must be supplied through
 * the two-argument constructor before the form is shown, because Load binds to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Garvevia.Properties;

using Com.Windows.Forms;


namespace Garvevia.ui
{
    public class FrmPalette : FrmFileBased {
        /// <summary>
        /// Target of every data binding and the object exposed through FileBasedObj. It is assigned
        /// only in the two-argument constructor, so a form built with the parameterless constructor
        /// alone has nothing to bind to.
        /// </summary>
        private WheelColorSettings _wcs;

        /// <summary>
        /// Container that owns toolTip1, because the tooltip is created with this container;
        /// Dispose releases it through this field.
        /// </summary>
        private IContainer components;

        private ColorPicker cpcWheelColorFictive;

        private Label lblWheelColorPoints;

        private ColorPicker cpcWheelColorAsteroids;

        private Label lblWheelColorFictive;

        private ColorPicker cpcWheelColorNodes;

        private Label lblWheelColorAsteroids;

        private Label lblWheelColorNodes;

        private ColorPicker cpcWheelColorPlanets;

        private ColorPicker cpcWheelColorMainPlanets;

        private Label lblWheelColorPlanets;

        private ColorPicker cpcWheelColorHouses;

        private Label lblWheelColorMainPlanets;

        private ColorPicker cpcWheelColorAxes;

        private Label lblWheelColorHouses;

        private ColorPicker cpcWheelColorWheel;

        private Label lblWheelColorAxes;

        private ColorPicker cpcWheelForeColor;

        private Label lblWheelColorWheel;

        private ColorPicker cpcWheelColorWater;

        private Label lblWater;

        private ColorPicker cpcWheelColorAir;

        private Label lblAir;

        private ColorPicker cpcWheelColorEarth;

        private Label lblEarth;

        private ColorPicker cpcWheelColorFire;

        private Label lblFire;

        /// <summary>
        /// The four hatch pickers sit in column 12, on the same rows (7 to 10) as the element color
        /// pickers, and they bind HatchStyle values rather than colors.
        /// </summary>
        private HatchStylePicker hspWheelHatchWater;

        private HatchStylePicker hspWheelHatchAir;

        private HatchStylePicker hspWheelHatchEarth;

        private HatchStylePicker hspWheelHatchFire;

        private Label lblWheelBackColor;

        private TableLayoutPanel tableLayoutPanel1;

        private ColorPicker cpcWheelColorPlanetArea2;

        private ColorPicker cpcWheelColorCoordinates;

        private ColorPicker cpcWheelColorPlanetArea1;

        private Label lblWheelColorCoordinates;

        private ColorPicker cpcWheelColorInfo;

        private Label lblWheelColorInfo;

        private ColorPicker cpcWheelBackColor;

        private Label lblWheelColorPlanetArea1;

        private Label lblElements;

        private CheckBox chkUseHatchStyles;

        private CheckBox chkUseSignCircles;

        private ColorPicker cpcWheelColorPoints;

        private Label lblWheelForeColor;

        private Label lblWheelColorStarsBackground;

        private ColorPicker cpcWheelColorStarsBackground;

        private CheckBox chkHighlightElementsCoordinates;

        /// <summary>
        /// Only cpcWheelColorCoordinates is given tooltip text in InitializeComponent.
        /// </summary>
        private ToolTip toolTip1;

        private ColorPicker cpcWheelCoordinatesLabels;

        private Label lblWheelCoordinatesLabels;

        private Label lblElementsLabel;

        private Label lblElementsBackground;

        private ColorPicker cpcWheelColorFireLabel;

        private ColorPicker cpcWheelColorEarthLabel;

        private ColorPicker cpcWheelColorAirLabel;

        private ColorPicker cpcWheelColorWaterLabel;

        private CheckBox chkHighlightElementsZodiac;

        /// <summary>
        /// Pickers whose names end in 2 are placed in table column 4, under lblInt. Their
        /// counterparts without the suffix sit in column 2, under lblExt, on the same row.
        /// </summary>
        private ColorPicker cpcWheelColorHouseLabels2;

        private ColorPicker cpcWheelColorPoints2;

        private ColorPicker cpcWheelColorFictive2;

        private ColorPicker cpcWheelColorAsteroids2;

        private ColorPicker cpcWheelColorNodes2;

        private ColorPicker cpcWheelColorPlanets2;

        private ColorPicker cpcWheelColorMainPlanets2;

        private ColorPicker cpcWheelColorAxes2;

        private ColorPicker cpcWheelColorHouses2;

        private Label lblWheelColorHouseLabels;

        private ColorPicker cpcWheelColorHouseLabels;

        private Label lblExt;

        private Label lblInt;

        private Label lblWheelColorObjMark;

        private ColorPicker cpcWheelColorObjMark2;

        private ColorPicker cpcWheelColorObjMark;

        private Label lblWheelAspectArea;

        private ColorPicker cpcWheelColorAspectArea;

        private ColorPicker cpcWheelColorOtherBodies2;

        private ColorPicker cpcWheelColorOtherBodies;

        private Label lblWheelColorOtherBodies;

        private Label lblDegreeScale;

        private ColorPicker cpcWheelDegreeScale;

        /// <summary>
        /// An explicit cast to the interface. If _wcs is null, the cast yields null rather than
        /// throwing.
        /// </summary>
        protected override IFlatFileBased FileBasedObj => (IFlatFileBased) _wcs;

        /// <summary>
        /// Binding.ReadValue copies the data source value into the control, so this refreshes the
        /// pickers and check boxes from whatever _wcs now holds. This is the reverse of the
        /// direction set up in Load.
        /// </summary>
        protected override void ApplyChanges() {
            // Only direct children of the table panel are visited. That is enough here because
            // every bound control is added straight to tableLayoutPanel1. Labels carry no
            // bindings, so the inner loop does nothing for them.
            foreach (Control control in tableLayoutPanel1.Controls) {
                foreach (Binding databinding in control.DataBindings)
                    databinding.ReadValue();
            }
        }

        public FrmPalette() {
            InitializeComponent();

            // Must follow InitializeComponent, since the panel only exists after that call.
            Misc.MakeDoubleBuffered(tableLayoutPanel1, true);
        }

        /// <summary>
        /// Chaining to this() builds all controls first, so the fields set below can be assigned to
        /// a fully constructed form.
        /// </summary>
        public FrmPalette(WheelColorSettings wcs, IList<string> fileList) : this() {
            _wcs     = wcs;
            this.FileList = fileList;
            Misc.RestoreFormSettings(this, true, false);
        }

        private void FrmPalette_FormClosing(object sender, FormClosingEventArgs e) {
            // Commits any edit still open on the binding manager for _wcs, so the last change
            // reaches the settings object before the form closes. This runs before the placement
            // is saved.
            BindingContext[_wcs].EndCurrentEdit();
            Misc.SaveFormSettings(this);
        }

        /// <summary>
        /// Bindings are added here rather than in the constructor, so _wcs is already set by the
        /// time they are created. Adding a binding replaces the designer defaults (White,
        /// HatchStyle.Cross, unchecked) with the values from _wcs. Formatting is disabled, so
        /// values pass through unconverted. OnPropertyChanged writes to _wcs as soon as a control's
        /// property changes, not only when the control is validated. Property names are resolved at
        /// run time, and a name that does not exist on the settings type makes Add throw.
        /// </summary>
        private void FrmPalette_Load(object sender, EventArgs e) {
            cpcWheelForeColor.DataBindings.Add("Value", _wcs, "WheelForeColor", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelBackColor.DataBindings.Add("Value", _wcs, "WheelBackColor", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorAxes.DataBindings.Add("Value", _wcs, "WheelColorAxes", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorAxes2.DataBindings.Add("Value", _wcs, "WheelColorAxes2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorHouses.DataBindings.Add("Value", _wcs, "WheelColorHouses", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorHouses2.DataBindings.Add("Value", _wcs, "WheelColorHouses2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorMainPlanets.DataBindings.Add("Value", _wcs, "WheelColorMainPlanets", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorMainPlanets2.DataBindings.Add("Value", _wcs, "WheelColorMainPlanets2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorPlanets.DataBindings.Add("Value", _wcs, "WheelColorPlanets", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorPlanets2.DataBindings.Add("Value", _wcs, "WheelColorPlanets2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorOtherBodies.DataBindings.Add("Value", _wcs, "WheelColorOtherBodies", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorOtherBodies2.DataBindings.Add("Value", _wcs, "WheelColorOtherBodies2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorAsteroids.DataBindings.Add("Value", _wcs, "WheelColorAsteroids", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorAsteroids2.DataBindings.Add("Value", _wcs, "WheelColorAsteroids2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorFictive.DataBindings.Add("Value", _wcs, "WheelColorFictive", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorFictive2.DataBindings.Add("Value", _wcs, "WheelColorFictive2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorNodes.DataBindings.Add("Value", _wcs, "WheelColorNodes", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorNodes2.DataBindings.Add("Value", _wcs, "WheelColorNodes2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorPoints.DataBindings.Add("Value", _wcs, "WheelColorPoints", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorPoints2.DataBindings.Add("Value", _wcs, "WheelColorPoints2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorObjMark.DataBindings.Add("Value", _wcs, "WheelColorObjMark", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorObjMark2.DataBindings.Add("Value", _wcs, "WheelColorObjMark2", false, DataSourceUpdateMode.OnPropertyChanged);
            // The property name does not mirror the control name here: cpcWheelDegreeScale maps to
            // WheelColorDegreeScale.
            cpcWheelDegreeScale.DataBindings.Add("Value", _wcs, "WheelColorDegreeScale", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorFire.DataBindings.Add("Value", _wcs, "WheelColorFire", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorEarth.DataBindings.Add("Value", _wcs, "WheelColorEarth", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorAir.DataBindings.Add("Value", _wcs, "WheelColorAir", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorWater.DataBindings.Add("Value", _wcs, "WheelColorWater", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorPlanetArea1.DataBindings.Add("Value", _wcs, "WheelColorPlanetArea1", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorPlanetArea2.DataBindings.Add("Value", _wcs, "WheelColorPlanetArea2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorAspectArea.DataBindings.Add("Value", _wcs, "WheelColorAspectArea", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorWheel.DataBindings.Add("Value", _wcs, "WheelColorWheel", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorCoordinates.DataBindings.Add("Value", _wcs, "WheelColorCoordinates", false, DataSourceUpdateMode.OnPropertyChanged);
            // The property name does not mirror the control name here: cpcWheelCoordinatesLabels
            // maps to WheelColorCoordinatesLabels.
            cpcWheelCoordinatesLabels.DataBindings.Add("Value", _wcs, "WheelColorCoordinatesLabels", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorStarsBackground.DataBindings.Add("Value", _wcs, "WheelColorStarsBackground", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorInfo.DataBindings.Add("Value", _wcs, "WheelColorInfo", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorHouseLabels.DataBindings.Add("Value", _wcs, "WheelColorHouseLabels", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorHouseLabels2.DataBindings.Add("Value", _wcs, "WheelColorHouseLabels2", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorFireLabel.DataBindings.Add("Value", _wcs, "WheelColorFireLabel", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorEarthLabel.DataBindings.Add("Value", _wcs, "WheelColorEarthLabel", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorAirLabel.DataBindings.Add("Value", _wcs, "WheelColorAirLabel", false, DataSourceUpdateMode.OnPropertyChanged);
            cpcWheelColorWaterLabel.DataBindings.Add("Value", _wcs, "WheelColorWaterLabel", false, DataSourceUpdateMode.OnPropertyChanged);
            // Hatch pickers expose a HatchStyle through the same "Value" property name that the
            // color pickers use.
            hspWheelHatchFire.DataBindings.Add("Value", _wcs, "WheelHatchFire", false, DataSourceUpdateMode.OnPropertyChanged);
            hspWheelHatchEarth.DataBindings.Add("Value", _wcs, "WheelHatchEarth", false, DataSourceUpdateMode.OnPropertyChanged);
            hspWheelHatchAir.DataBindings.Add("Value", _wcs, "WheelHatchAir", false, DataSourceUpdateMode.OnPropertyChanged);
            hspWheelHatchWater.DataBindings.Add("Value", _wcs, "WheelHatchWater", false, DataSourceUpdateMode.OnPropertyChanged);
            // Check boxes bind "Checked" instead of "Value". The line breaks in these calls are
            // only formatting.
            chkUseSignCircles.DataBindings.Add("Checked", _wcs, "WheelUseSignCircles", false,
                                               DataSourceUpdateMode.OnPropertyChanged);
            chkUseHatchStyles.DataBindings.Add("Checked", _wcs, "WheelUseHatch", false,
                                               DataSourceUpdateMode.OnPropertyChanged);
            chkHighlightElementsZodiac.DataBindings.Add("Checked", _wcs, "WheelHighlightElementsZodiac", false,
                                                        DataSourceUpdateMode.OnPropertyChanged);
            chkHighlightElementsCoordinates.DataBindings.Add("Checked", _wcs, "WheelHighlightElementsCoordinates", false,
                                                             DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The disposing flag is true only for an explicit Dispose call. In that case the
            // managed container is released, which also releases toolTip1.
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }

            // The base call disposes the form itself, including its child controls such as the
            // table panel and everything placed in it.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the control tree. Most text, size and position data comes from the resource file
        /// through ApplyResources, while the Add(control, column, row) calls fix each control's
        /// table cell. lblExt and lblInt each span two columns as headers over columns 2 and 4. The
        /// wider check boxes span five columns, and lblElementsBackground spans three. Layout is
        /// suspended while controls are added and resumed at the end, so the panel is arranged
        /// once. SetChildIndex(…, 0) puts the table panel at the front of the form's z-order. Load
        /// and FormClosing are wired here, so the bindings and the save step depend on these
        /// handler lines.
        /// </summary>
        private void InitializeComponent() {
            this.components               = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPalette));
            this.tableLayoutPanel1        = new TableLayoutPanel();
            this.cpcWheelCoordinatesLabels = new ColorPicker();
            this.lblWheelCoordinatesLabels= new Label();
            this.cpcWheelColorCoordinates = new ColorPicker();
            this.lblWheelColorCoordinates = new Label();
            this.cpcWheelDegreeScale   = new ColorPicker();
            this.lblDegreeScale        = new Label();
            this.cpcWheelColorObjMark2 = new ColorPicker();
            this.cpcWheelColorObjMark  = new ColorPicker();
            this.lblWheelColorObjMark  = new Label();
            this.lblInt                = new Label();
            this.lblExt                = new Label();
            this.cpcWheelColorHouseLabels2 = new ColorPicker();
            this.cpcWheelColorPoints2  = new ColorPicker();
            this.cpcWheelColorFictive2 = new ColorPicker();
            this.cpcWheelColorAsteroids2 = new ColorPicker();
            this.cpcWheelColorNodes2   = new ColorPicker();
            this.cpcWheelColorPlanets2 = new ColorPicker();
            this.cpcWheelColorMainPlanets2 = new ColorPicker();
            this.cpcWheelColorOtherBodies2 = new ColorPicker();
            this.cpcWheelColorAxes2        = new ColorPicker();
            this.cpcWheelColorHouses2      = new ColorPicker();
            this.lblWheelColorOtherBodies = new Label();
            this.cpcWheelColorOtherBodies  = new ColorPicker();
            this.lblWheelColorHouseLabels = new Label();
            this.cpcWheelColorHouseLabels = new ColorPicker();
            this.lblWheelColorPoints      = new Label();
            this.cpcWheelColorFictive     = new ColorPicker();
            this.lblWheelColorFictive     = new Label();
            this.cpcWheelColorAsteroids   = new ColorPicker();
            this.lblWheelColorAsteroids   = new Label();
            this.cpcWheelColorNodes       = new ColorPicker();
            this.lblWheelColorNodes       = new Label();
            this.cpcWheelColorPlanets     = new ColorPicker();
            this.cpcWheelColorMainPlanets = new ColorPicker();
            this.lblWheelColorPlanets     = new Label();
            this.cpcWheelColorHouses      = new ColorPicker();
            this.lblWheelColorMainPlanets = new Label();
            this.cpcWheelColorAxes      = new ColorPicker();
            this.lblWheelColorHouses      = new Label();
            this.cpcWheelColorWheel       = new ColorPicker();
            this.lblWheelColorAxes        = new Label();
            this.cpcWheelForeColor        = new ColorPicker();
            this.lblWheelColorWheel       = new Label();
            this.cpcWheelColorWater       = new ColorPicker();
            this.lblWater                 = new Label();
            this.cpcWheelColorAir   = new ColorPicker();
            this.lblAir             = new Label();
            this.cpcWheelColorEarth = new ColorPicker();
            this.lblEarth           = new Label();
            this.cpcWheelColorFire  = new ColorPicker();
            this.lblFire            = new Label();
            this.hspWheelHatchWater = new HatchStylePicker();
            this.hspWheelHatchAir   = new HatchStylePicker();
            this.hspWheelHatchEarth = new HatchStylePicker();
            this.hspWheelHatchFire  = new HatchStylePicker();
            this.lblWheelBackColor = new Label();
            this.cpcWheelColorPlanetArea2 = new ColorPicker();
            this.cpcWheelColorPlanetArea1 = new ColorPicker();
            this.lblWheelColorPlanetArea1 = new Label();
            this.cpcWheelColorAspectArea = new ColorPicker();
            this.lblWheelAspectArea = new Label();
            this.cpcWheelColorInfo = new ColorPicker();
            this.lblWheelColorInfo = new Label();
            this.cpcWheelBackColor = new ColorPicker();
            this.lblElements      = new Label();
            this.chkUseHatchStyles = new CheckBox();
            this.chkUseSignCircles = new CheckBox();
            this.cpcWheelColorPoints        = new ColorPicker();
            this.lblWheelForeColor          = new Label();
            this.lblWheelColorStarsBackground = new Label();
            this.cpcWheelColorStarsBackground = new ColorPicker();
            this.chkHighlightElementsCoordinates = new CheckBox();
            this.toolTip1                 = new ToolTip(this.components);
            this.lblElementsLabel = new Label();
            this.lblElementsBackground = new Label();
            this.cpcWheelColorFireLabel = new ColorPicker();
            this.cpcWheelColorEarthLabel = new ColorPicker();
            this.cpcWheelColorAirLabel = new ColorPicker();
            this.cpcWheelColorWaterLabel = new ColorPicker();
            this.chkHighlightElementsZodiac = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelCoordinatesLabels, 12, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelCoordinatesLabels,   10, 4);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorCoordinates, 8, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorCoordinates, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelDegreeScale, 12, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDegreeScale, 10, 1);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorObjMark2, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorObjMark, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorObjMark, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblInt, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblExt, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorHouseLabels2, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorPoints2, 4, 12);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorFictive2, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorAsteroids2, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorNodes2, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorPlanets2, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorMainPlanets2, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorOtherBodies2, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorAxes2, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorHouses2, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorOtherBodies, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorOtherBodies, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorHouseLabels, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorHouseLabels, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorPoints, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorFictive, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorFictive, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorAsteroids, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorAsteroids, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorNodes, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorNodes, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorPlanets, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorMainPlanets, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorPlanets, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorHouses, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorMainPlanets, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorAxes, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorHouses, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorWheel, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorAxes, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelForeColor, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorWheel, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorWater, 10, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblWater, 6, 10);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorAir, 10, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblAir, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorEarth, 10, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblEarth, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorFire, 10, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblFire, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.hspWheelHatchWater, 12, 10);
            this.tableLayoutPanel1.Controls.Add(this.hspWheelHatchAir,   12, 9);
            this.tableLayoutPanel1.Controls.Add(this.hspWheelHatchEarth, 12, 8);
            this.tableLayoutPanel1.Controls.Add(this.hspWheelHatchFire,  12, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelBackColor, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorPlanetArea2, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorPlanetArea1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorPlanetArea1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelAspectArea, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorAspectArea, 8, 2);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorInfo, 8, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorInfo, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelBackColor, 12, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblElements, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkUseHatchStyles, 6, 11);
            this.tableLayoutPanel1.Controls.Add(this.chkUseSignCircles, 8, 11);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorPoints, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelForeColor, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblWheelColorStarsBackground, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorStarsBackground, 8, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkHighlightElementsCoordinates, 8, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblElementsLabel, 8, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblElementsBackground, 10, 6);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorFireLabel, 8, 7);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorEarthLabel, 8, 8);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorAirLabel, 8, 9);
            this.tableLayoutPanel1.Controls.Add(this.cpcWheelColorWaterLabel, 8, 10);
            this.tableLayoutPanel1.Controls.Add(this.chkHighlightElementsZodiac, 6, 12);
            this.tableLayoutPanel1.Name                       = "tableLayoutPanel1";
            // 
            // cpcWheelCoordinatesLabels
            // 
            this.cpcWheelCoordinatesLabels.BackColor                    = SystemColors.Window;
            this.cpcWheelCoordinatesLabels.Context                      = null;
            this.cpcWheelCoordinatesLabels.ForeColor                    = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelCoordinatesLabels, "cpcWheelCoordinatesLabels");
            this.cpcWheelCoordinatesLabels.Name                         = "cpcWheelCoordinatesLabels";
            this.cpcWheelCoordinatesLabels.ReadOnly                     = false;
            this.cpcWheelCoordinatesLabels.Value                        = System.Drawing.Color.White;
            // 
            // lblWheelCoordinatesLabels
            // 
            resources.ApplyResources(this.lblWheelCoordinatesLabels, "lblWheelCoordinatesLabels");
            this.lblWheelCoordinatesLabels.Name                         = "lblWheelCoordinatesLabels";
            // 
            // cpcWheelColorCoordinates
            // 
            this.cpcWheelColorCoordinates.BackColor                     = SystemColors.Window;
            this.cpcWheelColorCoordinates.Context                       = null;
            this.cpcWheelColorCoordinates.ForeColor                     = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorCoordinates, "cpcWheelColorCoordinates");
            this.cpcWheelColorCoordinates.Name                          = "cpcWheelColorCoordinates";
            this.cpcWheelColorCoordinates.ReadOnly                      = false;
            this.toolTip1.SetToolTip(this.cpcWheelColorCoordinates, resources.GetString("cpcWheelColorCoordinates.ToolTip"));
            this.cpcWheelColorCoordinates.Value                         = System.Drawing.Color.White;
            // 
            // lblWheelColorCoordinates
            // 
            resources.ApplyResources(this.lblWheelColorCoordinates, "lblWheelColorCoordinates");
            this.lblWheelColorCoordinates.Name                          = "lblWheelColorCoordinates";
            // 
            // cpcWheelDegreeScale
            // 
            this.cpcWheelDegreeScale.BackColor                          = SystemColors.Window;
            this.cpcWheelDegreeScale.Context                            = null;
            this.cpcWheelDegreeScale.ForeColor                          = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelDegreeScale, "cpcWheelDegreeScale");
            this.cpcWheelDegreeScale.Name                               = "cpcWheelDegreeScale";
            this.cpcWheelDegreeScale.ReadOnly                           = false;
            this.cpcWheelDegreeScale.Value                              = System.Drawing.Color.White;
            // 
            // lblDegreeScale
            // 
            resources.ApplyResources(this.lblDegreeScale, "lblDegreeScale");
            this.lblDegreeScale.Name                                    = "lblDegreeScale";
            // 
            // cpcWheelColorObjMark2
            // 
            this.cpcWheelColorObjMark2.BackColor                        = SystemColors.Window;
            this.cpcWheelColorObjMark2.Context                          = null;
            this.cpcWheelColorObjMark2.ForeColor                        = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorObjMark2, "cpcWheelColorObjMark2");
            this.cpcWheelColorObjMark2.Name                             = "cpcWheelColorObjMark2";
            this.cpcWheelColorObjMark2.ReadOnly                         = false;
            this.cpcWheelColorObjMark2.Value                            = System.Drawing.Color.White;
            // 
            // cpcWheelColorObjMark
            // 
            this.cpcWheelColorObjMark.BackColor                         = SystemColors.Window;
            this.cpcWheelColorObjMark.Context                           = null;
            this.cpcWheelColorObjMark.ForeColor                         = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorObjMark, "cpcWheelColorObjMark");
            this.cpcWheelColorObjMark.Name                              = "cpcWheelColorObjMark";
            this.cpcWheelColorObjMark.ReadOnly                          = false;
            this.cpcWheelColorObjMark.Value                             = System.Drawing.Color.White;
            // 
            // lblWheelColorObjMark
            // 
            resources.ApplyResources(this.lblWheelColorObjMark, "lblWheelColorObjMark");
            this.lblWheelColorObjMark.Name                              = "lblWheelColorObjMark";
            // 
            // lblInt
            // 
            resources.ApplyResources(this.lblInt, "lblInt");
            this.tableLayoutPanel1.SetColumnSpan(this.lblInt, 2);
            this.lblInt.Name                                            = "lblInt";
            // 
            // lblExt
            // 
            resources.ApplyResources(this.lblExt, "lblExt");
            this.tableLayoutPanel1.SetColumnSpan(this.lblExt, 2);
            this.lblExt.Name                                            = "lblExt";
            // 
            // cpcWheelColorHouseLabels2
            // 
            this.cpcWheelColorHouseLabels2.BackColor                    = SystemColors.Window;
            this.cpcWheelColorHouseLabels2.Context = null;
            resources.ApplyResources(this.cpcWheelColorHouseLabels2, "cpcWheelColorHouseLabels2");
            this.cpcWheelColorHouseLabels2.ForeColor                    = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorHouseLabels2.Name                         = "cpcWheelColorHouseLabels2";
            this.cpcWheelColorHouseLabels2.ReadOnly                     = false;
            this.cpcWheelColorHouseLabels2.Value = System.Drawing.Color.White;
            // 
            // cpcWheelColorPoints2
            // 
            this.cpcWheelColorPoints2.Context                           = null;
            resources.ApplyResources(this.cpcWheelColorPoints2, "cpcWheelColorPoints2");
            this.cpcWheelColorPoints2.ForeColor                         = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorPoints2.Name                              = "cpcWheelColorPoints2";
            this.cpcWheelColorPoints2.ReadOnly                          = false;
            this.cpcWheelColorPoints2.Value                             = System.Drawing.Color.White;
            this.cpcWheelColorPoints2.BackColor                         = SystemColors.Window;
            // 
            // cpcWheelColorFictive2
            // 
            this.cpcWheelColorFictive2.BackColor                        = SystemColors.Window;
            this.cpcWheelColorFictive2.Context                          = null;
            resources.ApplyResources(this.cpcWheelColorFictive2, "cpcWheelColorFictive2");
            this.cpcWheelColorFictive2.ForeColor                        = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorFictive2.Name                             = "cpcWheelColorFictive2";
            this.cpcWheelColorFictive2.ReadOnly                         = false;
            this.cpcWheelColorFictive2.Value                            = System.Drawing.Color.White;
            // 
            // cpcWheelColorAsteroids2
            // 
            this.cpcWheelColorAsteroids2.BackColor                      = SystemColors.Window;
            this.cpcWheelColorAsteroids2.Context                        = null;
            resources.ApplyResources(this.cpcWheelColorAsteroids2, "cpcWheelColorAsteroids2");
            this.cpcWheelColorAsteroids2.ForeColor                      = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorAsteroids2.Name                           = "cpcWheelColorAsteroids2";
            this.cpcWheelColorAsteroids2.ReadOnly                       = false;
            this.cpcWheelColorAsteroids2.Value                            = System.Drawing.Color.White;
            // 
            // cpcWheelColorNodes2
            // 
            this.cpcWheelColorNodes2.BackColor                          = SystemColors.Window;
            this.cpcWheelColorNodes2.Context                            = null;
            resources.ApplyResources(this.cpcWheelColorNodes2, "cpcWheelColorNodes2");
            this.cpcWheelColorNodes2.ForeColor                          = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorNodes2.Name                               = "cpcWheelColorNodes2";
            this.cpcWheelColorNodes2.ReadOnly                           = false;
            this.cpcWheelColorNodes2.Value                            = System.Drawing.Color.White;
            // 
            // cpcWheelColorPlanets2
            // 
            this.cpcWheelColorPlanets2.BackColor                        = SystemColors.Window;
            this.cpcWheelColorPlanets2.Context                          = null;
            resources.ApplyResources(this.cpcWheelColorPlanets2, "cpcWheelColorPlanets2");
            this.cpcWheelColorPlanets2.ForeColor                        = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorPlanets2.Name                             = "cpcWheelColorPlanets2";
            this.cpcWheelColorPlanets2.ReadOnly                         = false;
            this.cpcWheelColorPlanets2.Value                            = System.Drawing.Color.White;
            // 
            // cpcWheelColorMainPlanets2
            // 
            this.cpcWheelColorMainPlanets2.BackColor                    = SystemColors.Window;
            this.cpcWheelColorMainPlanets2.Context                      = null;
            resources.ApplyResources(this.cpcWheelColorMainPlanets2, "cpcWheelColorMainPlanets2");
            this.cpcWheelColorMainPlanets2.ForeColor                    = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorMainPlanets2.Name                         = "cpcWheelColorMainPlanets2";
            this.cpcWheelColorMainPlanets2.ReadOnly                     = false;
            this.cpcWheelColorMainPlanets2.Value                            = System.Drawing.Color.White;
            // 
            // cpcWheelColorAxes2
            // 
            this.cpcWheelColorAxes2.BackColor                           = SystemColors.Window;
            this.cpcWheelColorAxes2.Context                             = null;
            resources.ApplyResources(this.cpcWheelColorAxes2, "cpcWheelColorAxes2");
            this.cpcWheelColorAxes2.ForeColor                           = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorAxes2.Name                                = "cpcWheelColorAxes2";
            this.cpcWheelColorAxes2.ReadOnly                            = false;
            this.cpcWheelColorAxes2.Value                            = System.Drawing.Color.White;
            // 
            // cpcWheelColorHouses2
            // 
            this.cpcWheelColorHouses2.BackColor                         = SystemColors.Window;
            this.cpcWheelColorHouses2.Context                           = null;
            resources.ApplyResources(this.cpcWheelColorHouses2, "cpcWheelColorHouses2");
            this.cpcWheelColorHouses2.ForeColor                         = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorHouses2.Name                              = "cpcWheelColorHouses2";
            this.cpcWheelColorHouses2.ReadOnly                          = false;
            this.cpcWheelColorHouses2.Value                            = System.Drawing.Color.White;
            // 
            // cpcWheelColorOtherBodies2
            // 
            this.cpcWheelColorOtherBodies2.BackColor                    = SystemColors.Window;
            this.cpcWheelColorOtherBodies2.Context                      = null;
            resources.ApplyResources(this.cpcWheelColorOtherBodies2, "cpcWheelColorOtherBodies2");
            this.cpcWheelColorOtherBodies2.ForeColor                    = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorOtherBodies2.Name                         = "cpcWheelColorOtherBodies2";
            this.cpcWheelColorOtherBodies2.ReadOnly                     = false;
            this.cpcWheelColorOtherBodies2.Value                        = System.Drawing.Color.White;
            // 
            // lblWheelColorOtherBodies
            // 
            resources.ApplyResources(this.lblWheelColorOtherBodies, "lblWheelColorOtherBodies");
            this.lblWheelColorOtherBodies.Name                          = "lblWheelColorOtherBodies";
            // 
            // cpcWheelColorOtherBodies
            // 
            this.cpcWheelColorOtherBodies.BackColor                     = SystemColors.Window;
            this.cpcWheelColorOtherBodies.Context                       = null;
            this.cpcWheelColorOtherBodies.ForeColor                     = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorOtherBodies, "cpcWheelColorOtherBodies");
            this.cpcWheelColorOtherBodies.Name                          = "cpcWheelColorOtherBodies";
            this.cpcWheelColorOtherBodies.ReadOnly                      = false;
            this.cpcWheelColorOtherBodies.Value                         = System.Drawing.Color.White;
            // 
            // lblWheelColorHouseLabels
            // 
            resources.ApplyResources(this.lblWheelColorHouseLabels, "lblWheelColorHouseLabels");
            this.lblWheelColorHouseLabels.Name                          = "lblWheelColorHouseLabels";
            // 
            // cpcWheelColorHouseLabels
            // 
            this.cpcWheelColorHouseLabels.BackColor                     = SystemColors.Window;
            this.cpcWheelColorHouseLabels.Context = null;
            resources.ApplyResources(this.cpcWheelColorHouseLabels, "cpcWheelColorHouseLabels");
            this.cpcWheelColorHouseLabels.ForeColor                     = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorHouseLabels.Name                          = "cpcWheelColorHouseLabels";
            this.cpcWheelColorHouseLabels.ReadOnly                      = false;
            this.cpcWheelColorHouseLabels.Value                         = System.Drawing.Color.White;
            // 
            // lblWheelColorPoints
            // 
            resources.ApplyResources(this.lblWheelColorPoints, "lblWheelColorPoints");
            this.lblWheelColorPoints.Name                               = "lblWheelColorPoints";
            // 
            // cpcWheelColorPoints
            // 
            this.cpcWheelColorPoints.BackColor                          = SystemColors.Window;
            this.cpcWheelColorPoints.Context = null;
            resources.ApplyResources(this.cpcWheelColorPoints, "cpcWheelColorPoints");
            this.cpcWheelColorPoints.ForeColor                          = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorPoints.Name                               = "cpcWheelColorPoints";
            this.cpcWheelColorPoints.ReadOnly                           = false;
            this.cpcWheelColorPoints.Value                              = System.Drawing.Color.White;
            // 
            // lblWheelColorFictive
            // 
            resources.ApplyResources(this.lblWheelColorFictive, "lblWheelColorFictive");
            this.lblWheelColorFictive.Name                              = "lblWheelColorFictive";
            // 
            // cpcWheelColorFictive
            // 
            this.cpcWheelColorFictive.BackColor                         = SystemColors.Window;
            this.cpcWheelColorFictive.Context                           = null;
            this.cpcWheelColorFictive.ForeColor                         = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorFictive, "cpcWheelColorFictive");
            this.cpcWheelColorFictive.Name                              = "cpcWheelColorFictive";
            this.cpcWheelColorFictive.ReadOnly                          = false;
            this.cpcWheelColorFictive.Value                             = System.Drawing.Color.White;
            // 
            // cpcWheelColorAsteroids
            // 
            this.cpcWheelColorAsteroids.BackColor                       = SystemColors.Window;
            this.cpcWheelColorAsteroids.Context = null;
            this.cpcWheelColorAsteroids.ForeColor                       = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorAsteroids, "cpcWheelColorAsteroids");
            this.cpcWheelColorAsteroids.Name                            = "cpcWheelColorAsteroids";
            this.cpcWheelColorAsteroids.ReadOnly                        = false;
            this.cpcWheelColorAsteroids.Value                           = System.Drawing.Color.White;
            // 
            // lblWheelColorAsteroids
            // 
            resources.ApplyResources(this.lblWheelColorAsteroids, "lblWheelColorAsteroids");
            this.lblWheelColorAsteroids.Name                            = "lblWheelColorAsteroids";
            // 
            // cpcWheelColorNodes
            // 
            this.cpcWheelColorNodes.BackColor                           = SystemColors.Window;
            this.cpcWheelColorNodes.Context = null;
            resources.ApplyResources(this.cpcWheelColorNodes, "cpcWheelColorNodes");
            this.cpcWheelColorNodes.ForeColor                           = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorNodes.Name                                = "cpcWheelColorNodes";
            this.cpcWheelColorNodes.ReadOnly                            = false;
            this.cpcWheelColorNodes.Value                            = System.Drawing.Color.White;
            // 
            // lblWheelColorNodes
            // 
            resources.ApplyResources(this.lblWheelColorNodes, "lblWheelColorNodes");
            this.lblWheelColorNodes.Name                                = "lblWheelColorNodes";
            // 
            // cpcWheelColorPlanets
            // 
            this.cpcWheelColorPlanets.BackColor                         = SystemColors.Window;
            this.cpcWheelColorPlanets.Context = null;
            this.cpcWheelColorPlanets.ForeColor                         = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorPlanets, "cpcWheelColorPlanets");
            this.cpcWheelColorPlanets.Name                              = "cpcWheelColorPlanets";
            this.cpcWheelColorPlanets.ReadOnly                          = false;
            this.cpcWheelColorPlanets.Value                              = System.Drawing.Color.White;
            // 
            // cpcWheelColorMainPlanets
            // 
            this.cpcWheelColorMainPlanets.BackColor                     = SystemColors.Window;
            this.cpcWheelColorMainPlanets.Context = null;
            this.cpcWheelColorMainPlanets.ForeColor                     = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorMainPlanets, "cpcWheelColorMainPlanets");
            this.cpcWheelColorMainPlanets.Name                          = "cpcWheelColorMainPlanets";
            this.cpcWheelColorMainPlanets.ReadOnly                      = false;
            this.cpcWheelColorMainPlanets.Value                              = System.Drawing.Color.White;
            // 
            // lblWheelColorPlanets
            // 
            resources.ApplyResources(this.lblWheelColorPlanets, "lblWheelColorPlanets");
            this.lblWheelColorPlanets.Name                              = "lblWheelColorPlanets";
            // 
            // cpcWheelColorHouses
            // 
            this.cpcWheelColorHouses.BackColor                          = SystemColors.Window;
            this.cpcWheelColorHouses.Context = null;
            this.cpcWheelColorHouses.ForeColor                          = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorHouses, "cpcWheelColorHouses");
            this.cpcWheelColorHouses.Name                               = "cpcWheelColorHouses";
            this.cpcWheelColorHouses.ReadOnly                           = false;
            this.cpcWheelColorHouses.Value                              = System.Drawing.Color.White;
            // 
            // lblWheelColorMainPlanets
            // 
            resources.ApplyResources(this.lblWheelColorMainPlanets, "lblWheelColorMainPlanets");
            this.lblWheelColorMainPlanets.Name                          = "lblWheelColorMainPlanets";
            // 
            // cpcWheelColorAxes
            // 
            this.cpcWheelColorAxes.BackColor                            = SystemColors.Window;
            this.cpcWheelColorAxes.Context = null;
            this.cpcWheelColorAxes.ForeColor                            = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorAxes, "cpcWheelColorAxes");
            this.cpcWheelColorAxes.Name                                 = "cpcWheelColorAxes";
            this.cpcWheelColorAxes.ReadOnly                             = false;
            this.cpcWheelColorAxes.Value                                = System.Drawing.Color.White;
            // 
            // lblWheelColorHouses
            // 
            resources.ApplyResources(this.lblWheelColorHouses, "lblWheelColorHouses");
            this.lblWheelColorHouses.Name                               = "lblWheelColorHouses";
            // 
            // cpcWheelColorWheel
            // 
            this.cpcWheelColorWheel.BackColor                           = SystemColors.Window;
            this.cpcWheelColorWheel.Context = null;
            this.cpcWheelColorWheel.ForeColor                           = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorWheel, "cpcWheelColorWheel");
            this.cpcWheelColorWheel.Name                                = "cpcWheelColorWheel";
            this.cpcWheelColorWheel.ReadOnly                            = false;
            this.cpcWheelColorWheel.Value                              = System.Drawing.Color.White;
            // 
            // lblWheelColorAxes
            // 
            resources.ApplyResources(this.lblWheelColorAxes, "lblWheelColorAxes");
            this.lblWheelColorAxes.Name                                 = "lblWheelColorAxes";
            // 
            // cpcWheelForeColor
            // 
            this.cpcWheelForeColor.BackColor                            = SystemColors.Window;
            this.cpcWheelForeColor.Context = null;
            this.cpcWheelForeColor.ForeColor                            = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelForeColor, "cpcWheelForeColor");
            this.cpcWheelForeColor.Name                                 = "cpcWheelForeColor";
            this.cpcWheelForeColor.ReadOnly                             = false;
            this.cpcWheelForeColor.Value                              = System.Drawing.Color.White;
            // 
            // lblWheelColorWheel
            // 
            resources.ApplyResources(this.lblWheelColorWheel, "lblWheelColorWheel");
            this.lblWheelColorWheel.Name                                = "lblWheelColorWheel";
            // 
            // cpcWheelColorWater
            // 
            this.cpcWheelColorWater.BackColor                           = SystemColors.Window;
            this.cpcWheelColorWater.Context                             = null;
            this.cpcWheelColorWater.ForeColor                           = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorWater, "cpcWheelColorWater");
            this.cpcWheelColorWater.Name                                = "cpcWheelColorWater";
            this.cpcWheelColorWater.ReadOnly                            = false;
            this.cpcWheelColorWater.Value                               = Color.White;
            // 
            // lblWater
            // 
            resources.ApplyResources(this.lblWater, "lblWater");
            this.lblWater.Name                                          = "lblWater";
            // 
            // cpcWheelColorAir
            // 
            this.cpcWheelColorAir.BackColor                             = SystemColors.Window;
            this.cpcWheelColorAir.Context                               = null;
            this.cpcWheelColorAir.ForeColor                             = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorAir, "cpcWheelColorAir");
            this.cpcWheelColorAir.Name                                  = "cpcWheelColorAir";
            this.cpcWheelColorAir.ReadOnly                              = false;
            this.cpcWheelColorAir.Value                               = System.Drawing.Color.White;
            // 
            // lblAir
            // 
            resources.ApplyResources(this.lblAir, "lblAir");
            this.lblAir.Name                                            = "lblAir";
            // 
            // cpcWheelColorEarth
            // 
            this.cpcWheelColorEarth.BackColor                           = SystemColors.Window;
            this.cpcWheelColorEarth.Context                             = null;
            this.cpcWheelColorEarth.ForeColor                           = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorEarth, "cpcWheelColorEarth");
            this.cpcWheelColorEarth.Name                                = "cpcWheelColorEarth";
            this.cpcWheelColorEarth.ReadOnly                            = false;
            this.cpcWheelColorEarth.Value                               = System.Drawing.Color.White;
            // 
            // lblEarth
            // 
            resources.ApplyResources(this.lblEarth, "lblEarth");
            this.lblEarth.Name                                          = "lblEarth";
            // 
            // cpcWheelColorFire
            // 
            this.cpcWheelColorFire.BackColor                            = SystemColors.Window;
            this.cpcWheelColorFire.Context                              = null;
            this.cpcWheelColorFire.ForeColor                            = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorFire, "cpcWheelColorFire");
            this.cpcWheelColorFire.Name                                 = "cpcWheelColorFire";
            this.cpcWheelColorFire.ReadOnly                             = false;
            this.cpcWheelColorFire.Value                                = System.Drawing.Color.White;
            // 
            // lblFire
            // 
            resources.ApplyResources(this.lblFire, "lblFire");
            this.lblFire.Name                                           = "lblFire";
            // 
            // hspWheelHatchWater
            // 
            this.hspWheelHatchWater.BackColor                           = SystemColors.Window;
            this.hspWheelHatchWater.Context                             = null;
            this.hspWheelHatchWater.ForeColor                           = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.hspWheelHatchWater, "hspWheelHatchWater");
            this.hspWheelHatchWater.Name                                = "hspWheelHatchWater";
            this.hspWheelHatchWater.ReadOnly                            = false;
            this.hspWheelHatchWater.Value                               = System.Drawing.Drawing2D.HatchStyle.Cross;
            this.hspWheelHatchAir.BackColor                             = SystemColors.Window;
            // 
            // hspWheelHatchAir
            // 
            this.hspWheelHatchAir.Context                               = null;
            this.hspWheelHatchAir.ForeColor                             = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.hspWheelHatchAir, "hspWheelHatchAir");
            this.hspWheelHatchAir.Name                                  = "hspWheelHatchAir";
            this.hspWheelHatchAir.ReadOnly                              = false;
            this.hspWheelHatchAir.Value                                 = System.Drawing.Drawing2D.HatchStyle.Cross;
            // 
            // hspWheelHatchEarth
            // 
            this.hspWheelHatchEarth.BackColor                           = SystemColors.Window;
            this.hspWheelHatchEarth.Context                             = null;
            this.hspWheelHatchEarth.ForeColor                           = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.hspWheelHatchEarth, "hspWheelHatchEarth");
            this.hspWheelHatchEarth.Name                                = "hspWheelHatchEarth";
            this.hspWheelHatchEarth.ReadOnly                            = false;
            this.hspWheelHatchEarth.Value = System.Drawing.Drawing2D.HatchStyle.Cross;
            // 
            // hspWheelHatchFire
            // 
            this.hspWheelHatchFire.BackColor                            = SystemColors.Window;
            this.hspWheelHatchFire.Context                              = null;
            this.hspWheelHatchFire.ForeColor                            = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.hspWheelHatchFire, "hspWheelHatchFire");
            this.hspWheelHatchFire.Name                                 = "hspWheelHatchFire";
            this.hspWheelHatchFire.ReadOnly                             = false;
            this.hspWheelHatchFire.Value = System.Drawing.Drawing2D.HatchStyle.Cross;
            // 
            // lblWheelBackColor
            // 
            resources.ApplyResources(this.lblWheelBackColor, "lblWheelBackColor");
            this.lblWheelBackColor.Name                                 = "lblWheelBackColor";
            // 
            // cpcWheelColorPlanetArea2
            // 
            this.cpcWheelColorPlanetArea2.Context                       = null;
            resources.ApplyResources(this.cpcWheelColorPlanetArea2, "cpcWheelColorPlanetArea2");
            this.cpcWheelColorPlanetArea2.ForeColor                     = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorPlanetArea2.Name                          = "cpcWheelColorPlanetArea2";
            this.cpcWheelColorPlanetArea2.ReadOnly                      = false;
            this.cpcWheelColorPlanetArea2.Value                         = System.Drawing.Color.White;
            this.cpcWheelColorPlanetArea2.BackColor                     = SystemColors.Window;
            // 
            // cpcWheelColorPlanetArea1
            // 
            this.cpcWheelColorPlanetArea1.BackColor                     = SystemColors.Window;
            this.cpcWheelColorPlanetArea1.Context = null;
            this.cpcWheelColorPlanetArea1.ForeColor                     = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorPlanetArea1, "cpcWheelColorPlanetArea1");
            this.cpcWheelColorPlanetArea1.Name                          = "cpcWheelColorPlanetArea1";
            this.cpcWheelColorPlanetArea1.ReadOnly                      = false;
            this.cpcWheelColorPlanetArea1.Value                              = System.Drawing.Color.White;
            // 
            // lblWheelColorPlanetArea1
            // 
            resources.ApplyResources(this.lblWheelColorPlanetArea1, "lblWheelColorPlanetArea1");
            this.lblWheelColorPlanetArea1.Name                          = "lblWheelColorPlanetArea1";
            // 
            // cpcWheelColorAspectArea
            // 
            this.cpcWheelColorAspectArea.BackColor                      = SystemColors.Window;
            this.cpcWheelColorAspectArea.Context                        = null;
            this.cpcWheelColorAspectArea.ForeColor                      = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorAspectArea, "cpcWheelColorAspectArea");
            this.cpcWheelColorAspectArea.Name                           = "cpcWheelColorAspectArea";
            this.cpcWheelColorAspectArea.ReadOnly                       = false;
            this.cpcWheelColorAspectArea.Value                          = System.Drawing.Color.White;
            // 
            // lblWheelAspectArea
            // 
            resources.ApplyResources(this.lblWheelAspectArea, "lblWheelAspectArea");
            this.lblWheelAspectArea.Name                                = "lblWheelAspectArea";
            // 
            // cpcWheelColorInfo
            // 
            this.cpcWheelColorInfo.BackColor                            = SystemColors.Window;
            this.cpcWheelColorInfo.Context = null;
            this.cpcWheelColorInfo.ForeColor                            = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorInfo, "cpcWheelColorInfo");
            this.cpcWheelColorInfo.Name                                 = "cpcWheelColorInfo";
            this.cpcWheelColorInfo.ReadOnly                             = false;
            this.cpcWheelColorInfo.Value                              = System.Drawing.Color.White;
            // 
            // lblWheelColorInfo
            // 
            resources.ApplyResources(this.lblWheelColorInfo, "lblWheelColorInfo");
            this.lblWheelColorInfo.Name                                 = "lblWheelColorInfo";
            // 
            // cpcWheelBackColor
            // 
            this.cpcWheelBackColor.BackColor                            = SystemColors.Window;
            this.cpcWheelBackColor.Context                              = null;
            this.cpcWheelBackColor.ForeColor                            = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelBackColor, "cpcWheelBackColor");
            this.cpcWheelBackColor.Name                                 = "cpcWheelBackColor";
            this.cpcWheelBackColor.ReadOnly                             = false;
            this.cpcWheelBackColor.Value                              = System.Drawing.Color.White;
            // 
            // lblElements
            // 
            resources.ApplyResources(this.lblElements, "lblElements");
            this.lblElements.Name                                       = "lblElements";
            // 
            // chkUseHatchStyles
            // 
            resources.ApplyResources(this.chkUseHatchStyles, "chkUseHatchStyles");
            this.chkUseHatchStyles.Name                                 = "chkUseHatchStyles";
            this.chkUseHatchStyles.UseVisualStyleBackColor              = true;
            // 
            // chkUseSignCircles
            // 
            resources.ApplyResources(this.chkUseSignCircles, "chkUseSignCircles");
            this.tableLayoutPanel1.SetColumnSpan(this.chkUseSignCircles, 5);
            this.chkUseSignCircles.Name                                 = "chkUseSignCircles";
            this.chkUseSignCircles.UseVisualStyleBackColor              = true;
            // 
            // lblWheelForeColor
            // 
            resources.ApplyResources(this.lblWheelForeColor, "lblWheelForeColor");
            this.lblWheelForeColor.Name                                 = "lblWheelForeColor";
            // 
            // lblWheelColorStarsBackground
            // 
            resources.ApplyResources(this.lblWheelColorStarsBackground, "lblWheelColorStarsBackground");
            this.lblWheelColorStarsBackground.Name                      = "lblWheelColorStarsBackground";
            // 
            // cpcWheelColorStarsBackground
            // 
            this.cpcWheelColorStarsBackground.BackColor                 = SystemColors.Window;
            this.cpcWheelColorStarsBackground.Context                   = null;
            this.cpcWheelColorStarsBackground.ForeColor                 = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cpcWheelColorStarsBackground, "cpcWheelColorStarsBackground");
            this.cpcWheelColorStarsBackground.Name                      = "cpcWheelColorStarsBackground";
            this.cpcWheelColorStarsBackground.ReadOnly                  = false;
            this.cpcWheelColorStarsBackground.Value                              = System.Drawing.Color.White;
            // 
            // chkHighlightElementsCoordinates
            // 
            resources.ApplyResources(this.chkHighlightElementsCoordinates, "chkHighlightElementsCoordinates");
            this.tableLayoutPanel1.SetColumnSpan(this.chkHighlightElementsCoordinates, 5);
            this.chkHighlightElementsCoordinates.Name                   = "chkHighlightElementsCoordinates";
            this.chkHighlightElementsCoordinates.UseVisualStyleBackColor = true;
            // 
            // lblElementsLabel
            // 
            resources.ApplyResources(this.lblElementsLabel, "lblElementsLabel");
            this.lblElementsLabel.Name                                  = "lblElementsLabel";
            // 
            // lblElementsBackground
            // 
            resources.ApplyResources(this.lblElementsBackground, "lblElementsBackground");
            this.tableLayoutPanel1.SetColumnSpan(this.lblElementsBackground, 3);
            this.lblElementsBackground.Name                             = "lblElementsBackground";
            // 
            // cpcWheelColorFireLabel
            // 
            this.cpcWheelColorFireLabel.Context                         = null;
            resources.ApplyResources(this.cpcWheelColorFireLabel, "cpcWheelColorFireLabel");
            this.cpcWheelColorFireLabel.BackColor                   = SystemColors.Window;
            this.cpcWheelColorFireLabel.ForeColor                       = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorFireLabel.Name                            = "cpcWheelColorFireLabel";
            this.cpcWheelColorFireLabel.ReadOnly                        = false;
            this.cpcWheelColorFireLabel.Value                           = System.Drawing.Color.White;
            // 
            // cpcWheelColorEarthLabel
            // 
            this.cpcWheelColorEarthLabel.Context                        = null;
            resources.ApplyResources(this.cpcWheelColorEarthLabel, "cpcWheelColorEarthLabel");
            this.cpcWheelColorEarthLabel.BackColor                  = SystemColors.Window;
            this.cpcWheelColorEarthLabel.ForeColor                      = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorEarthLabel.Name                           = "cpcWheelColorEarthLabel";
            this.cpcWheelColorEarthLabel.ReadOnly                       = false;
            this.cpcWheelColorEarthLabel.Value                          = System.Drawing.Color.White;
            // 
            // cpcWheelColorAirLabel
            // 
            this.cpcWheelColorAirLabel.Context                          = null;
            resources.ApplyResources(this.cpcWheelColorAirLabel, "cpcWheelColorAirLabel");
            this.cpcWheelColorAirLabel.BackColor                   = SystemColors.Window;
            this.cpcWheelColorAirLabel.ForeColor                        = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorAirLabel.Name                             = "cpcWheelColorAirLabel";
            this.cpcWheelColorAirLabel.ReadOnly                         = false;
            this.cpcWheelColorAirLabel.Value                            = System.Drawing.Color.White;
            // 
            // cpcWheelColorWaterLabel
            // 
            this.cpcWheelColorWaterLabel.Context                        = null;
            resources.ApplyResources(this.cpcWheelColorWaterLabel, "cpcWheelColorWaterLabel");
            this.cpcWheelColorWaterLabel.BackColor                  = SystemColors.Window;
            this.cpcWheelColorWaterLabel.ForeColor                      = System.Drawing.SystemColors.WindowText;
            this.cpcWheelColorWaterLabel.Name                           = "cpcWheelColorWaterLabel";
            this.cpcWheelColorWaterLabel.ReadOnly                       = false;
            this.cpcWheelColorWaterLabel.Value                          = System.Drawing.Color.White;
            // 
            // chkHighlightElementsZodiac
            // 
            resources.ApplyResources(this.chkHighlightElementsZodiac, "chkHighlightElementsZodiac");
            this.chkHighlightElementsZodiac.Name                        = "chkHighlightElementsZodiac";
            this.chkHighlightElementsZodiac.UseVisualStyleBackColor     = true;
            // 
            // FrmPalette
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(this.tableLayoutPanel1);
            this.Name                                     = "FrmPalette";
            this.Load += new EventHandler(this.FrmPalette_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmPalette_FormClosing);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
