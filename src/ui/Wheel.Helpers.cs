/*
 * Nested helper types of Wheel. BodyPos and StarPos pair an object with its longitude and integer
 * shifts used when placing it. Aspct identifies an aspect by two bodies and a kind, and gets its
 * data from the wheel's aspect table on each access. LabelProp ties a label to a chart number and
 * to either a body or a string id, and LinePath pairs such a label with a drawing path.
 */
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace Garvevia.ui
{
    /// <summary> Вспомогательное ротационное колесо, описывающее систему домов</summary>
    public partial class Wheel : Control
    {
		
        /// <summary> Информация о небесном теле и его позиции</summary>
        private class BodyPos
        {
            public Body body;
            public Degree pos;
            public int rShift;
            /// <summary>
            /// SPos adds pShift to pos; with the constructor's pShift of 0 it equals pos.
            /// </summary>
            public int pShift;

			/// <summary> Позиция тела с учётом сдвига в печати</summary>
			public Degree SPos { get { return pos + pShift; } }


			public BodyPos(Body pl, Degree lon)
            {
                body = pl;
                pos = lon;
                rShift = pShift = 0;
            }
        }


        /// <summary> Информация о неподвижной звезде и её позиции</summary>
        private class StarPos
        {
            public string id;   // unique star index
            public Degree pos;
            public int rShift;

            public StarPos(string starid, Degree lon)
            {
                id = starid;
                pos = lon;
                rShift = 0;
            }
        }



        /// <summary> Аспект </summary>
        private class Aspct
        {
            readonly Wheel _wheel;
            public Body _pl1;
            public Body _pl2;
            public int _kind;
            /// <summary>
            /// Each aspect owns its own path, created empty with the instance.
            /// </summary>
            public GraphicsPath gpath = new GraphicsPath();


            /// <summary>
            /// Reads the wheel's field each time, so lookups follow whichever table the wheel
            /// currently holds.
            /// </summary>
            private AspectTable Atbl => _wheel._aspTbl;


            public Aspct(Wheel wheel, Body pl1, Body pl2, int kind)
            {
                _wheel = wheel;
                _pl1 = pl1;
                _pl2 = pl2;
                _kind = kind;
            }


            /// <summary>
            /// Computed anew on each access, not cached. Browsable(false) keeps it out of property
            /// grids.
            /// </summary>
            [Browsable(false)]
            public AspectInfo _ai => Atbl.Asp(_pl1, _pl2, _kind);


            public int LibIndex
            {
                get
                {
                    // A single chart gives 0. With more charts, InternalChart or ExternalChart
                    // gives 2 and the other draw methods give 1; for example, ChartCount 2 with
                    // ExternalChart gives 2.
                    int li = 0;
                    if (_wheel.ChartCount > 1)
					{
						var dam = _wheel.DrawAspMethod;
						li = (dam == AspDrawMethod.InternalChart) || (dam == AspDrawMethod.ExternalChart) ? 2 : 1;
					}
                    return li;
                }
            }


            [Browsable(false)]
            public ObjInfo Info => Atbl.GetObjInfo(_pl1, _pl2, _kind, _wheel.ILib[LibIndex]);
        }



        private class LabelProp
        {
            readonly int _ChartNum;  // 0 - this chart,  1 - ref.chart
            readonly Body _Obj;
            readonly string _ID;


            public int ChartNum => _ChartNum;
            public Body Obj => _Obj;
            public string ID => _ID;


            /// <summary>
            /// Body-based label: ID stays null.
            /// </summary>
            internal LabelProp(int chartNum, Body obj)
            {
                _ChartNum = chartNum;
                _Obj = obj;
                _ID = null;
            }


			/// <summary>
			/// Id-based label: Obj is Body.None.
			/// </summary>
			internal LabelProp(int chartNum, string id)
			{
				_ChartNum = chartNum;
				_Obj = Body.None;
				_ID = id;
			}
		} // end of class LabelProp



		class LinePath
        {
            public LabelProp prop;
            public GraphicsPath gpath = new GraphicsPath();


            /// <summary>
            /// A LinePath is always built with a body-based label.
            /// </summary>
            internal LinePath(int chartNum, Body obj)
            {
                prop = new LabelProp(chartNum, obj);
            }
        }
    }
}
