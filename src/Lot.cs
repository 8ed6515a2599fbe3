/*
 * Defines a custom point whose position comes from a formula. Calc parses the formula against a
 * chart and finds the point's house in one or two charts. It then puts the position briefly into
 * the chart under Body.Lot to get coordinates, wraps them in a PositionOfBody, and removes the
 * entry again. Every position property forwards to that result and is null until a Calc succeeds.
 * The string methods write the lot's definition as semicolon-separated fields.
 */
using System;
using System.Xml.Serialization;

namespace Garvevia
{
    /// <summary>
    /// Lot - point for custom calculations
    /// </summary>
    [Serializable]
    public class Lot : CustomBody
    {
        /// <summary>
        /// Which body is used as a reference point?
        /// Default is Body.None, but it can be any planet
        /// </summary>
        public Body LotBody { get; set; } = Body.None;
        /// <summary>
        /// Null before the first successful Calc and after a formula that yields no position. When
        /// Calc returns early, the previous value stays.
        /// </summary>
        PositionOfBody _bodyPos;

        public Lot(string id, string name, string formula, string engName, string glyph = "", float sizediff = 0, string comment = "", string engComment = "")
            : base(id, "", name, engName, glyph, sizediff, comment, engComment, formula)
        {
        }
        /// <summary>
        /// Just for XMLserializer
        /// </summary>
        public Lot()
        {
            // Sets Kind to Point, which keeps Calc from returning at its first check.
            this.Kind = CustomBodyKind.Point;
        }
        public Lot(Lot cb) : base(cb)
        {
            this.LotBody = cb.LotBody;
        }

        /// <summary>
        /// Ecliptical longitude
        /// </summary>
        public Degree? Lon => _bodyPos?.Lon;

        /// <summary>
        /// Ecliptical latitude
        /// </summary>
        public Degree? Lat => _bodyPos?.Lat;

        /// <summary>
        /// Ecliptical longitude rotated by 180
        /// </summary>
        public Degree? CoLon => _bodyPos?.CoLon;

        /// <summary>
        /// Ecliptical latitude rotated by 180
        /// </summary>
        public Degree? CoLat => _bodyPos?.CoLat;


        public double? SpeedLon => _bodyPos?.SpeedLon;

        public double? SpeedLat => _bodyPos?.SpeedLat;


        /// <summary>
        /// House number rounded to .5
        /// </summary>
        public string HouseStr => _bodyPos?.HouseStr;

        /// <summary>
        /// House number
        /// </summary>
        public Degree? HouseLon => _bodyPos?.HouseLon;


        public string House2Str => _bodyPos?.House2Str;
        public Degree? H2 => _bodyPos?.H2;

        /// <summary>
        /// List of aspects
        /// </summary>
        public string AspectList => _bodyPos?.AspectList;

        public string AspectListTxt => _bodyPos?.AspectListTxt;

        public AspectTable AT
        {
            get { return _bodyPos?.ATable; }
            // Without a computed position the assigned table is dropped, so a table set before
            // Calc is lost. Pass it to Calc instead.
            set
            {
                if (_bodyPos != null)
                    _bodyPos.ATable = value;
            }
        }

        public PositionOfBody Position => _bodyPos;


        public string ToLotString()
        {
            // A zero SizeDiff becomes a null float, so that field is written empty instead of as
            // 0.
            return string.Format("{0};{1};{2};{3};{4};{5}", ID, Str.AddQuotes(EngName), Formula, GlyphEncoded, (SizeDiff != 0) ? SizeDiff : (float?)null, Str.AddQuotes(EngComment));
        }
        public string ToLocalizedLotString()
        {
            return string.Format("{0};{1}", Str.AddQuotes(LocalName), Str.AddQuotes(LocalComment));
        }

        public string ToCSVString(bool withLocalNames = true)
        {
            if (withLocalNames)
            {
                // Eight fields, with the local name after the English name and the local comment
                // last. Without local names the layout is the same as ToLotString.
                return string.Format("{0};{1};{2};{3};{4};{5};{6};{7}", ID, Str.AddQuotes(EngName), Str.AddQuotes(LocalName), Formula, GlyphEncoded, (SizeDiff != 0) ? SizeDiff : (float?)null, Str.AddQuotes(EngComment), Str.AddQuotes(LocalComment));
            }
            return string.Format("{0};{1};{2};{3};{4};{5}", ID, Str.AddQuotes(EngName), Formula, GlyphEncoded, (SizeDiff != 0) ? SizeDiff : (float?)null, Str.AddQuotes(EngComment));
        }

        public void Calc(Chart chart, Chart chart2 = null, AspectTable at = null)
        {
            // Both early returns leave the earlier position in place.
            if (Kind == CustomBodyKind.None) return;

            if (string.IsNullOrWhiteSpace(Formula)) return;

            Position pos = AstroFormula.ParsePosition(Formula, chart, true);
            if (pos == null)
            {
                _bodyPos = null;
                return;
            }

            // The house in the first chart is always set. The second chart's house is found only
            // when chart2 is given, through its Pla.
            pos.HouseLon = chart.Pl.InHouse(pos.Lon);
            double? h2v = null;
            if (chart2 != null) 
            {
                Degree? h2 = chart2.Pla?.InHouse(pos.Lon);
                // The Degree is turned into a plain double, and null stays null.
                h2v = h2 == null ? null : (double?)h2 ;
            }

            // The parsed position is stored under the Body.Lot key so that chart.Coor can give
            // coordinates for it the same way as for other bodies.
            var tempBody = Body.Lot;
            chart.Pl[tempBody] = pos;
            chart.Pla.Remove(tempBody);

            // The result carries LotBody, not Body.Lot, and its aspects are always recalculated
            // and sorted with major ones first.
            _bodyPos = new PositionOfBody(LotBody, Glyph, Name, chart.Coor(tempBody), chart.Eps, h2v) 
            {
                ATable = at,
                Flags = chart.HNFlags,
                AlwaysRecalcAspects = true,
                SortAspByMajor = true
            };

            // Removing both entries leaves no Body.Lot in the chart after Calc returns, so several
            // lots can use the same key one after another.
            chart.Pla.Remove(tempBody);
            chart.Pl.Remove(tempBody);
        }
    }	






}
