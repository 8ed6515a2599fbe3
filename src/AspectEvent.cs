/*
 * Models one aspect between a transiting body (Pos[0]) and a fixed body (Pos[1]) over a time span,
 * built from an AstroEvent. AI holds the current aspect data and AI0 the optional natal aspect
 * data; the read-only properties turn these into keys, colours and display strings. The
 * constructors set Start and End by shifting the event date by enter or leave day counts, and
 * UpdateEnd later moves End the same way.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using Garvevia;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Garvevia
{
    public class AspectEvent
    {
        private AspectInfo AI { get; set; }
        private AspectInfo AI0 { get; set; }
        public List<EDateTime> Exact { get; private set; }
        /// <summary>
        /// Lower bound for computed dates; any Start or End before year 200 falls back to the event
        /// date.
        /// </summary>
        static EDateTime min_dt = new EDateTime(200, 1, 1, 0, 0, 0, new TimeSpan());
        public EDateTime Start { get; set; }
        public EDateTime End { get; set; }
        private  PositionOfBody[] Pos { get; set; } = new PositionOfBody[2];
        public Body FixedObj { get { return Pos[1].Obj; } }
        public Body TransitObj { get { return Pos[0].Obj; } }
        public string AspectKey { get { return AI.KeyStr; } }

        /// <summary>
        /// StartDate and EndDate return the earlier and later of the pair, so a reversed Start/End
        /// still gives an ordered range.
        /// </summary>
        public DateTime StartDate { get { return (Start <= End ? Start : End).DateTime; } }
        public DateTime EndDate { get { return (End > Start ? End : Start).DateTime; } }

        private string TransitObjGlyph { get { return Pos[0]?.Glyph; } }
        private string TransitObjName { get { return Pos[0]?.Name; } }
        private string FixedObjGlyph { get { return Pos[1]?.Glyph; } }
        private string FixedObjName { get { return Pos[1]?.Name; } }

        public Aspect Aspect { get { return AI.a; } }
        public string AspectSymbol { get { return AI?.Symbol; } }
        private string AspectValueStr
        {
            get
            {
                if (AI == null)
                    return string.Empty;

                switch (AI.Kind)
                {
                    case AspKind.Longitude:
                        // An antiscion longitude aspect falls through to the generic ValueStr.
                        if (!AI.Antis)
                            return $"{AI.Value:G4}°";
                        break;
                    // Declination and latitude show the transit position's coordinate rather than
                    // the aspect value.
                    case AspKind.Declination: return $"{Pos[0]?.CoLat:ddNmm} D";
                    case AspKind.Latitude: return $"{Pos[0]?.Lat:ddNmm} L";
                }

                return AI.ValueStr;
            }
        }
        public string AspectName { get { return AI?.Name; } }
        public Color AspectColor { get { return AI.Color; } }
        public double Orb { get { return (double)new Degree(AI.OrbReal, true); } }
        public string Key { get { return $"{Pos[1].Obj}{Pos[0].Obj}{AI.KeyStr}"; } }
        /// <summary>
        /// False when there is no natal aspect data.
        /// </summary>
        public bool HasNatal { get { return AI0 != null ? AI0.IsAspect : false; } }
        public Color NatalColor { get { return HasNatal ? AI0.Color : Color.White; } }

        #region Methods
        public string GetAspectInfo(bool exact = false)
        {
            // The exact flag puts "*" before the value; a natal line follows only when HasNatal is
            // true.
            var res = $"{AspectName}, {AI.DexterStr}\n{TransitObjName} {(exact ? "*" : "")}{AspectValueStr} {FixedObjName}";

            if (HasNatal)
                res += $"\n⌂ {AI0.ExactGlyph}{AI0.PropGlyph}{AI0.ValueStr}° ({new Degree(AI0.OrbReal, true).ToString("dm")})";

            return res;
        }

        public string GetAspectLabel()
        {
            return $"{TransitObjGlyph} {AspectSymbol} {FixedObjGlyph}";
        }
        #endregion Methods

        public AspectEvent() { }

        /// <summary>
        /// Exact is created only when hasExact is true and stays null otherwise.
        /// </summary>
        public AspectEvent(bool hasExact)
        {
            if (hasExact)
                Exact = new List<EDateTime>();
        }

        public AspectEvent(AstroEvent ae, ChartInfo ci = null, bool exact = false, bool hasExact = true) : this(hasExact)
        {
            // The event's Pos array is assigned by reference, not copied.
            Pos = ae.Pos;
            AI = ae.AI;
            AI0 = ae.AI0;

            // With no chart info, the span collapses to the event moment.
            if (ci == null)
            {
                Start = ae.Dt;
                End = ae.Dt;
            }
            else
            {
                // A null AspectOrbis counts as 400, so only an explicit 0 reaches this branch,
                // where both ends are computed from the event.
                if (ae.AspectOrbis.GetValueOrDefault(400) == 0)
                {
                    var d = exact ? ae.AI.DaysToEnterExact : ae.AI.DaysToEnter;
                    // The day offset is added to the MJD in method time and then converted back to
                    // real time; offsets above 1000 count as 0, e.g. d = 1500 leaves Start at the
                    // event date.
                    Start = ci.ToRealDT(new EDateTime(ci.ToMethodDT(ae.Dt).MJD + (d > 1000 ? 0 : d), ae.Dt.Offset));
                    d = exact ? ae.AI.DaysToLeaveExact : ae.AI.DaysToLeave;
                    End = ci.ToRealDT(new EDateTime(ci.ToMethodDT(ae.Dt).MJD + (d > 1000 ? 0 : d), ae.Dt.Offset));
                }
                else if (AI.Applying)
                {
                    Start = ae.Dt;
                    var d = exact ? ae.AI.DaysToLeaveExact : ae.AI.DaysToLeave;
                    End = ci.ToRealDT(new EDateTime(ci.ToMethodDT(ae.Dt).MJD + (d > 1000 ? 0 : d), ae.Dt.Offset));
                }
                else
                {
                    // Otherwise the aspect ends at the event and starts at the enter offset.
                    var d = exact ? ae.AI.DaysToEnterExact : ae.AI.DaysToEnter;
                    Start = ci.ToRealDT(new EDateTime(ci.ToMethodDT(ae.Dt).MJD + (d > 1000 ? 0 : d), ae.Dt.Offset));
                    End = ae.Dt;
                }
            }

            if (Start < min_dt)
                Start = ae.Dt;
            if (End < min_dt)
                End = ae.Dt;
        }

        public void UpdateEnd(AstroEvent ae, ChartInfo ci = null, bool exact = false)
        {
            // ci is dereferenced, so it must be non-null despite its default.
            var d = exact ? ae.AI.DaysToLeaveExact : ae.AI.DaysToLeave;
            End = ci.ToRealDT(new EDateTime(ci.ToMethodDT(ae.Dt).MJD + (d > 1000 ? 0 : d), ae.Dt.Offset));
            if (End < min_dt)
                End = ae.Dt;
        }
    }
}
