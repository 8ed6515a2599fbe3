/*
 * Builds a table that maps each body in the rulers' body list to its dispositor, found from the
 * given dignity and the body's chart position.
 */
using System.Collections.Generic;

namespace Garvevia
{
    class DispositorChain
    {
        Dictionary<Body, Body> dispositorTable;

        private DispositorChain(Chart chart, RulersSgn rulers, Dignity dign)
        {
            dispositorTable = new Dictionary<Body, Body>();


            foreach (var planety in rulers.BodyList(false))
            {
                dispositorTable[planety] = rulers.GetDispositor(dign, planety, chart.Coor(planety));
            }
        }


    }
}
