namespace MellaTix.Columns
{
    /// <summary>
	/// Сервис, отдающий колонки для грида
	/// </summary>
	public interface IVM_LayerColumns : ITreeDataGridColumnsProvider        
	{
		/// <summary>
		/// Режим просмотра представления для общего режима.
		/// </summary>
		bool IsMainView { get; }

		/// <summary>
		/// Режим просмотра представления для Письма Р.
		/// </summary>
		bool IsLetterRView { get; }

		/// <summary>
		/// Режим просмотра представления для электроэнергии.
		/// </summary>
		bool IsElectroView { get; }

        /// <summary>
        /// Режим просмотра представления для актов.
        /// </summary>
        bool IsAct { get; }

        /// <summary>
        /// Режим просмотра представления для базово-индексных затрат.
        /// </summary>
        bool IsBasicView { get; }

        /// <summary>
        /// Режим просмотра представления для относительных ресурсов
        /// </summary>
        bool IsResourceView { get; }

        /// <summary>
        /// Режим просмотра представления для ведомостей
        /// </summary>
        bool IsSua { get; }

        /// <summary>
        /// Режим просмотра представления для актов в выбранном режиме - базовые цены
        /// </summary>
        bool IsActBasicView { get; }
        /// <summary>
        /// Режим просмотра представления для актов в выбранном режиме - ресурсы
        /// </summary>
        bool IsActResourceView { get; }

        /// <summary>
        /// Режим просмотра представления для котловой сметы.
        /// </summary>
        bool IsActSua { get; }        
    }
}
