using System.Xml.Serialization;

namespace Garvevia
{
    /// <summary>
    /// This is just a simple structure to help defining chart combination for dual charts
    /// </summary>
    public struct ChartTypePair
    {
        ChartType _ctype1;
        ChartType _ctype2;

        public ChartTypePair(ChartType ctype1, ChartType ctype2)
        {
            _ctype1 = ctype1;
            _ctype2 = ctype2;
        }

        /// <summary>
        /// XmlSerializer writes these as the attributes "First" and "Second". Renaming them stops
        /// saved pairs from loading.
        /// </summary>
        [XmlAttribute("First")]
        public ChartType CType1
        {
            get { return _ctype1; }
            set { _ctype1 = value; }
        }

        [XmlAttribute("Second")]
        public ChartType CType2
        {
            get { return _ctype2; }
            set { _ctype2 = value; }
        }
    }
}
