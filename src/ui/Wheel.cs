using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;

namespace Garvevia.ui {
    public partial class Wheel : Control
    {
        /// <summary>
        /// Many arrays and loops below use the literal 2 instead of this constant. They must change
        /// together with it.
        /// </summary>
        private const int NUM_CHARTS = 2;
        
        private static readonly int FONT_SIZE_MAIN_BODIES;
        private static readonly int FONT_SIZE_SIGN_LBLS;
        private static readonly int FONT_SIZE_HOUSE_LBLS;
        private static readonly int FONT_SIZE_STARS;

        // work rectangle of the control
        private Rectangle _rect;
        // center of the wheel
        private Point _center;
        // horizontal delta distance from center to offcenter
        private double _dx;

        // radii, which are measured in pixels and depend
        // on the minimal width of the control and on the
        // filter status. Exactly, RRR values are computed
        // with respect to the terms of the filter. The inner
        // and outer circles
        private int _rOutRadius, _rOutSign, _rInnSign, _rObjSign, _rInnCircle, _maxRadius;

        // offset from the "official" 0 Cap position
        private double _offset;

        // degree coordinates of the signs and houses.
        // mind that all degrees must be within a range
        // of 360. they depend on the orientation of the
        // wheel and the centering of the wheel with
        // respect to the sub-draw-object
        private readonly Degree[,] _signCoor = new Degree[12,2];
        private readonly Degree[,,] _housCoor = new Degree[12,2,2];
        // positions of the body symbols
        private readonly List<BodyPos>[] _bodyPos = new List<BodyPos>[NUM_CHARTS];
        // positions of the star symbols
        private readonly List<StarPos>[] _starPos = new List<StarPos>[NUM_CHARTS];
        // lables of body
        private readonly Dictionary<Body, BodyLabel>[] _bodyLbl = new Dictionary<Body, BodyLabel>[NUM_CHARTS];
        // lables of stars
        private readonly Dictionary<String, BodyLabel>[] _starLbl = new Dictionary<string, BodyLabel>[NUM_CHARTS];

        private int _externalWheelChart;
        private bool _useHatch;
        private Chart[] _chart = new Chart[NUM_CHARTS];
        private readonly Pen _probePen = new Pen(Color.Black, 4);
        private AspectTable _aspTbl;
        
        /*new colors*/
        private Color[] _elementsBrushColor = new Color[4];
        private Color[] _elementsLabelColor = new Color[4];
        private Color[] _planetAreaColor = new Color[NUM_CHARTS] { Color.White, Color.White};
        private HatchStyle[] _elementsBrushStyle = new HatchStyle[4];
        private bool _useColor = true;
        private bool _useColorStars = true;
        private bool isInitialized = false;

        private List<Aspct> _aspList = new List<Aspct>();
        private List<LinePath> _lineList = new List<LinePath>();
        private ToolTip _tt = new ToolTip();
        private ToolTip _ttasp = new ToolTip();
        private readonly int[] _aspChart = new int[2];
        private readonly int[] _aspCircle = new int[2];
        
        private int ChartCount {
            get {
                // Counts 2 whenever the second slot is filled, without checking the first.
                if (_chart[1] != null) return 2;
                return _chart[0] != null ? 1 : 0;
            }
        }
        private int Chart0ind {
            get {
                // With one chart the index is always 0, whatever ExternalWheelChart says.
                return ChartCount == 1 ? 0 : _externalWheelChart;
            }
        }
        private int Chart1ind {
            get {
                // With two charts this is the other index of Chart0ind. With one chart both
                // indices resolve to 0, so chart 0 and chart 1 draw the same data.
                return ChartCount != 1 ? (Chart0ind == 0 ? 1 : 0) : 0;
            }
        }

        private ContextMenuStrip CmsWheel { get; set; }

        #region // publicly accessible wheel settings

        ///////////////////////////////////////////////////
        // publically accessible wheel settings
        ///////////////////////////////////////////////////
        public InterpretationLib[] ILib { get; set; } = new InterpretationLib[3];
        public bool[] DrawHouseLabels { get; set; } = new bool[NUM_CHARTS] {true, true};

        public Chart[] Chart
        {
            get => _chart;
            // Replacing the array does not trigger layout. Slot order matters: ChartCount looks at
            // slot 1 first, and ExternalWheelChart picks which slot is Chart0ind.
            set => _chart = value;
        }
        public AspectTable AspTbl
        {
            get => _aspTbl;
            set => _aspTbl = value;
        }

