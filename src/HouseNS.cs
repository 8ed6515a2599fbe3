/*
 * Holds a house's two Body rulers, raising PropertyChanged when a setter changes one, and compares
 * houses by both rulers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Garvevia
{
    public class HouseNs:IEquatable<HouseNs> , INotifyPropertyChanged
    {
        private Body _ruler1;
        private Body _ruler2;

        /// <summary>
        /// Reassigning the same value raises no event.
        /// </summary>
        public Body Ruler1 { get { return _ruler1; } set { if (_ruler1 != value) { _ruler1 = value; OnPropertyChanged("Ruler1"); } } }
        public Body Ruler2 { get { return _ruler2; } set { if (_ruler2 != value) { _ruler2 = value; OnPropertyChanged("Ruler2"); } } }

        /// <summary>
        /// Writes the fields directly, so construction raises no PropertyChanged.
        /// </summary>
        public HouseNs(Body ruler1, Body ruler2)
        {
            _ruler1 = ruler1;
            _ruler2 = ruler2;
        }

        public HouseNs() : this(Body.None, Body.None)
        {

        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Order matters: rulers (A, B) equal (A, B) but not (B, A), since each ruler is compared
        /// only with its counterpart.
        /// </summary>
        public bool Equals(HouseNs other)
        {
            if (Ruler1 == other.Ruler1)
                return Ruler2 == other.Ruler2;
            else
                return false;
        }
    }
}
