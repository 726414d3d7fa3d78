using System.Collections.Generic;
using x_AutoWelding;

namespace EvdaRo.DrawWeldPlugins.Utilities
{
    /// <summary>
    /// Settings of the automatic weld marking; WeldApp fills them from its settings panel before
    /// each run. Fields, not properties, so that callers can assign into the structs' members.
    /// </summary>
    public static class x_AutoWeldParams
    {
        public static x_MarkParams Mark;
        public static x_AppearanceWeld Shop;
        public static x_AppearanceWeld Site;
        public static x_TableType TableType;
        /// <summary>
        /// Weld size by thickness: the index is the thickness in whole millimetres.
        /// </summary>
        public static decimal[] Table;
        public static x_AutoSizeType AutoSizeType;
        public static double AutoSizeText;
        public static List<x_Profile.Type> ProfileList = new List<x_Profile.Type>();

        public static string SymbolFile = UProperties.Default.SymbolFile;
        /// <summary>
        /// Half the width of a weld row in drawing units, like WeldRunner's symbol height 1.5.
        /// </summary>
        public static double ShopWidth = 1.5;
        public static double SiteWidth = 1.5;
    }
}
