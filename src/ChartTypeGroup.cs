/*
 * Holds fixed sets of ChartType values and extension methods that test membership in them, plus a
 * licence gate for chart types. IsAllowed lets any type pass when CheckLicense returns a positive
 * value; otherwise it passes only types in LiteCharts. CheckAllowed runs that test and, on
 * refusal, shows a modal message box before returning false, so the user sees why the chart is
 * refused.
 */
namespace Garvevia
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows.Forms;

    // *** Хелпер группы
    public static class ChartTypeGroup
    {
        public static HashSet<ChartType> EventCharts = new HashSet<ChartType>() { ChartType.Transit, ChartType.Revolution, ChartType.Phenomena };
        public static HashSet<ChartType> PrimaryCharts = new HashSet<ChartType>() { ChartType.Horar, ChartType.Natal, ChartType.Transit };
        public static HashSet<ChartType> InitialCharts = new HashSet<ChartType>() { ChartType.Horar, ChartType.Natal, ChartType.Transit, ChartType.Phenomena };
        public static HashSet<ChartType> SymbolicCharts = new HashSet<ChartType>() { ChartType.Composit, ChartType.ArcDirections, ChartType.Directions, ChartType.Coalescent };
        public static HashSet<ChartType> LiteCharts = new HashSet<ChartType>() { ChartType.Horar, ChartType.Natal, ChartType.Phenomena, ChartType.Directions, ChartType.Transit, ChartType.ArcDirections };

        /// <summary>
        /// Разрешенные карты в live
        /// </summary>
        public static HashSet<ChartType> LiveAllowed = new HashSet<ChartType>() { ChartType.Natal, ChartType.Directions, ChartType.ArcDirections, ChartType.Horar, ChartType.Composit};

        public static bool IsPrimaryChart(this ChartType type) { return PrimaryCharts.Contains(type); }
        public static bool IsInitialChart(this ChartType type) { return InitialCharts.Contains(type); }
        public static bool IsInGroup(this ChartType type, HashSet<ChartType> group) { return group.Contains(type); }

        public static bool IsAllowed(this ChartType ct)
        {
            // Any positive CheckLicense() result unlocks every chart type; otherwise only LiteCharts pass.
            return (Config.Lic.CheckLicense() > 0 || LiteCharts.Contains(ct));
        }

        /// <summary>
        /// The dialog text comes from the ChartTypeNotAllowed resource, and its caption is
        /// typeString when given, otherwise the enum description of ct. Each call re-runs the
        /// licence check.
        /// </summary>
        public static bool CheckAllowed(this ChartType ct, string typeString = null)
        {
            bool result = ct.IsAllowed();
            if (!result)
                MessageBox.Show(Garvevia.Str.GetResourceString("ChartTypeNotAllowed"), typeString ?? EnumItem<ChartType>.GetEnumDescription(ct), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return result;
        }
    }
}
