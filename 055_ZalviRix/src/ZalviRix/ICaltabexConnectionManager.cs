/*
 * Centralises every database connection the program uses. These are the configurator's main rate
 * base and its two index bases, a table on any other database found by Tables value and optional
 * root, the open regulations base, the main program base, the print templates base and a
 * backup-only path. Most bases are offered at three levels: a raw IDbConnection, an
 * IConnectionCover wrapper, and the ICaltabexConnection descendant behind them, so a caller takes
 * the level it needs. Regulations bases go through create, open and select calls, after which the
 * Get properties refer to the chosen base.
 */
namespace ZalviRix
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using EvtaVo.Data;
    using FenroTro.DaData;

    public interface ICaltabexConnectionManager
    {
        #region Методы и свойства работы с подключениями к базам конфигуратора

        #region Соединения с базой нормативов конфигуратора

        #region главные свойства и методы

        /// <summary>
        /// Получает коннекшен для работы с основной базой нормативов
        /// </summary>
        IDbConnection RbMainConnection { get; }

        /// <summary>
        /// Получает коннекшен для работы с индексами панелей разработки смет за даты (панелей новых Расценка и Смета)
        /// </summary>
        IDbConnection RbIndNewConnection { get; }

        /// <summary>
        /// Получает коннекшн кавер основной базы нормативов
        /// </summary>
        IConnectionCover RbMainConnectionCover { get; }

        /// <summary>
        /// Получает коннекшн кавер для работы с индексами панелей разработки смет за даты (панелей новых Расценка и Смета)
        /// </summary>
        IConnectionCover RbIndNewConnectionCover { get; }

        /// <summary>
        /// Соединения предка типа ICaltabexConnection с с базой нормативов конфигуратора
        /// </summary>
        ICaltabexConnection RbMainConnectionCaltabex { get; }

        /// <summary>
        /// Соединения предка типа IRbIndCaltabexConnectionLight с с базой нормативов конфигуратора
        /// </summary>
        IRbIndCaltabexConnectionLight RbIndNewConnectionCaltabex { get; }

        /// <summary>
        /// Получает коннекшен для работы с индексами панелей разработки смет за даты (панелей новых Расценка и Смета)
        /// </summary>
        IDbConnection RbIndConnection { get; }

        /// <summary>
        /// Получает коннекшн кавер для работы с индексами панелей разработки смет за даты (панелей новых Расценка и Смета)
        /// </summary>
        IConnectionCover RbIndConnectionCover { get; }

        /// <summary>
        /// Получает соединения предка типа ICaltabexConnection для работы с базой с индексами 
        /// панелей разработки смет за даты (панелей новых Расценка и Смета)
        /// </summary>
        IRbIndCaltabexConnectionFull RbIndConnectionCaltabex { get; }
        #endregion

        #region методы и свойства для призвольной базы данных
        /// <summary>
        /// Метод, позволяющий получить(или создать в случае его отсутствия)
        /// коннекшн кавер для заданного в параметрах типа таблицы. Для основной базы и базы нормативов не применяется.
        /// </summary>
        /// <param name="table">Тип таблицы</param>
        /// <returns>Коннекшн кавер для этой таблицы</returns>
        IConnectionCover GetConnectionCover(CommonTypes.Environment.Enums.Tables table);

        /// <summary>
        ///  Метод, позволяющий получить(или создать в случае его отсутствия)
        /// коннекшн кавер для заданного в параметрах типа таблицы и корня таблицы. Для основной базы и базы нормативов не применяется.
        /// </summary>
        /// <param name="table">Тип таблицы</param>
        /// <param name="idRoot">Идентификатор корня</param>
        /// <returns>Коннекшн кавер для данного корня таблицы</returns>
        IConnectionCover GetConnectionCover(CommonTypes.Environment.Enums.Tables table, Guid idRoot);

        #endregion // методы и свойства для призвольной базы данных

        #region Соединения с базой нормативов проекта и корней проекта

        /// <summary>
        /// Свойство на чтение, дающее возможность получать коннекшн непосредственно  открытой базы нормативов
        /// </summary>
        IDbConnection GetRbRegulationsConnection { get; }

        /// <summary>
        /// Свойство на чтение, дающее возможность получать коннекшн кавер  открытой базы нормативов
        /// </summary>
        IConnectionCover GetRbRegulationsConnectionCover { get; }

        /// <summary>
        /// Свойство дающее возможность получать соединение предка типа IRbRegulationConnection 
        /// открытой базы нормативов
        /// </summary>
        IRbRegulationConnection GetRbRegulationsConnectionCaltabex { get; }

        /// <summary>
        /// Создаёт базу нормативов
        /// </summary>
        /// <param name="id">идентификатор создаваемой базы нормативов</param>
        /// <param name="cover">коннкшн кавер базы нормативов</param>
        /// <returns>соединение предка типа IRbRegulationDataConnection </returns>
        IRbRegulationConnection CreateRbRegulationsConnection(Guid id, IConnectionCover cover);

        /// <summary>
        /// Takes a name, a table prefix and a region instead of a ready cover. The Guid still
        /// identifies the base being created.
        /// </summary>
        IRbRegulationConnection CreateRbRegulationsConnection(Guid id, string name, string prefix, string region);

        /// <summary>
        /// Same as the name, prefix and region overload with the isNorvolix flag added. The returned
        /// connection reports its own flag through IsNorvolixRenovation.
        /// </summary>
        IRbRegulationConnection CreateRbRegulationsConnection(Guid id, string name, string prefix, string region, bool isNorvolix);

        /// <summary>
        /// Opens an existing regulations base described by Guid, name, prefix and region, whereas
        /// the Create overloads build a new one.
        /// </summary>
        IRbRegulationConnection OpenRbRegulationsConnection(Guid id, string name, string prefix, string region);

        /// <summary>
        /// Open variant with needAlter, which mirrors ICaltabexConnection.Open(fileTemp2, needAlter)
        /// and decides whether an alter pass is requested for an older base.
        /// </summary>
        IRbRegulationConnection OpenRbRegulationsConnectionAsOldLider(Guid id, string name, string prefix, string region,
            bool needAlter);

        
        #endregion

        /// <summary>
        /// Создаёт базу нормативов
        /// </summary>
        /// <param name="key">идентификатор создаваемой базы нормативов</param>
        /// <param name="fileAccess">файл базы нормативов</param>
        /// <returns>признак успешного создания</returns>
        bool CreateRbRegulationsDatabase(Guid key, string fileAccess, out string c);

        /// <summary>
        /// Read side of the selection: returns the Guid of the regulations base that is currently
        /// set.
        /// </summary>
        Guid GetRbRegulationsID();
        /// <summary>
        /// Returns the suffix string of the current regulations base, the same kind of value
        /// ICaltabexConnection exposes as Suffix.
        /// </summary>
        string GetRbRegulationsSuffix();
        /// <summary>
        /// Both arguments are ref, so the method can fill or replace both the Guid and the
        /// Guid-to-name dictionary. Callers must read both back after the call instead of relying
        /// on references they held before it.
        /// </summary>
        void GetRbRegulationsList(ref Guid id, ref Dictionary<Guid, string> list);
        /// <summary>
        /// Property form that yields every regulations base Guid as an enumerable, without the
        /// names that GetRbRegulationsList returns.
        /// </summary>
        IEnumerable<Guid> GetAllRbRegulations { get; }
        /// <summary>
        /// Switches the current regulations base to the given Guid. The bool result reports whether
        /// the switch happened, so check it before using the Get properties that depend on the
        /// selection.
        /// </summary>
        bool SetRbRegulationsConnection(Guid id);
        /// <summary>
        /// Opens by Guid alone, without the name, prefix and region that the other Open overloads
        /// require.
        /// </summary>
        IRbRegulationConnection OpenRbRegulationsSoftly(Guid id);

        #endregion // методы и свойства работы с подключениями к базам конфигуратора

        #region Методы и свойства работы с подключениями к базам программы

        #region Соединения с основной базой (редко используемые)


        /// <summary>
        /// Свойство для получения ICaltabexConnection основного коннекшена (доступного только для чтения)
        /// </summary>
        ICaltabexConnection MainConnectionCaltabex { get;}

        /// <summary>
        /// Свойсво для получения коннекшена основной базы
        /// </summary>
        IConnectionCover MainConnectionCover { get;}

        /// <summary>
        /// Свойсво для получения базового IDbConnection основной базы
        /// </summary>
        IDbConnection MainConnection { get;}
        //////////////////////////////////////////////////////////////////////////////////////
        #endregion // Соединения с основной базой (редко используемые)

        #region Соединения с печатными шаблонами


        /// <summary>
        /// Открытие базы печатных шаблонов
        /// </summary>
        IDbConnection OpenPrintTemplatesConnection(bool withAlter = false);

        /// <summary>
        /// Открытие базы печатных шаблонов для коннекшн кавер
        /// </summary>
        IConnectionCover OpenPrintTemplatesConnectionCover(bool withAlter = false);

        /// <summary>
        /// Закрывает базу печатных шаблонов
        /// </summary>
        void ClosePrintTemplatesConnection();

        /// <summary>
        /// сбросить в стандарт нормативную базу для коннэкшна печатных шаблонов
        /// </summary>
        void ResetStandartForPrintTemplatesConnection();

        #endregion
        #endregion //Методы и свойства работы с подключениями к базам программы
        #endregion


        // используется только при бэкапе
        ICaltabexConnection OpenMainConnectionForBackup(IConnectionCover cover);
    }
}
