/*
 * Supplies a tree data grid with its columns and how many of them to freeze; IVM_LayerColumns and
 * IVmLayerSuaColumns build on it.
 */
namespace MellaTix.Columns
{
    using System.Collections.Generic;

	using MellaTix.Column;

    /// <summary>
	/// Провайдер колонок.
	/// </summary>
    public interface ITreeDataGridColumnsProvider
    {
        /// <summary>
        /// количество колонок, которые нужно заморозить
        /// </summary>
        int FrozenColumnsCount { get; }

        IEnumerable<IVM_LayerColumn> Columns { get; }
    }
}
