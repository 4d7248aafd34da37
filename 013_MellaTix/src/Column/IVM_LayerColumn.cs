/*
 * Describes one grid column: its Name and Type, the binding paths used while displaying and while
 * editing, and layout, text and image settings that stay settable after creation. It tells of
 * changes to its settings (PropertyChanged), and UpdateView applies the settings a column provider
 * gave it (header, read-only, width, frozen).
 * DisplayDataTemplate and EditDataTemplate are typed as Object, so callers must cast them before
 * use.
 */
namespace MellaTix.Column
{
	using System;
	using System.ComponentModel;
	using System.Windows;
    using System.Windows.Controls;
    
    public interface IVM_LayerColumn : INotifyPropertyChanged
    {
        string Name { get; }

        EnumLayerColumnType Type { get; }

        string BindingPath { get; }

        string BindingPathEditing { get; }

        /// <summary>
        /// Called with a row object, so read-only can differ from row to row.
        /// </summary>
        Func<object, bool> IsReadOnly { get; }

        double MinWidth { get; set; }

        DataGridLength Width { get; set; }

        double MaxWidth { get; set; }

        bool CanResize { get; set; }

        Visibility Visibility { get; set; }

        TextWrapping TextWrappingMode { get; set; }

        bool IsFrozen { get; set; }

        TextAlignment TextAlignment { get; set; }

        bool UseDisplayTextForeground { get; set; }

        bool UseDisplayTextWrapping { get; set; }

        bool UseImage { get; set; }

        double MaxImageWidth { get; set; }

        double MaxImageHeight { get; set; }

        /// <summary>
        /// Признак  - что при отображении картинка должна быть за текстом.
        /// </summary>
        bool IsImageBehindText { get; set; }

        bool? SortOrder { get; set; }
		
		Object DisplayDataTemplate {get;set; }
		
		Object EditDataTemplate {get;set; }

        /// <summary>
        /// Заголовок колонки (текст с форматированием).
        /// </summary>
        string HeaderTextFormatted { get; set; }

        /// <summary>
        /// Колонка только для чтения; IsReadOnly отвечает так же для каждой строки.
        /// </summary>
        bool ReadOnly { get; set; }

        bool IsVisible { get; set; }

        /// <summary>
        /// Ключ колонки в сохранённых настройках колонок.
        /// </summary>
        Guid Columnsubtype { get; }

        /// <summary>
        /// Вид колонки в гриде (колонка, изображение, редактор); Type - её содержимое.
        /// </summary>
        EnumLayerColumnType ColumnType { get; }

        /// <summary>
        /// Значение, выбранное в редакторе с выпадающим списком.
        /// </summary>
        Object JsonPropertyValue { get; set; }

        /// <summary>
        /// Обновить представление колонки после изменения её настроек.
        /// </summary>
        void UpdateView();
    }

}
