/*
 * Builds and shows a table of rise, upper transit, set and lower transit times for ephemeris
 * bodies and named stars, for the day of the first chart on the desk. LoadData calls the static
 * RiseSetTable. It asks Ephem for each of four event kinds per object, shifts each result to the
 * chart's offset, and drops events that fall on another local day. The resulting DataTable is then
 * bound to the grid through bsList. An optional progress bar, driven by the PB_ helpers, advances
 * once per added row. Header clicks on the glyph column cycle the view's sort between ID
 * ascending, ID descending and the computed constellation column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Garvevia.engine;

namespace Garvevia.ui
{
    public partial class FrmRiseSets : FrmTableBase
    {
        /// <summary>
        /// Holds the table built by the last LoadData; the same object is the DataSource of bsList.
        /// </summary>
        DataTable rs;

        /// <summary>
        /// The two flags choose which object groups RiseSetTable includes; _tsPB may be null, in
        /// which case every PB_ helper does nothing.
        /// </summary>
        bool _usePlanets, _useStars;
        ToolStripProgressBar _tsPB;

        #region Прогресс-бар

        /// <summary>
        /// Инициализация прогресс-бара
        /// </summary>
        /// <param name="tsPB">Прогресс-бар</param>
        static void PB_Init(ToolStripProgressBar tsPB)
        {
            // Each PB_ helper starts with this null check, so callers can pass a null bar freely.
            if (tsPB != null)
            {
                tsPB.Style = ProgressBarStyle.Continuous;
                tsPB.Minimum = 0;
                tsPB.Value = 0;
                tsPB.Step = 1;
                tsPB.Visible = true;

                // Makes the owning strip visible as well as the bar itself; Thread.Sleep(0) then
                // yields the rest of the current thread's time slice.
                tsPB.GetCurrentParent().Visible = true;
                System.Threading.Thread.Sleep(0);
            }
        }
        /// <summary>
        ///  Установка максимального значения прогресс-бара
        /// </summary>
        /// <param name="tsPB">Прогресс-бар</param>
        /// <param name="maxVal">Максимальное значение</param>
        static void PB_SetMax(ToolStripProgressBar tsPB, double maxVal)
        {
            // The cast truncates to int; the caller passes a sum of counts, for example 10 bodies
            // plus 5 stars gives 15.
            if (tsPB != null)
                tsPB.Maximum = (int)maxVal;
        }
        /// <summary>
        /// Продвигает значение панели выполнения на величину, указанную свойством System.Windows.Forms.ProgressBar.Step.
        /// </summary>
        /// <param name="tsPB">Прогресс-бар</param>
        static void PB_PerformStep(ToolStripProgressBar tsPB)
        {
            if (tsPB != null)
                tsPB.PerformStep();
        }
        /// <summary>
        /// Скрывает прогресс-бар
        /// </summary>
        /// <param name="tsPB">Прогресс-бар</param>
        static void PB_Hide(ToolStripProgressBar tsPB)
        {
            if (tsPB != null)
                tsPB.Visible = false;
        }

        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="usePlanets">истинно: использовать планеты</param>
        /// <param name="useStars">истинно: использовать звезды</param>
        /// <param name="tsPB">Прогресс-бар. Пусто: не использовать прогресс-ба и трэкинг</param>
        public FrmRiseSets(bool usePlanets = true, bool useStars = false, ToolStripProgressBar tsPB = null)
        {
            // Must run first, because the following lines read dgvList and bsList, which are
            // created here.
            InitializeComponent();

            // Устанавливаем режим предопределения свойств столбцов
            dgvList.AutoGenerateColumns = false;

            // Exposes this form's grid and binding source through the inherited fields dgvTable
            // and bsSource.
            dgvTable = dgvList;
            bsSource = bsList;

            _usePlanets = usePlanets;
            _useStars = useStars;
            _tsPB = tsPB;

            // Скрываем элементы саб-панели
            tsForm.Items[0].Visible = false;
            tsForm.Items[1].Visible = false;

            // These are grid column Names, not data property names: MT and IT bind to MTransit and
            // ITransit.
            RSTimeColumns.Add("Rise");   // Восход
            RSTimeColumns.Add("Set");    // Заход
            RSTimeColumns.Add("MT");     // Кульминация
            RSTimeColumns.Add("IT");     // Нижняя кульминация
        }

        protected override void LoadData()
        {
            // Base loading runs before the table is built and bound.
            base.LoadData();

            // The settings are inverted because RiseSetTable takes "no correction" flags, so
            // RefractionCorr = true gives noRefraction = false. The configured altitude is passed
            // as the observer height.
            rs = RiseSetTable(Desk.Charts[0], _usePlanets, _useStars, !Config.My.RefractionCorr, !Config.My.ParallaxCorr, Config.My.Altitude, _tsPB);

            // Appends the chart date, formatted as day.month.year plus UTC offset, and the city
            // name to the existing title.
            Text = String.Format("{0}: {1:dd.MM.yyyy zzz}, {2}", Text, Desk.Charts[0].ChartDT.DT, Desk.Charts[0].Place.CityName);

            // The initial sort is by the computed Constell column. Planets have an empty Constell,
            // so they come before the stars.
            bsList.DataSource = rs;
            ((DataTable)bsList.DataSource).DefaultView.Sort = "Constell ASC";
            dgvList.DataSource = bsList;
        }

        /// <summary>
        /// Таблица времен восхода и захода
        /// </summary>
        /// <param name="chart">Карта</param>
        /// <param name="usePlanets">Выбирать планеты</param>
        /// <param name="useStars">Выбирать звезды</param>
        /// <param name="noRefraction">убрать коррекцию рефракции</param>
        /// <param name="noParallax">убрать коррекцию параллакса</param>
        /// <param name="tsPB">Прогресс-бар</param>
        /// <returns>Таблица</returns>
        public static DataTable RiseSetTable(Chart chart, bool usePlanets, bool useStars, bool noRefraction, bool noParallax, double height = 0, ToolStripProgressBar tsPB = null)
        {
            // прогресс-бар
            PB_Init(tsPB);

            // The time columns are DateTimeOffset; an event that does not happen that day is
            // stored as DBNull and shows as an empty cell.
            DataTable dt = new DataTable("RiseSets");
            dt.Columns.Add("ID", Type.GetType("System.Int32"));
            dt.Columns.Add("Glyph", Type.GetType("System.String"));
            dt.Columns.Add("Name", Type.GetType("System.String"));
            dt.Columns.Add("Rise", Type.GetType("System.DateTimeOffset"));
            dt.Columns.Add("MTransit", Type.GetType("System.DateTimeOffset"));
            dt.Columns.Add("Set", Type.GetType("System.DateTimeOffset"));
            dt.Columns.Add("ITransit", Type.GetType("System.DateTimeOffset"));

            // устанавливаем максимальное и минимальное значения для ПБ
            PB_SetMax(tsPB, (usePlanets ? BodyGroup.EphemBodies.Count : 0) + (useStars ? chart.Pl.Star.Count : 0));

            // Midnight of the chart's calendar date, kept in the chart's offset. Every event is
            // shifted to this offset and compared against this date.
            EDateTime utInAstroDay = new EDateTime(chart.DT.Date, chart.DT.Offset);
            Location loc = chart.Place;

            // Проверка вычисления восхода
            if (usePlanets)
            {
                DataRow r;
                EDateTime rise, mt, sets, it;
                foreach (Body bd in BodyGroup.EphemBodies)
                {
                    // если тип объекта эфемеридного рассчета встречается на прогнозе
                    if (chart.Enabled(bd, UseFor.Table))
                    {
                        // Four independent searches are made per body; each returns null when the
                        // event is not found, and that null carries through to DBNull.
                        rise = Ephem.RiseSetTranOfBody(bd, RiseSetKind.Rise, utInAstroDay, loc.Lat, loc.Lon, height, noRefraction, noParallax);
                        mt = Ephem.RiseSetTranOfBody(bd, RiseSetKind.MTransit, utInAstroDay, loc.Lat, loc.Lon, height, noRefraction, noParallax);
                        sets = Ephem.RiseSetTranOfBody(bd, RiseSetKind.Set, utInAstroDay, loc.Lat, loc.Lon, height, noRefraction, noParallax);
                        it = Ephem.RiseSetTranOfBody(bd, RiseSetKind.ITransit, utInAstroDay, loc.Lat, loc.Lon, height, noRefraction, noParallax);

                        // ToLocal shifts the value in place to the chart offset. An event whose
                        // local date differs from the chart date is discarded. For example, 22:30
                        // UTC with a +03:00 offset becomes 01:30 on the next day, so it is
                        // dropped.
                        if (rise != null)
                        {
                            rise.ToLocal(utInAstroDay.Offset);
                            if (rise.DT.Date != utInAstroDay.Date) rise = null;
                        }
                        if (mt != null)
                        {
                            mt.ToLocal(utInAstroDay.Offset);
                            if (mt.DT.Date != utInAstroDay.Date) mt = null;
                        }
                        if (sets != null)
                        {
                            sets.ToLocal(utInAstroDay.Offset);
                            if (sets.DT.Date != utInAstroDay.Date) sets = null;
                        }
                        if (it != null)
                        {
                            it.ToLocal(utInAstroDay.Offset);
                            if (it.DT.Date != utInAstroDay.Date) it = null;
                        }

                        r = dt.NewRow();
                        // The enum's integer value serves as the row ID; sorting and the Constell
                        // expression both rely on planet IDs staying below 1000.
                        r["ID"] = (int)bd;
                        r["Glyph"] = Str.BodyName(bd, true);
                        r["Name"] = Str.BodyName(bd);
                        // Casting to object lets ?? choose between the event time and DBNull.Value
                        // in a single expression.
                        r["Rise"] = (object)rise?.DT ?? System.DBNull.Value;
                        r["MTransit"] = (object)mt?.DT ?? System.DBNull.Value;
                        r["Set"] = (object)sets?.DT ?? System.DBNull.Value;
                        r["ITransit"] = (object)it?.DT ?? System.DBNull.Value;

                        dt.Rows.Add(r);

                        // трэкинг
                        PB_PerformStep(tsPB);
                    }
                }
            }

            // Проверка вычисления восхода для звезд
            if (useStars)
            {
                DataRow r;
                EDateTime rise, mt, sets, it;
                // Each enabled star takes the next ID from 1000 upward, in dictionary key order;
                // the Constell expression uses ID >= 1000 to recognise stars.
                int starID = 1000;  // ID начинается с 1000, так как есть планеты с таким же ID
                foreach (string starName in chart.Pl.Star.Keys)
                {
                    // если тип объекта эфемеридного рассчета встречается на прогнозе
                    if (chart.Enabled(starName, UseFor.Table, true))
                    {
                        // Stars are looked up by name, with Body.None in place of a body.
                        rise = Ephem.RiseSetTranOfBody(Body.None, RiseSetKind.Rise, utInAstroDay, loc.Lat, loc.Lon, height, noRefraction, noParallax, starName);
                        mt = Ephem.RiseSetTranOfBody(Body.None, RiseSetKind.MTransit, utInAstroDay, loc.Lat, loc.Lon, height, noRefraction, noParallax, starName);
                        sets = Ephem.RiseSetTranOfBody(Body.None, RiseSetKind.Set, utInAstroDay, loc.Lat, loc.Lon, height, noRefraction, noParallax, starName);
                        it = Ephem.RiseSetTranOfBody(Body.None, RiseSetKind.ITransit, utInAstroDay, loc.Lat, loc.Lon, height, noRefraction, noParallax, starName);

                        if (rise != null)
                        {
                            rise.ToLocal(utInAstroDay.Offset);
                            if (rise.DT.Date != utInAstroDay.Date) rise = null;
                        }
                        if (mt != null)
                        {
                            mt.ToLocal(utInAstroDay.Offset);
                            if (mt.DT.Date != utInAstroDay.Date) mt = null;
                        }
                        if (sets != null)
                        {
                            sets.ToLocal(utInAstroDay.Offset);
                            if (sets.DT.Date != utInAstroDay.Date) sets = null;
                        }
                        if (it != null)
                        {
                            it.ToLocal(utInAstroDay.Offset);
                            if (it.DT.Date != utInAstroDay.Date) it = null;
                        }

                        r = dt.NewRow();
                        r["ID"] = starID++;
                        // Both the glyph and the display name come from the star catalogue entry
                        // keyed by the same name used for the ephemeris lookup.
                        r["Glyph"] = Config.stars[starName].Nom;
                        r["Name"] = Config.stars[starName].Name;
                        r["Rise"] = (object)rise?.DT ?? System.DBNull.Value;
                        r["MTransit"] = (object)mt?.DT ?? System.DBNull.Value;
                        r["Set"] = (object)sets?.DT ?? System.DBNull.Value;
                        r["ITransit"] = (object)it?.DT ?? System.DBNull.Value;

                        dt.Rows.Add(r);

                        // трэкинг
                        PB_PerformStep(tsPB);
                    }
                }
            }

            // добавляем колонку с созвездием
            DataColumn colConst = dt.Columns.Add("Constell", Type.GetType("System.String"));
            // Constell is empty for planets and for glyphs shorter than 2 characters. Glyphs of 2
            // to 4 characters are kept as they are. Longer glyphs have their last three characters
            // moved to the front, using 1-based SUBSTRING: for the 6-character "abcXYZ",
            // SUBSTRING(Glyph,4,3) gives "XYZ" plus "abc", so "XYZabc". The column is added after
            // the rows, and ADO.NET evaluates it for every row.
            colConst.Expression = "IIF(ID<1000 Or LEN(Glyph)<2,'',IIF(LEN(Glyph)<5,Glyph,SUBSTRING(Glyph,LEN(Glyph)-2,3)+SUBSTRING(Glyph,1,LEN(Glyph)-3)))";


            // Only the bar is hidden; the strip made visible in PB_Init keeps its state.
            PB_Hide(tsPB);

            return dt;
        }

        /// <summary>
        /// Сортировка таблицы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // обрабатывается только колонка ObjGlyph
            if (e.ColumnIndex == dgvList.Columns["ObjGlyph"].Index)
            {
                // получаем текущий порядок сортировки
                SortOrder so = dgvList.Columns["ObjGlyph"].HeaderCell.SortGlyphDirection;

                // Each click moves to the next state: none to ascending by ID, ascending to
                // descending by ID, descending back to the Constell sort used by LoadData.
                // ObjGlyph is the only column set to Programmatic sort mode, so the grid leaves
                // its sorting to this handler.
                if (so == SortOrder.None)
                {
                    // порядок не задан - первый клик
                    ((DataTable)bsList.DataSource).DefaultView.Sort = "ID ASC";
                    // In Programmatic mode the grid does not update the header arrow itself, so it
                    // is set here; the next click reads this arrow to pick the next state.
                    dgvList.Columns["ObjGlyph"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
                else if (so == SortOrder.Ascending)
                {
                    // порядок как при первом клике - второй клик
                    ((DataTable)bsList.DataSource).DefaultView.Sort = "ID DESC";
                    dgvList.Columns["ObjGlyph"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else if (so == SortOrder.Descending)
                {
                    // порядок как при втором клике - третий клик (без порядка)
                    ((DataTable)bsList.DataSource).DefaultView.Sort = "Constell ASC";
                    dgvList.Columns["ObjGlyph"].HeaderCell.SortGlyphDirection = SortOrder.None;
                }

                return;
            }
        }
    }
}
