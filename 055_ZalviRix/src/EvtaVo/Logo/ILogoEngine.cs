namespace EvtaVo.Logo
{
    /// <summary>
    /// Интерфейс для Движка Логотипа
    /// </summary>
    public interface ILogoEngine
    {
        /// <summary>
        /// Показать Логотип если нужно перестроить то и перестраиваем
        /// </summary>
        void Show(bool needCreate);
        /// <summary>
        /// Спрятать Логотип чтобы он не мешал функционировать панели
        /// </summary>
        void Hide();

        /// <summary>
        /// Показывается ли в данный момент Логотип или нет
        /// </summary>
        bool IsShowing { get;}

        /// <summary>
        /// Обновить Логотип
        /// </summary>
        void Update();

        /// <summary>
        /// После вызова надо будет полноценно вызвать EndRestruct для закрытия
        /// </summary>
        void BeginRestruct();

        /// <summary>
        /// Завершить перестройку Логотипа
        /// </summary>
        void EndRestruct();
        /// <summary>
        /// идет ли в данный момент перестройка Логотипа или нет
        /// </summary>
        bool IsResturcting { get; }
    }
}
