/*
 * Holds the pair of chart types that an interpretation library, named by LbiName, is bound to. The
 * key constructor reverses ChartTypeExt.KeyStr by splitting on '|'. A key without '|' puts its
 * only type in the first slot and None in the second.
 */
using System;

namespace Garvevia
{
    public class ChartTypeLbi
    {
        private ChartTypeExt _ct1;
        private ChartTypeExt _ct2;
        private string _LbiName;

        public ChartTypeLbi(ChartTypeExt ct1, ChartTypeExt ct2, string lbiName)
        {
            _ct1 = ct1;
            _ct2 = ct2;
            _LbiName = lbiName;
        }

        public ChartTypeLbi()
            :this (new ChartTypeExt(ChartType.None), new ChartTypeExt(ChartType.None), Config.My.SingleChartLbiAlias)
        {
        }

        public ChartTypeLbi(string key, string lbiName)
        {
            string[] ctln = key.Split(new char[] { '|' });
            _ct1 = new ChartTypeExt(ctln[0]);
            if (ctln.Length > 1)
                _ct2 = new ChartTypeExt(ctln[1]); 
            else
                _ct2 = new ChartTypeExt("");;
            _LbiName=lbiName;
        }

        public ChartTypeExt CType1 { get { return _ct1; } set { _ct1 = value; } }
        public ChartTypeExt CType2 { get { return _ct2; } set { _ct2 = value; } }
        /// <summary>
        /// The string properties go through ChartTypeExt.Name, so each set parses the text anew and
        /// throws on an unknown type name.
        /// </summary>
        public string CType1str { get { return _ct1.Name; } set { _ct1 = new ChartTypeExt(value); } }
        public string CType2str { get { return _ct2.Name; } set { _ct2 = new ChartTypeExt(value); } }
        public string LbiName { get { return _LbiName; } set { _LbiName = value; } }
    }
}
