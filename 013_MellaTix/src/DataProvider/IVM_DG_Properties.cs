/*
 * Per-row state the grid binds to: a settable selection flag, cell and row brushes, a row image
 * and a font family. CanEdit and IsMerged take an EnumLayerColumnType, so one row answers
 * editability and cell merging for any column kind.
 */
namespace MellaTix.DataProvider
{
    using System.Windows.Media;

	using MellaTix.Column;

	/// <summary>
	/// Настройки грида.
	/// </summary>
	public interface IVM_DG_Properties
    {	
		/// <summary>
		/// Видимо, если хотя бы одна колонка видна.
		/// </summary>
        bool DG_Visible { get; }

        bool DG_IsSelectedRow { get; set; }

        Brush DG_SelectedCellBackgroundBrush { get; }

        Brush DG_SelectedCellForegroundBrush { get; }

        Brush DG_DefaultCellForegroundBrush { get; }

        Brush DG_RowBackgroundBrush { get; }

        Brush DG_SelectedRowBackgroundBrush { get; }

        ImageSource DG_RowImage { get; }

        string DG_RowFontFamily { get; }

        Brush DG_RowForegroundBrush { get; }

        void InvalidateDGProperties();

        bool CanEdit(EnumLayerColumnType columnType);

        bool IsMerged(EnumLayerColumnType columnType);
    }
}
