/*
 * Acts as the service hub. Each read-only property hands out one sub-service: connections, program
 * rights, undo/redo, reference documents, logo, version data, notifications, messages, streaming,
 * clipboard monitoring and the classifier tree engine. Code holding this manager can reach any of
 * these without further references, and all of them are get-only, so callers cannot replace a
 * sub-service through it.
 */
namespace ZalviRix
{
    using EvtaVo.Data;
    using EvtaVo.Logo;
    using FenroTro.DaClipboard;

    // ОПИСАНИЕ ИНТЕРФЕЙСА ICaltabexManager - МЕНЕДЖЕРА АРОСА

    #region Основной Интерфейс
    /// <summary>
    /// Получение мененджера Арос
    /// </summary>
    public interface ICaltabexManager
    {
        #region public свойства

        /// <summary>
        /// Свойство на чтение, дающее возможность получать ссылку на Драйвер для фиксации
        /// и расширенной работы с подключениями к базам конфигуратора
        /// </summary>
        ICaltabexConnectionManager ConnectionManager { get; }

        /// <summary>
        /// Права доступа к программе
        /// </summary>
        ArosProgramRight ProgramRights { get; }

        /// <summary>
        /// Свойство, дающее возможность выполнять операции над LIFO - командами
        /// </summary>
        ICaltabexUndoRedoOperationsManager UndoRedoOperationsManager { get; }

        /// <summary>
        /// Reference-document operations, covering shortcut lookup, folder paths, file copying and
        /// opening a document by path.
        /// </summary>
        ICaltabexInformOperations InformOperations { get; }

        /// <summary>
        /// Свойство возвращающее используемый движок логотипа
        /// </summary>
        ILogoEngine LogoEngine { get; }
        //////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Свойство дающее возможность получения информации о версии
        /// </summary>
        ICaltabexVersionInfoManager VersionInfo { get; }
        //////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Свойство, дающее возможность работы с нотификациями
        /// </summary>
        ICaltabexNotifyManager NotifyManager { get; }
        //////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Свойство, предоставляющее функции для запуска сообщений о происходящих операциях
        /// </summary>
        ArosCommon.ITalbeTrosManager MessagesManager { get; }

        /// <summary>
        /// Streamer whose single operation, Creer, builds an I_Li_Index record from Guids, code,
        /// name and raw bytes.
        /// </summary>
        ICaltabexStreamer Streamer { get;}

        /// <summary>
        /// Clipboard monitor typed by the FenroTro clipboard namespace.
        /// </summary>
        IClipboardMonitor Clipboard { get;}

        /// <summary>
        /// Engine that returns the classifier section tree and rebuilds it, optionally from a given
        /// connection.
        /// </summary>
        ICodificatorTreeEngine CodificatorTreeEngine { get;}

        //////////////////////////////////////////////////////////////////////////////////////

        #endregion // public свойства
    }
    #endregion // Интерфейс  
}
