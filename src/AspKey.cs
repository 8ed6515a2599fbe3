using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Garvevia
{
    /// <summary>
    /// Ключ для аспекта двух точек.
    /// </summary>
    public struct AspKey
    {
        /// <summary>
        /// Pl1 and pl2 are written as XML attributes; Kind and Antis have no attribute, so
        /// XmlSerializer writes them as child elements.
        /// </summary>
        [XmlAttribute("p1")]
        public Body pl1;
        [XmlAttribute("p2")]
        public Body pl2;
        public AspKind Kind;
        public bool Antis;

        /// <summary>
        /// Ключ для аспекта двух точек.
        /// </summary>
        public AspKey(Body p1, Body p2, AspKind kind, bool antis)
        {
            this.pl1 = p1;
            this.pl2 = p2;
            this.Kind = kind;
            this.Antis = antis;
        }
        /// <summary>
        /// Ключ для аспекта двух точек.
        /// </summary>
        public AspKey(Body p1, Body p2, int kindAT)
        {
            // kindAT 1 gives Longitude with Antis; 2 gives Latitude; 3 gives Declination; any
            // other value gives Longitude without Antis.
            AspKind kind = AspKind.Longitude;
            switch (kindAT)
            {
                case 2:
                    kind = AspKind.Latitude;
                    break;
                case 3:
                    kind = AspKind.Declination;
                    break;
            }
            this.pl1 = p1;
            this.pl2 = p2;
            this.Kind = kind;
            // Only kindAT 1 sets Antis, so Latitude and Declination keys from this constructor
            // never have it.
            this.Antis = kindAT == 1;
        }
    }

    /// <summary>
    /// Словарь исключённых аспектов.
    /// </summary>
    [Serializable]
    public class SAExc:SerializableDictionary<ChartTypePair, string> {
        /// <summary>
        /// The string cast selects the default-value constructor. A bare null would be ambiguous
        /// with the comparer overload. The result is a null Default.
        /// </summary>
        public SAExc() : base((string)null) { }
        public SAExc(string SAName) : base(SAName) { }
    }
}
