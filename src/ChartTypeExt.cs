/*
 * Pairs a ChartType with an optional subtype string and converts the pair to and from a text form,
 * "Type" or "Type:subtype". Name is that text form, and since CType and SubType are marked
 * XmlIgnore, Name is what XmlSerializer writes and reads back through the string constructor.
 * GetList builds the selectable entries from the enum and the presets. KeyStr joins two entries
 * into a "first|second" key that ChartTypeLbi splits again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Garvevia
{
    public class ChartTypeExt
    {
        private ChartType _ctype;
        private string _subtype;

        public ChartTypeExt(ChartType ctype, string subtype)
        {
            _ctype = ctype;
            // The subtype is kept non-null so that ToString and LocalName can test it with
            // IsNullOrEmpty alone.
            _subtype = subtype ?? "";
        }

        public ChartTypeExt(ChartType ctype)
            : this(ctype, null)
        {
        }

        public ChartTypeExt(string s)
        {
            if (String.IsNullOrWhiteSpace(s))
            {
                _ctype = ChartType.None;
                _subtype = "";
                return;
            }

            // Only the first two parts are used, so "Revolution:a:b" gives the subtype "a".
            // Enum.Parse is case-sensitive and throws on an unknown type name.
            string[] a = s.Split(new char[] { ':' });

            _ctype = (ChartType)Enum.Parse(typeof(ChartType), a[0]);
            _subtype = a.Length > 1 ? a[1] : "";
        }

        [XmlIgnore]
        public ChartType CType
        {
            get { return _ctype; }
            set { _ctype = value; }
        }

        [XmlIgnore]
        public string SubType
        {
            get { return _subtype; }
            set { _subtype = value ?? ""; }
        }

        public string Name
        {
            get { return ToString(); }
            set
            {
                ChartTypeExt cte = new ChartTypeExt(value);
                _ctype = cte._ctype;
                _subtype = cte._subtype;
            }
        }

        public string LocalName
        {
            get
            {
                return !String.IsNullOrEmpty(_subtype)
                    ? Str.GetResourceString(_subtype)
                    : EnumItem<ChartType>.GetEnumDescription(_ctype);
            }
        }

        public string ToString(bool topLevel = false)
        {
            // None always yields "", even when a subtype is set. topLevel drops the subtype:
            // Revolution with subtype "p1" gives "Revolution:p1", or just "Revolution" at top
            // level.
            return _ctype != ChartType.None
            ? _ctype.ToString() + (String.IsNullOrEmpty(_subtype) | topLevel ? "" : ":" + _subtype)
            : "";
        }

        public static List<ChartTypeExt> GetList(CCPresets cps)
        {
            var lst = new List<ChartTypeExt>();
            foreach (var enumItem in EnumList<ChartType>.GetEnumItemList())
            {
                ChartType ct = enumItem.EnumValue;
                // Each of these two types appears once per preset of that type, with the preset
                // name as subtype, and not at all if no such preset exists. Relocation and
                // ArcDirections are left out entirely.
                if (ct == ChartType.Revolution || ct == ChartType.PhaseRevolution)
                {
                    var cpnames = cps.Where(p => p.Type == ct).Select(p => p.Name);
                    foreach (string plname in cpnames)
                        lst.Add(new ChartTypeExt(ct, plname));
                }
                else
                {
                    if (ct != ChartType.Relocation && ct != ChartType.ArcDirections)
                        lst.Add(new ChartTypeExt(ct));
                }

            }
            return lst;
        }

        public static string KeyStr(ChartTypeExt cte1, ChartTypeExt cte2, bool topLevel1 = false, bool topLevel2 = false)
        {
            string s = cte1 != null ? cte1.ToString(topLevel1) : null;
            s = s ?? "";
            // The separator follows only a non-blank first part. A null first entry gives just the
            // second text, and a null second entry leaves a trailing "|".
            return String.Format("{0}{1}{2}", s, String.IsNullOrWhiteSpace(s) ? "" : "|", cte2 != null ? cte2.ToString(topLevel2) : "");
        }

        public static string KeyStr(ChartType ct1, ChartTypeExt cte2, bool topLevel2 = false)
        {
            return KeyStr(new ChartTypeExt(ct1), cte2, true, topLevel2);
        }

        public static string KeyStr(ChartTypeExt cte1, ChartType ct2, bool topLevel1 = false)
        {
            return KeyStr(cte1, new ChartTypeExt(ct2), topLevel1, true);
        }
    }
}