        public int ExternalWheelChart
        {
            get => _externalWheelChart;
            set => _externalWheelChart = value;
        }
        public Color ColorStarsBackground { get; set; } = Color.DimGray;
        public Color ColorWheel { get; set; } = Color.Green;
        public Color ColorAspectArea { get; set; } = Color.White;
        public Color ColorDegreeScale { get; set; } = Color.Gray;
        public Color[] ColorObjMark 		{ get; set; } = new Color[NUM_CHARTS];
        public Color[] ColorAxes 			{ get; set; } = new Color[NUM_CHARTS];
        public Color[] ColorHouses 			{ get; set; } = new Color[NUM_CHARTS];
        public Color[] ColorHouseLabels 	{ get; set; } = new Color[NUM_CHARTS];
        public Color[] ColorPlanets 		{ get; set; } = new Color[NUM_CHARTS];
        public Color[] ColorMainPlanets 	{ get; set; } = new Color[NUM_CHARTS];
        public Color[] ColorPoints 			{ get; set; } = new Color[NUM_CHARTS];
        public Color[] ColorOtherBodies 	{ get; set; } = new Color[NUM_CHARTS];
        public Color[] ColorAsteroids		{ get; set; } = new Color[NUM_CHARTS];
        public Color[] ColorFictive 		{ get; set; } = new Color[NUM_CHARTS];
        public Color[] ColorNodes 			{ get; set; } = new Color[NUM_CHARTS];

        public bool[] HousesDigChart { get; set; } = new[] {false, false}; // need it for 2 houses systems

        // Brush styles

        [Category("Brush Styles")]
        public Color[] ElementsBrushColor
        {
            get => _elementsBrushColor;
            set => _elementsBrushColor = value;
        }

        [Category("Brush Styles")]
        public Color[] ElementsLabelColor
        {
            get => _elementsLabelColor;
            set => _elementsLabelColor = value;
        }

        /*两个planet area方向*/
        [Category("Brush Styles")]
        public Color[] PlanetAreaColor
        {
            get => _planetAreaColor;
            set => _planetAreaColor = value;
        }

        [Category("Brush Styles")]
        public HatchStyle[] ElementsBrushStyle
        {
            get => _elementsBrushStyle;
            set => _elementsBrushStyle = value;
        }

        [Category("Brush Styles")]
        public bool UseHatch
        {
            get => _useHatch;
            set
            {
                // Changing this does not invalidate the control. The new value applies at the next
                // layout and paint.
                if (value != _useHatch)
                {
                    _useHatch = value;
                }
            }
        }

        public bool UseColors
        {
            get => _useColor;
            set
            {
                // Like UseHatch, this does not invalidate the control by itself.
                if (value != _useColor)
                {
                    _useColor = value;
                }
            }
        }

        public bool UseColorsStars { 
            // Reads false whenever UseColors is off, regardless of its own stored value.
            get => _useColorStars && _useColor; 
            set => _useColorStars = value; 
        }

        public bool AxesHighlight { get; set; } = true;

        public bool UseSignCircles { get; set; }

        public bool DrawHousesInPlanetArea { get; set; }

