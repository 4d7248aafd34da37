namespace MellaTix.Column
{   
	using System;
    
    /// <summary>
	/// Многоколоночный ComboBox
	/// </summary>
    public interface IVmComboBoxLayerColumn:IVM_LayerColumn
    {
        /// <summary>
        /// Нужно ли показывать Комбо-бокс в режиме просмотра, а не редактирования.
        /// </summary>
        Func<Object, bool> NeedComboBoxInViewMode { get; }

        /// <summary>
        /// Нужно ли показывать Комбо-бокс в режиме редактирования, а не просмотра.
        /// </summary>
        Func<Object, bool> NeedComboBoxInEditMode { get; }

        /// <summary>
        /// В режиме редактирования только выбор.
        /// </summary>
        bool InEditModeOnlySelect { get; }
    }
}
