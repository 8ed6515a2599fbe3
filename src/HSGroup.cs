namespace Garvevia
{
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data;


    // *** Хелпер группы
    public static class HSGroup
    {
        /// <summary>
        /// Every HS value except Brahmagupta and Medical, which refuse polar latitudes, fixed once at
        /// type initialisation.
        /// </summary>
        public static HashSet<HS> Polar = new HashSet<HS> (EnumList<HS>.GetEnumItemList().Select( ei => ei.EnumValue).Except(new HashSet<HS>(){HS.Brahmagupta, HS.Medical}));
    }
}
