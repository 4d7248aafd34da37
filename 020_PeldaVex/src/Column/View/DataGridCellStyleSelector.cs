/*
 * Picks a cell style for a grid column by testing its type and subtype against fixed identifiers.
 * It returns one of five styles assigned from XAML or code, and falls back to a default when none
 * of the tests match.
 */
using System.Windows;
using System.Windows.Controls;
using MellaTix.Column;
using MellaTix.Tools;
using ColumnBase = PeldaVex.Column.CvmClassificatorViewColumn;

namespace PeldaVex.Column.View
{
    public class DataGridCellStyleSelector : StyleSelector
    {
        private Style _plusMinusButtonsColumnStyle;
        private Style _imageColumnStyle;
        private Style _replaceImageColumnStyle;
        private Style _resteColumnStyle;
        private Style _defaultCellStyle;
        public Style DefaultCellStyle
        {
            get { return _defaultCellStyle; }
            set { _defaultCellStyle = value; }
        }

        public Style PlusMinusButtonsColumnStyle
        {
            get { return _plusMinusButtonsColumnStyle; }
            set { _plusMinusButtonsColumnStyle = value; }
        }

        public Style ImageColumnStyle
        {
            get { return _imageColumnStyle; }
            set { _imageColumnStyle = value; }
        }

        public Style ReplaceImageColumnStyle
        {
            get { return _replaceImageColumnStyle; }
            set { _replaceImageColumnStyle = value; }
        }
        
        public Style ResteColumnStyle
        {
            get { return _resteColumnStyle; }
            set { _resteColumnStyle = value; }
        }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            // The item is cast directly, so an object that is not a ColumnBase raises
            // InvalidCastException instead of reaching the fallback.
            var cell = (ColumnBase)item;
            // Checks run in this order and the first match wins: a column of type 1034 gets
            // ResteColumnStyle even if its subtype matches a later test.
            if(cell.ColumnType==1034)
                return ResteColumnStyle;
            if (cell.Columnsubtype == PredefinedSubtypeIdsConvert.ToUniqueIdentifier(2110, 1))
                return ReplaceImageColumnStyle;
            if ((cell.Columnsubtype == PredefinedSubtypeIdsConvert.ToUniqueIdentifier(4204, 2))||(cell.Columnsubtype == PredefinedSubtypeIdsConvert.ToUniqueIdentifier(4204, 3)))
                return ImageColumnStyle;
            // ColumnType is reinterpreted as the NumericColumnType enum, so only its numeric value
            // decides the match.
            if(((CvmClassificatorViewColumn.NumericColumnType)cell.ColumnType == CvmClassificatorViewColumn.NumericColumnType.PlusMinusButtonsColumn))
                return PlusMinusButtonsColumnStyle;
            // When DefaultCellStyle is unset the base StyleSelector decides, and a matched style
            // property that was never set yields null.
            return DefaultCellStyle ?? base.SelectStyle(item, container);
        }
    }
}
