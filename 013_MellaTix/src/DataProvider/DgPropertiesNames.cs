/*
 * Names the row-level styling and visibility properties as compile-time constants, each value
 * spelled exactly like its field.
 */
using System.Diagnostics.CodeAnalysis;

namespace MellaTix.DataProvider
{
    /// <summary>
    /// Содержит константы с именами свойств ModelWrapper'а
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public static class DgPropertiesNames
    {
        /// <summary>
        /// Being const, these values are copied into calling assemblies at build time, so changing
        /// one means rebuilding those callers.
        /// </summary>
        public const string DG_RowForegroundBrush = "DG_RowForegroundBrush";
        public const string DG_RowBackgroundBrush = "DG_RowBackgroundBrush";
        public const string DG_SelectedCellBackgroundBrush = "DG_SelectedCellBackgroundBrush";
        public const string DG_RowImage = "DG_RowImage";
        public const string DG_RowFontFamily = "DG_RowFontFamily";
        public const string DG_Visible = "DG_Visible";
    }
}
