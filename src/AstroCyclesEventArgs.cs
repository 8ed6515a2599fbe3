/*
 * Event arguments that pass an AstroCycles.CalcFlags value to handlers.
 */
using System;

namespace Garvevia
{
    public class AstroCyclesEventArgs : EventArgs
    {
        public AstroCycles.CalcFlags CalcFlags { get; set; }
    }
}
