/*
 * Builds the display info (label, multi-line hint and optional interpretation keys) for either a
 * fixed star or a chart body, and defines Coords, the chart's cache of positions keyed by body.
 * The star overload looks the star up in Config.stars, writes its magnitude, spectrum, longitude,
 * house longitude and latitude, then lists its aspects from _starAsp and adds a description from
 * the default star library. The body overload picks one of three layouts, for houses, signs or
 * other bodies, before adding speed, latitude and keys. Coords empties its cache whenever any of
 * its four settings changes to a new value, so positions must be filled again afterwards. Cached
 * star positions outlive Clear while the chart time stays within _starsTrashold of StarsOnMjd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Garvevia
{
    public partial class Chart : ChartInfo
    {
        /// <summary>
        /// Returns null when ID is not in Config.stars. Returns label-only info when the star has
        /// no position in this chart. Otherwise the hint is rebuilt line by line below.
        /// </summary>
        public ObjInfo GetObjInfo(string ID, InterpretationLib iLib = null)
        {
            FixedStar star;
            if (!Config.stars.TryGetValue(ID, out star))
                return null;

            ObjInfo r = new ObjInfo(iLib, this);
            r.Label = star.FullName;
            r.Hint = r.Label;
            if (Coor(ID) == null)
                return r;

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0} {1:G2} {2}", star.FullName, star.Magnitude, star.Spectrum);
            sb.AppendFormat("\n{0,-1:DMS} {0:?$$$}", Coor(ID).Lon);
            // A house line is added only when a house system is set and the position actually has
            // a house longitude.
            if (HouseSys != HS.None)
            {
                Degree? houseLon = Coor(ID).HouseLon;
                if (houseLon != null)
                {
                    sb.AppendFormat("\n{0,-1:Dms} {0:?HHH}", Coor(ID).HouseLon);
                }
            }
            // The latitude line is left out when the latitude is exactly zero.
            if (Coor(ID).Lat != 0.0)
            {
                sb.AppendFormat("\n{0,-1:dNms}", Coor(ID).Lat);
            }

            Dictionary<Body, AspectInfo> stardata = null;
            // When _starAsp is null, the ?? false skips the whole aspect and description block.
            if (_starAsp?.TryGetValue(ID, out stardata) ?? false)
            {
                var keys = stardata.Keys.GetEnumerator();
                List<LibKey> kd = null;
                while (keys.MoveNext())
                {
                    Body b1 = keys.Current;
                    // Only bodies enabled for delineation get an aspect line and interpretation
                    // keys.
                    if (Enabled(b1, UseFor.Delineation))
                    {
                        AspectInfo la = stardata[b1];
                        sb.AppendFormat("\n{0} {1} {2:dMS}",
                                        la.a.Symbol, Str.BodyName(b1, false, this.HNFlags | NameFlags.Depends),
                                        new Degree(la.OrbReal, true),
                                        la.DexterStr, la.ApplyingStr);
                        if (iLib != null)
                        {
                            // The first key list becomes KeyDescr itself, and later lists are
                            // appended to it, so keys from every enabled body accumulate.
                            kd = Interpretation.BodyKeys(b1, this, null, null, IntpFlags.Stars, null, null);
                            if (r.KeyDescr != null)
                                r.KeyDescr.AddRange(kd);
                            else
                                r.KeyDescr = kd;
                        }
                    }
                }
                // The description comes from Config.ilDefault even when iLib is null. The names of
                // all aspected bodies are passed, including those filtered out above.
                Garvevia.LibDictionary libStars = Config.ilDefault.OpenLibSection(LibSection.Stars);
                if (libStars.Keys.Count > 0)
                {
                    string starDescr = libStars.GetTxt(ID, _starAsp[ID].Keys.Select(b => b.ToString()).ToList(), 70, false);
                    if (!string.IsNullOrWhiteSpace(starDescr))
                    {
                        sb.AppendFormat("\n{0}", starDescr);
                    }
                }
            }
            // Replaces the label-only hint set before the position check.
            r.Hint = sb.ToString();
            return r;
        }

        public ObjInfo GetObjInfo(Body body, InterpretationLib iLib = null, AspectTable atbl = null)
        {
            ObjInfo r = new ObjInfo(iLib, this);

            string bodyName = Str.BodyName(body, false, HNFlags);

            Position pos;
            // Without a position only the name is shown, and no keys are added even when iLib is
            // given.
            if ((pos = Coor(body)) == null)
            {
                r.Hint = bodyName;
                return r;
            }

            StringBuilder stringBuilder = new StringBuilder();

            if (BodyGroup.IsHouse(body))
            {
                string dms;
                // In the Houses system pos holds house-based values, so the ecliptic longitude is
                // fetched through CoorInSys instead.
                if (Config.My.SysCoor == SysCoord.Houses)
                    dms = string.Format("\n{0,-1:DMS} {0:$$$}", CoorInSys(SysCoord.Ecliptic, body, false).Lon);
                else
                    dms = string.Format("\n{0,-1:DMS} {0:?$$$}", pos.Lon);
                stringBuilder.AppendFormat("{0}{1}", bodyName, dms);
                if (pos.Lat != 0.0)
                    stringBuilder.AppendFormat("\n{0,-1:dNms}", pos.Lat);
            }
            //Signs
            else if (BodyGroup.IsSign(body))
            {
                Degree? houseLon = null;
                if (HouseSys != HS.None)
                    houseLon = pos.HouseLon;
                // The house position of a sign is shown only when it exists and HarmonicForCusps
                // is off. The Houses system formats pos.Lon, any other system formats
                // pos.HouseLon.
                if (houseLon != null && !Config.My.HarmonicForCusps)
                {
                    if (Config.My.SysCoor == SysCoord.Houses)
                        stringBuilder.AppendFormat("{0}\n{1,-1:Dms} {1:H}", bodyName, pos.Lon);
                    else
                        stringBuilder.AppendFormat("{0}\n{1,-1:Dms} {1:H}", bodyName, pos.HouseLon);
                }
                else
                {
                    stringBuilder.Append(bodyName);
                }
            }
            else
            {
                string speedKind = "";
                // Speed kind is given only for main bodies. Other bodies keep an empty string,
                // which still leaves a space after the name.
                if (BodyGroup.BodyInGroup(body, BodyGroup.MainBodies))
                    speedKind = Str.SpeedKindStrFull(pos.SpeedKind(body));
                stringBuilder.AppendFormat("{0} {2}\n{1,-1:DMS} {1:?$$$}", bodyName, pos.Lon, speedKind);

                if (HouseSys != HS.None)
                {
                    Degree? houseLon = pos.HouseLon;
                    if (houseLon != null)
                        stringBuilder.AppendFormat("\n{0,-1:Dms} {0:?HHH}", pos.HouseLon);
                }

                double speed = pos.SpeedLon;
                if (speed != 0.0)
                {
                    stringBuilder.Append("\n");
                    // Speeds in (-180, 360) are shown as a Degree. The flag is true when |speed| <
                    // 180, for example 13.2 gives true and 200 gives false. Other speeds are
                    // printed as plain numbers, so 400 gives 400.00000.
                    if (speed > -180 && speed < 360)
                        stringBuilder.AppendFormat("{0:dms}", new Degree(speed, Math.Abs(speed) < 180));
                    else
                        stringBuilder.AppendFormat("{0:F5}", speed);
                    stringBuilder.AppendFormat(" {0}", Str.GetResourceString("per day"));
                }

                if (pos.Lat != 0.0)
                    stringBuilder.AppendFormat("\n{0,-1:dNms}", pos.Lat);
            }

            r.Hint = stringBuilder.ToString();

            if (iLib != null)
            {
                // Bodies use all interpretation flags and the optional aspect table, unlike stars.
                r.KeyDescr = Interpretation.BodyKeys(body, this, atbl, null, IntpFlags.All, null, null);
            }

            return r;
        }

        public partial class Coords : Dictionary<Body, Position>
        {
            private readonly Chart chart;

            public Chart Chart
            {
                get { return chart; }
            }

            private SysCoord _sys = SysCoord.Ecliptic;

            public SysCoord Sys
            {
                get { return _sys; }
                set
                {
                    // Assigning the same value returns early and keeps the cached positions.
                    if (_sys == value)
                        return;
                    _sys = value;
                    Clear();
                }
            }

            private double _zodOffset;

            public double ZodOffset
            {
                get { return _zodOffset; }
                set
                {
                    if (_zodOffset == value)
                        return;
                    _zodOffset = value;
                    Clear();
                }
            }

            private double _harmonic = 1d;

            public double Harmonic
            {
                get { return _harmonic; }
                set
                {
                    if (_harmonic == value)
                        return;
                    _harmonic = value;
                    Clear();
                }
            }

            private bool _harmCusps = false;

            public bool HarmCusps
            {
                get
                {
                    // True only when the flag is set, the harmonic is not 1 and the system is not
                    // Houses. For example, flag true with harmonic 1 gives false. The setter
                    // compares only the stored flag, so it can clear the cache even when the
                    // getter's result does not change.
                    return _harmCusps && _harmonic != 1d && _sys != SysCoord.Houses;
                }
                set
                {
                    if (_harmCusps == value)
                        return;
                    _harmCusps = value;
                    Clear();
                }
            }

            // Сортированый список домов
            private SortedList<Degree, Body> _houselist;

            /// <summary>
            /// Fields are set directly rather than through the setters, so construction triggers no
            /// Clear.
            /// </summary>
            internal Coords(Chart c, bool isApparent = false, SysCoord sys = SysCoord.Ecliptic, double zodOffset = 0d, double harmonic = 1d, bool harmCusps = false)
            {
                chart = c;
                _isApparent = isApparent;
                _sys = sys;
                _zodOffset = zodOffset;
                _harmonic = harmonic;
                _houselist = null;
                _harmCusps = harmCusps;
            }

            public void Clear()
            {
                base.Clear();
                // Star positions are kept while they still count as precalculated for the chart
                // time, and dropped otherwise.
                if (!StarsPreCalculated)
                {
                    _star.Clear();
                }
                // The sorted house list goes with the cusps: it is built again from the new ones.
                if (_houselist != null)
                {
                    _houselist = null;
                }
            }

            private bool _isApparent;

            /// <summary>
            /// Sign positions are fixed at 30 degrees times the sign's offset from Aries. Aries
            /// gives 0 and the sign two after it gives 60. The result is stored in the cache and
            /// returned.
            /// </summary>
            private Position CalcSign(Body zn)
            {
                var i = (int)zn - (int)Body.Aries;
                Position pos;
                this[zn] = pos = new Position(30 * i, 0, 0, 0, 0, 0, null, false);
                return pos;
            }

            #region Stars

            private Dictionary<string, Position> _star = new Dictionary<string, Position>();

            public bool StarsPreCalculated
            {
                get
                {
                    // An empty star cache or a chart without a date never counts as precalculated.
                    if (Star.Count == 0 || chart.ChartDT == null)
                    {
                        return false;
                    }
                    if (StarsOnMjd != null)
                    {
                        // The distance is in MJD days. With StarsOnMjd 60000 and a chart at
                        // 60000.5, the cache is reused only if _starsTrashold exceeds 0.5.
                        var delta = chart.ChartDT.MJD - StarsOnMjd.Value;
                        return Math.Abs(delta) < chart._starsTrashold;
                    }
                    return false;
                }
            }

            /// <summary>
            /// While null, the star cache is never considered precalculated.
            /// </summary>
            public double? StarsOnMjd;

            public Dictionary<string, Position> Star
            {
                get { return _star; }
                // The setter swaps in the caller's dictionary, and Clear then works on that
                // instance.
                set { _star = value; }
            }

            #endregion
        }
    }
}
