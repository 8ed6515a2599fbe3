/*
 * Holds one shared settings object, reached through Get, whose orb multiplier is also shown as a
 * whole-number track value ten times larger. Setting the track value updates the multiplier and
 * raises PropertyChanged. Handlers are added and removed with a lock-free compare-and-swap loop.
 */
using System;
using System.ComponentModel;


namespace Garvevia
{
    public class Global : INotifyPropertyChanged
    {
        PropertyChangedEventHandler _PropertyChanged;

        public int OrbTrackValue
        {
            // Math.Round rounds halves to even by default, so a multiplier of 1.25 gives 12.5,
            // which becomes 12.
            get { return (int)Math.Round(OrbMultiplier * 10); }
            set
            {
                // The value is compared with the one read back from the multiplier, so setting the
                // current rounded value raises no event.
                if (OrbTrackValue != value)
                {
                    OrbMultiplier = (double)value / 10;
                    // The local copy keeps a concurrent removal from emptying the field between
                    // the null check and the call.
                    var handler = _PropertyChanged;
                    if (handler != null) handler(this, new PropertyChangedEventArgs("OrbTrackValue"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = _PropertyChanged;
                PropertyChangedEventHandler subscriber;
                // If another thread changed the field meanwhile, CompareExchange returns that
                // newer delegate and the loop combines again from it.
                do
                {
                    subscriber = handler;
                    var combined = (PropertyChangedEventHandler)Delegate.Combine(subscriber, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _PropertyChanged, combined, subscriber);
                }
                while (handler != subscriber);
            }
            remove
            {
                PropertyChangedEventHandler handler = _PropertyChanged;
                PropertyChangedEventHandler subscriber;
                do
                {
                    subscriber = handler;
                    var removed = (PropertyChangedEventHandler)Delegate.Remove(subscriber, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _PropertyChanged, removed, subscriber);
                }
                while (handler != subscriber);
            }
        }
        /// <summary>
        /// Assigning this field directly raises no event; only the OrbTrackValue setter does.
        /// </summary>
        public double OrbMultiplier = 1;



        private Global() { }

        public static readonly Global Get = new Global();
    }
}
