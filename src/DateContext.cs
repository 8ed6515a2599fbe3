using System;
using SimpleExpressionEngine;

namespace Garvevia
{
    public class DateContext : IContext
    {
        EDateTime Dt;
        EDateTime RefDt;
        public bool NoValue;

        public DateContext(EDateTime dt, EDateTime refDt = null)
        {
            Dt = dt;
            RefDt = refDt;
        }

        /* Method called when a compiled expression needs to call an external function.
         * No external functions are supported, so any call is rejected.
         * */

        public double CallFunction(string name, double[] arguments)
        {
            throw new SyntaxException(String.Format(Str.GetResourceString("exprInvalidFunctionName", @"Invalid function name: {0}"), name));
        }

        /* Method called when a compiled expression needs the value of a Variable */

        public double ResolveVariable(string name)
        {
            string n = name.ToLower();

            // A leading apostrophe is dropped, so 'jd and jd name the same variable, and case is
            // ignored.
            if (n.StartsWith("'")) n = n.Remove(0, 1);

            if (n == "jd") return CheckNull(Dt?.JD, n);
            if (n == "mjd") return CheckNull(Dt?.MJD, n);
            if (n == "year") return CheckNull(Dt?.Date.Year, n);
            if (n == "month") return CheckNull(Dt?.Date.Month, n);
            if (n == "day") return CheckNull(Dt?.Date.Day, n);

            throw new SyntaxException(string.Format(Str.GetResourceString("exprInvalidVariable", @"Invalid name: {0}"), name));

        }


        double CheckNull(double? value, string key = "")
        {
            // NoValue reflects only the most recent lookup. A missing date returns 0 with NoValue
            // set, so check NoValue before trusting the 0.
            NoValue = (value == null);
            return value ?? 0;
        }
    }
}