        public bool HighlightElementsZodiac { get; set; } 
        /// <summary>
        /// Если True, то точные аспекты выделяется кольцами (или полосками, в зависимости от их типа) заданного цвета
        /// </summary>
        public bool HighlightExactAspects { get; set; }
        public bool DrawAspectSymbols { get; set; } = true;
        public bool DrawExactAspectSymbols { get; set; } = true;
        public float ExactAspectsWidth { get; set; } = 2;
        public int HighlightExactAspectsColor { get; set; }
        public bool ObjMarkColorEqual { get; set; }
        public bool HousesCrossZodiac { get; set; }
        public bool ShowDegreeForObjects { get; set; }
        public bool ShowDegreeForAxes { get; set; }
        public bool ShowDegreeForHouses { get; set; }
        public bool ShowMinForObjects { get; set; }
        public bool ShowMinForAxes { get; set; }
        public bool ShowMinForHouses { get; set; }
        public bool MCCapFilled { get; set; }
        public bool[] AscCap 				{ get; set; } = new bool[NUM_CHARTS];
        public bool[] MCCap 				{ get; set; } = new bool[NUM_CHARTS];
        public bool[] DscCap 				{ get; set; } = new bool[NUM_CHARTS];
        public bool[] ICCap 				{ get; set; } = new bool[NUM_CHARTS];
        public bool AscCapFilled { get; set; } = true;
        public WheelOrient Orientation { get; set; }
        public int OrientDegree { get; set; }
        public WheelType TypeWheel { get; set; }
        public bool Clockwise { get; set; }
        public AspDrawMethod DrawAspMethod { get; set; }
        public CntCircleDraw CircleInCenter { get; set; }
        public SysCoord SysCoor { get; set; }
        public bool[] DrawDegreeScale 		{ get; set; } = new bool[NUM_CHARTS];
        public bool[] AlternateViewOfScale 	{ get; set; } = new bool[NUM_CHARTS];
        public bool[] DrawDegreeScaleZod 	{ get; set; } = new bool[NUM_CHARTS];
        public bool ConditionalFilter { get; set; }
        public bool ZodInside { get; set; }
        public bool HideOuterCircle { get; set; }
        public SingleChartZodScale ZodScaleSingleChart { get; set; }
        public bool DrawFaces { get; set; }
        public bool DrawTerms { get; set; }
        /// <summary>
        /// 16.08.2021
        /// Относительное изменение размера шрифтов планет, аспектов и пр.
        /// </summary>
        public float FontSizeDelta { get; set; } 
        /// <summary>
        /// 16.08.2021
        /// Относительное изменение размера шрифтов подписи к домам
        /// </summary>
        public float FontSizeDeltaHouseLabels { get; set; } 
        /// <summary>
        /// 16.08.2021
        /// Относительное изменение размера шрифтов подписи к знакам ,
        /// </summary>
        public float FontSizeDeltaSignLabels { get; set; } 
        /// <summary>
        /// 17.08.2021
        /// Относительное изменение размера шрифтов подписи к звездам (в т.ч на крыльях сетки)
        /// </summary>
        public float FontSizeDeltaStars { get; set; } 
        /// <summary>
        /// 17.08.2021
        /// Относительное изменение размера шрифтов подписи к аспектам
        /// </summary>
        public float FontSizeDeltaAspects { get; set; } 
        #endregion

        // radii, which are measured in pixels and depend
        // on the minimal width of the control and on the
        // filter status. Exactly, RRR values are computed
        // with respect to the terms of the filter. The inner
        // and outer circles
        private readonly int[] _rOutAxes = new int[NUM_CHARTS];
        private readonly int[] _rOutHous = new int[NUM_CHARTS];
        private readonly int[] _rInnAxes = new int[NUM_CHARTS];
        private readonly int[] _rInnHous = new int[NUM_CHARTS];
        private readonly int[] _rObjHous = new int[NUM_CHARTS];
        private readonly int[] _rObjHousOffset = new int[NUM_CHARTS];
        private readonly int[] _rOut = new int[NUM_CHARTS];
        private readonly int[] _rInn = new int[NUM_CHARTS];
        private readonly int[] _rObj = new int[NUM_CHARTS];
        private readonly int[] _rAsp = new int[NUM_CHARTS];
        private readonly int[] _rInnHatch = new int[NUM_CHARTS];
        // outer offset
        public int OutOffset { get; set; } = 50;
        // width of the zodiac circle
        public int ZodiacWidth { get; set; } = 40;
        // circle in the center
        public int CircleInCenterRadius { get; set; } = 35;
        // widths of the object area
        public int[] PlanetAreaWidth { get; set; } = new int[NUM_CHARTS] {100, 100};

        // property of hatching
        public int[] ObjHatchLength { get; set; } = {5, 5};
        public int[] ObjHatchInnerLength { get; set; } = new int[NUM_CHARTS];
        public int[] ObjHatchInnerWidth { get; set; } = {1, 1};

        // starting radii offsets of object area and aspect area
        public int[] AxesOutOffset { get; set; } = {0, 260};
        public int[] HousesOutOffset { get; set; } = {20, 270};
        public int[] HouseLabelsOutOffset { get; set; } = {20, 270};
        public int[] HouseLabelsCuspOffset { get; set; } = {4, 5};
        public int[] AxesInnOffset { get; set; } = {50, 290};
        public int[] HousesInnOffset { get; set; } = {50, 290};

        // starting radii offsets of object area and aspect area
        public int[] ObjDelta { get; set; } = new int[NUM_CHARTS];
        public int[] StarsDelta { get; set; } = new int[NUM_CHARTS];

