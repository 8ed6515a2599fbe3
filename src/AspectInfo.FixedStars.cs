/*
 * Holds one fixed star's catalogue values as plain settable fields and derives display values from
 * them. It picks a colour from the spectral class letter and buckets magnitude into a Body value.
 * sefstar builds a comma-separated record line from them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;

namespace Garvevia
{
    /// <summary>
    /// Описатель неподвижной звезды
    /// </summary>
    public class FixedStar
    {
        #region private fields
        string _name ,_nom;
        double _epoch, _ra, _de, _ra_pm, _de_pm, _rVel, _parall;
        string _sp;
        double _mag;
        StarType _kind;
        #endregion
        #region properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }

        public double Epoch
        {
            get { return _epoch; }
            set { _epoch = value; }
        }

        public double RA
        {
            get { return _ra; }
            set { _ra = value; }
        }

        public double Dec
        {
            get { return _de; }
            set { _de = value; }
        }

        public double RA_pm
        {
            get { return _ra_pm; }
            set { _ra_pm = value; }
        }

        public double Dec_pm
        {
            get { return _de_pm; }
            set { _de_pm = value; }
        }

        public double RadVel
        {
            get { return _rVel; }
            set { _rVel = value; }
        }

        public double Parallax
        {
            get { return _parall; }
            set { _parall = value; }
        }

        public string Spectrum
        {
            get { return _sp; }
            set { _sp = value; }
        }

        public double Magnitude
        {
            get { return _mag; }
            set { _mag = value; }
        }

        public StarType Kind
        {
            get { return _kind; }
            set { _kind = value; }
        }

        public Color StarColor
        {
            get
            {
                // Only the first character of Spectrum is read, e.g. "K2III" gives Gold; letters
                // outside O, B, A, F, G, K, M fall back to WhiteSmoke.
                switch (this._sp[0])
                {
                    case 'O': return Color.SkyBlue;
                    case 'B': return Color.LightCyan;
                    case 'A': return Color.White;
                    case 'F': return Color.LightGoldenrodYellow;
                    case 'G': return Color.Yellow;
                    case 'K': return Color.Gold;
                    case 'M': return Color.OrangeRed;
                    default: return Color.WhiteSmoke;
                }
            }
        }


        public string FullName { get { return String.Format( "{0}, {1}", this.Name, this.Nom);} }

        public Body BodyRef
        {
            get {
                // Math.Round rounds halves to even, so 2.5 rounds to 2 and gives m2, 3.7 rounds to
                // 4 and gives m4, and negative magnitudes such as -1.46 give m0.
                double mag=Math.Round(Magnitude);
                if (mag < 1) return Body.m0;
                if (mag < 2) return Body.m1;
                if (mag >= 4) return Body.m4;
                if (mag >= 3) return Body.m3;
                return Body.m2;
                }
        }
        #endregion
        #region static
        public static string se_starID(string id)
        {
            // Prefixes the identifier with "S", e.g. "12" becomes "S12".
            return String.Format("S{0}", id);
        }
        #endregion
        #region methods
        public string sefstar(string id = "")
        {
            // An empty or omitted id stays empty, giving an empty first field.
            if (!String.IsNullOrEmpty(id)) id = FixedStar.se_starID(id);
            Degree r, d;
            r = new Degree(this.RA);
            d = new Degree(Math.Abs(this.Dec));
            // Invariant culture keeps "." as the decimal separator so commas only split fields.
            // Declination is formatted from its absolute value with the sign written separately,
            // so a value such as -0.5 keeps its minus even when the degree field is zero. The
            // epoch is truncated to an integer, e.g. 2000.0 becomes 2000.
            return String.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3:hh},{3:MM},{3:SSSSS},{4}{5:dd},{5:mm},{5:sssss},{6},{7},{8},{9},{10}"
                , id, this._nom, (int)this._epoch, r, this.Dec < 0 ? "-" : "+", d, this.RA_pm, this.Dec_pm, this.RadVel, this.Parallax, this.Magnitude); }
        #endregion
    }
}
