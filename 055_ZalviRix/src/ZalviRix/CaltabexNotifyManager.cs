/*
 * Offers change notifiers; the one shown serves the classifier tree tab. Each notifier has
 * OnChanging and OnChanged events with matching Invalidate calls, so a sender announces a change
 * and listeners react before and after it.
 */
using System;

namespace ZalviRix
{
    /// <summary>
    /// Менеджер нотификаторов
    /// </summary>
    public interface ICaltabexNotifyManager
    {
        #region нотификаторы

        #region Нотификаторы вкладки с деревом шифраторов

        /// <summary>
        /// иницииализация нофификатора Дерева шифраторов
        /// </summary>
        INotyfy CodificatorTree { get;}

        #endregion // Нотификаторы вкладки с деревом шифраторов

        #endregion // нотификаторы
    }


    public interface INotyfy
    {
        event EventHandler OnChanged;
        event EventHandler OnChanging;

        void InvalidateOnChanged();

        void InvalidateOnChanging();
    }


}