        public Wheel() {
            if (Parent != null) {
                BackColor = Parent.BackColor;
            }

            //
            // Создание подсказок
            //
            // The hints the mouse handlers set (aspect, body, degree) show shortly after the
            // pointer rests on them, for a few seconds; Tt_Draw draws them.
            _ttasp.AutoPopDelay = 5000;
            _ttasp.InitialDelay = 300;
            _ttasp.ShowAlways = true;
            _ttasp.IsBalloon = true;
            _ttasp.OwnerDraw = true;
            _tt.OwnerDraw = true;
            _tt.AutoPopDelay = 5000;
            _tt.InitialDelay = 300;
            _ttasp.Draw += Tt_Draw;
            _tt.Draw += Tt_Draw;

            //
            // Многие вещи зависят от настроек в разных частях формы,
            // так что вся настройка ширина-высота и так далее будет
            // выполяться путем умножения всех размерно-зависимых
            // переменных на желаемый коэффициент. Вызовы инициализации
            // здесь не нужны.
            //
            Paint += Wheel_Paint;
            // Every Invalidate call runs the full layout in Wheel_Invalidated: measures, sign and
            // house angles, body and star positions and label placement. It is not only a repaint
            // request, so frequent invalidation is costly.
            Invalidated += Wheel_Invalidated;
            CreateLabels();
            // Paint and Invalidated are wired in the designer as well. Mouse and context-menu
            // handlers are attached only at runtime. CreateLabels runs before this return so the
            // label dictionaries exist in both modes.
            if (LicenseManager.UsageMode != LicenseUsageMode.Runtime) return;
            MouseMove += Wheel_MouseMove;
            MouseClick += Wheel_MouseClick;
            ContextMenuStripChanged += Wheel_ContextMenuStripChanged;
        }
        // should prevent flickering, but does not work properly
        protected override System.Windows.Forms.CreateParams CreateParams {
            get {
                var cp = base.CreateParams;
                unchecked {
                    cp.ExStyle &= (int) ~0x02000000; // Turn off WS_EX_COMPOSITED
                    cp.ExStyle |= 0x00000020; // Turn on WS_EX_TRANSPARENT
                }

                return cp;
            }
        }

        /// <summary>
        /// The background is never erased, which pairs with WS_EX_TRANSPARENT above. Draw has to
        /// paint everything it needs, or earlier frames show through.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Mono ignores WS_EX_TRANSPARENT: there the parent's colour (the wheel's own) is laid first.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                e.Graphics.Clear(BackColor);
        }

        #region //помощь в подборе цвета
        
        /*for direct acceess*/
        private int ChartInd(int chartNum) {
            // Maps a drawing position to a storage index in _chart and the per-chart arrays. 1
            // goes to Chart1ind, and every other value goes to Chart0ind.
            switch (chartNum) {
                case 1: return Chart1ind;
                default: return Chart0ind;
            }
        }
        
        private Brush ElementBrush(int i) {
            
            // Hatch brushes use the element colour, or ForeColor without colours, over BackColor.
            // Without hatching and without colours the fill is BackColor, so the element areas
            // blend into the background. i indexes the four-element arrays, so it must be 0 to 3.
            // A new brush is returned on every call and the caller must dispose it.
            if (_useHatch) 
                return new HatchBrush(_elementsBrushStyle[i], _useColor ? _elementsBrushColor[i] : ForeColor, BackColor);
            else
                return new SolidBrush(_useColor ? _elementsBrushColor[i] : BackColor);
        }

        /// <summary>
        /// As with the pens below, a new GDI object is returned on every call and the caller must
        /// dispose it.
        /// </summary>
        private Brush PlanetAreaBrush(int chartNum) =>
            new SolidBrush(_useColor ? _planetAreaColor[ChartInd(chartNum)] : BackColor );
        private Pen PenWheel() => new Pen(UseColors ? ColorWheel : ForeColor);
        private Pen PenObjMark(int chartNum) => new Pen(UseColors ? ColorObjMark[ChartInd(chartNum)] : ForeColor);
        private Pen PenHouses(int chartNum) =>  new Pen(UseColors ? ColorHouses[ChartInd(chartNum)] : ForeColor);
        /// <summary>
        /// Cusp lines are 2 px wide when AxesHighlight is set, otherwise 1 px.
        /// </summary>
        private Pen PenCusps(int chartNum)  => new Pen(UseColors ? ColorAxes[ChartInd(chartNum)] : ForeColor, AxesHighlight ? 2 : 1);

