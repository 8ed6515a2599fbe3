/*
 * Turns user-written text formulas into chart longitudes, positions with speed, or date numbers by
 * evaluating them with SimpleExpressionEngine against a ChartContext or DateContext. A formula can
 * hold '|'-separated variants, and the chart's day/night and gender pick which one is evaluated. A
 * "Body:Body" form is tried as a midpoint before general parsing. Parse and evaluation failures
 * are written to the "Expressions" trace source and yield null or 0, while the CheckSyntax methods
 * return the failing part and message instead, or an empty string on success. TryParseBody
 * resolves body names through an ordered chain of lookups. TRACE must be defined so the
 * TraceSource.TraceEvent calls, which are conditional on that symbol, are compiled in.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Garvevia
{
    public class AstroFormula
    {
        private static TraceSource ts = new TraceSource("Expressions");

        /// <summary>
        /// Shared by every TryParseBody call as the last fallback for translating a name to a body
        /// key.
        /// </summary>
        static LibKeyConversion keyConv;

        static AstroFormula()
        {
            keyConv = new LibKeyConversion();
        }

        public static Degree Parse(string text, Chart chart)
        {
            var pos = ParsePosition(text, chart, false);
            return pos == null ? default(Degree) : pos.Lon;
        }

        public static Position ParsePosition(string text, Chart chart, bool calcSpeed = true)
        {
            var parts = text.Split('|');

            if (parts.Length == 4)
                text = parts[(chart != null && chart.Diurnal == false ? 1 : 0) + (chart != null && chart.Gender == GenderType.Female ? 2 : 0)];
            else if (parts.Length == 2)
                text = chart != null && chart.Gender == GenderType.Female ? parts[1] : parts[0];

            var ctx = new ChartContext(chart, text.Contains("'"));
            if (ctx == null || ctx.Invalid)
                return null;

            string lower = text.ToLower();

            // An expression using agedays cannot be evaluated for a chart whose AgeDays is not
            // set, so it yields no position.
            if (chart != null && lower.Contains("agedays") && chart.AgeDays == null)
                return null;

            Position p = ParseMidpoint(text, chart);
            if (p != null)
                return p;

            SimpleExpressionEngine.Node node;
            try
            {
                node = SimpleExpressionEngine.Parser.Parse(text);
            }
            catch (Exception ex)
            {
                ts.TraceEvent(TraceEventType.Error, ex.HResult, ex.Message);
                return null;
            }

            double fLon;
            try
            {
                fLon = node.Eval(ctx);
            }
            catch (Exception ex)
            {
                ts.TraceEvent(TraceEventType.Error, ex.HResult, ex.Message);
                return null;
            }

            // Position is returned only when evaluation produced a value, or when the text
            // mentions jd even if NoValue was set.
            if (!ctx.NoValue || lower.Contains("jd")) 
            {
                double fLonSpeed;
                if (!calcSpeed)
                    fLonSpeed = 0d;
                else if (lower.Contains("agedays"))
                {
                    // For age-based formulas, speed is found by evaluating again one day later and
                    // subtracting; for example 10.0 now and 10.9 a day later give a speed of 0.9.
                    ctx.AddDays = 1d;

                    try
                    {
                        double dPos = node.Eval(ctx);
                        if (ctx.NoValue)
                            return null;
                        fLonSpeed = dPos - fLon;
                    }
                    catch (Exception ex)
                    {
                        ts.TraceEvent(TraceEventType.Error, ex.HResult, ex.Message);
                        return null;
                    }
                }
                else
                {
                    // Otherwise the context is switched to speed mode, and the same expression
                    // tree yields the longitude speed directly.
                    ctx.Speed = true;

                    try
                    {
                        fLonSpeed = node.Eval(ctx);
                        if (ctx.NoValue)
                            return null;
                    }
                    catch (Exception ex)
                    {
                        ts.TraceEvent(TraceEventType.Error, ex.HResult, ex.Message);
                        return null;
                    }
                }

                return new Position(fLon, 0d, 0d, fLonSpeed, 0d, 0d);
            }

            return null;
        }

        private static Position ParseMidpoint(string text, Chart chart)
        {
            // Accepts "Sun:Moon" or "Sun\Moon"; both halves must be Body enum names, or the text
            // goes on to the expression parser.
            var parts = text.Split(new char[] { ':', '\\' });
            if (parts.Length == 2)
            {
                Body body1, body2;

                if (Enum.TryParse(parts[0], out body1) && Enum.TryParse(parts[1], out body2))
                    return Position.MidPoint(chart == null ? null : chart.Pl[Config.My.BodyRef(body1)], chart == null ? null : chart.Pl[Config.My.BodyRef(body2)]);
            }

            return null;
        }

        public static string CheckSyntaxCtx(string text)
        {
            var ctx = new ChartContext(null, false);
            var parts = text.Split('|');

            // Three or more than four variants are rejected before any part is parsed.
            if (parts.Length != 1 && parts.Length != 2 && parts.Length != 4)
                return Str.GetResourceString("exprIncomplete", "Incomplete expression: should have either 2 or 4 parts divided by |");

            for (int i = 0; i < parts.Length;i++ )
            {
                string part = parts[i];
                text = part;

                try
                {
                    SimpleExpressionEngine.Parser.Parse(text).Eval(ctx);
                }
                catch (SimpleExpressionEngine.NoValueException)
                {
                }
                catch (Exception ex)
                {
                    return string.Format("{0}\n{1}", part, ex.Message);
                }
            }

            return "";
        }

        public static double ParseDateDtx(string text, EDateTime dt, EDateTime refDt = null)
        {
            var ctx = new DateContext(dt, refDt);

            SimpleExpressionEngine.Node node;
            try
            {
                node = SimpleExpressionEngine.Parser.Parse(text);
            }
            catch (Exception ex)
            {
                ts.TraceEvent(TraceEventType.Error, ex.HResult, ex.Message);
                // Every failure returns 0, which callers cannot tell apart from a formula that
                // truly evaluates to 0.
                return 0d;
            }

            double result;
            try
            {
                result = node.Eval(ctx);
            }
            catch (Exception ex)
            {
                ts.TraceEvent(TraceEventType.Error, ex.HResult, ex.Message);
                return 0d;
            }

            if (ctx.NoValue)
                return 0d;

            return result;
        }

        public static string CheckSyntaxDtx(string text)
        {
            var ctx = new DateContext(null, null);

            try
            {
                SimpleExpressionEngine.Parser.Parse(text).Eval(ctx);
            }
            catch (SimpleExpressionEngine.NoValueException)
            {
            }
            catch (Exception ex)
            {
                return string.Format("{0}\n{1}", text, ex.Message);
            }

            return "";
        }


        public static bool TryParseBody(string name, out Body pl)
        {
            pl = Body.None;
            string lower = name.ToLower();
            
            // "#12" maps to body 12 + AST_OFFSET; "#0", "#", or "#x" fall through to the name
            // lookups below.
            if (lower.StartsWith("#"))
            {
                int index = 0;
                string number = lower.Remove(0, 1);

                if (number.Length > 0 && char.IsDigit(number[0]) && int.TryParse(number, out index) && index > 0)
                {
                    pl = (Body)(index + Const.AST_OFFSET); 
                    return true;
                }
            }

            string key;
            // Angle names are prefixed with the original casing kept, so "Asc" becomes "TrueAsc".
            if (lower == "asc" || lower == "mc" || lower == "dsc" || lower == "ic")
                key = "True" + name;
            else
                key = name;

            // The lookups run in order: exact enum name, custom object ID, lowercased enum name,
            // title-cased enum name, custom object name with underscores as spaces, then the key
            // converter; the first match wins.
            if (Enum.TryParse(key, out pl))
                return true;

            if (Config.customObj.TryParseID(key, out pl))
                return true;

            if (Enum.TryParse(key.ToLower(), out pl))
                return true;

            if (Enum.TryParse(Str.ToTittleCase(key), out pl))
                return true;

            if (Config.customObj.TryParseName(key.Replace('_', ' '), out pl))
                return true;

            if (Enum.TryParse(keyConv.ParseKey(name, "", true), out pl))
                return true;

            return false;
        }

    }
}
