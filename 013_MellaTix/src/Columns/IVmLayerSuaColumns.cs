/*
 * Column service for Sua grids: all the view-mode flags plus an integer StageMode.
 */
namespace MellaTix.Columns
{
    using MellaTix.Column;

    /// <summary>
    /// Сервис, отдающий колонки для грида
    /// </summary>
    public interface IVmLayerSuaColumns : IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        int StageMode { get; }
    }
}