        #endregion
        #region //Проиcходит при перерисовке колеса и перестроении его

        // Under Mono, hiding a label (a child of the wheel) invalidates the wheel again from inside
        // the layout below and paints it at once, before the layout is done. That nested call is
        // skipped (the running layout places the labels), and the whole wheel is queued for
        // painting again once the layout is done.
        private bool _inLayout;
        private void Wheel_Invalidated(object sender, InvalidateEventArgs e) {
            if (_inLayout) return;
            _inLayout = true;
            try {
                LayoutWheel();
                Invalidate();
            }
            finally {
                _inLayout = false;
            }
        }

        private void LayoutWheel() {
            // The flag is cleared first and set true only after every chart has been laid out. It
            // stays false on an early return for design mode or no charts, and on any exception.
            isInitialized = false;
            _rect = Bounds;
            //
            // Расчет масштабирующих коэффициентов
            //
            InitMeasures();
            // With no chart, or in the designer, only the labels are cleared. Positions from an
            // earlier pass are left as they were.
            if (DesignMode || ChartCount == 0) {
                for (var i = 0; i < 2; i++) {
                    ClearAllLabels(i);
                    ClearStarLbs(i);
                }
                return;
            }
            //
            // Очистка списка аспектов
            //
            _aspList.Clear();
            // Aspect and line lists are emptied before recalculation, so a paint during or after a
            // failed layout finds no stale aspects.
            _lineList.Clear();
            InitParams();
            //
            // Расчет углов знаков и домов
            //
            CalcSignsHouses();
            CalcOrientationOffset();
            //
            // Изъятие меток, которые уже есть
            //
            for (var i = 0; i < 2; i++) {
                ClearAllLabels(i);
                ClearStarLbs(i);
            }
            try {
                // This loop runs over storage indices 0 to ChartCount-1, not through Chart0ind or
                // Chart1ind. For each chart the order is: labels created, bodies computed, labels
                // recalculated, stars computed, best view chosen, labels shown.
                for (var i = 0; i < ChartCount; i++) {
                    CreateBodyLabels(i);
                    //
                    // Вычисление положений небесных тел, если это
                    // еще не было сделано (например, если диаграм-
                    // ма перенесена из другого экземпляра).
                    //
                    CalcBodies(i);
                    //
                    // Расчет углов звезд.
                    //
                    RecalcBodyLabels(i);
                    CalcStars(i);
                    BodyBestView(i);
                    //
                    // Инициализация меток и их размещение по позициям.
                    //
                    ActivateLabels(i);
                }
                isInitialized = true;
            }
            catch {
                for (var j = 0; j < 2; j++) {
                    ClearAllLabels(j);
                    ClearStarLbs(j);
                }
            }
        }
        #endregion
        #region //Собственно рисование

        private void Wheel_Paint(object sender, PaintEventArgs e) {
            // Paint only draws the state prepared in Wheel_Invalidated. It computes no positions
            // itself.
            Draw(e.Graphics);
        }
        #endregion
        
        ///////////////////////////////////////////////////
        // methods related to labels
        ///////////////////////////////////////////////////
        private void CreateLabels() {
            for (var i = 0; i < 2; i++) {
                _bodyLbl[i] = new Dictionary<Body, BodyLabel>();
                _starLbl[i] = new Dictionary<String, BodyLabel>();
            }
        }

        private void ClearStarLbs(int chartNum) {
            if (_starLbl[chartNum] == null) return;
            // The keys are copied with ToList because entries are removed inside the loop, and
            // removing from a Dictionary while enumerating its Keys throws
            // InvalidOperationException.
            foreach (var sname in _starLbl[chartNum].Keys.ToList())
                if (_chart[chartNum] == null || !_starPos[chartNum].Any(x => x.id == sname)) {
                    var lbl = _starLbl[chartNum][sname];
                    Controls.Remove(lbl);
                    lbl.Dispose();
                    _starLbl[chartNum].Remove(sname);
                }
                else {
                    _starLbl[chartNum][sname].Visible = false;
                }
        }

        private void ClearAllLabels(int chartNum) {
            if (_bodyLbl[chartNum] != null) {
                // Only the Visible property of each value changes here, so enumerating Keys while
                // doing it is allowed.
                foreach (var bodyl in _bodyLbl[chartNum].Keys) {
                    _bodyLbl[chartNum][bodyl].Visible = false;
                }
            }
        }
    }
}
