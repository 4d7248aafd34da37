/*
 * Defines the common connection object for all program databases and the enumeration of their
 * kinds. A connection wraps an IDbConnection, Mug, in an IConnectionCover and carries what is
 * needed to find, create and upgrade its database: paths, table prefix and suffix, the tables
 * checked for existence and versions, version numbers and the structure description. Its life runs
 * from CaltabexInitialize through Open or CreateDatabase, with AlterVersion raising an old base one
 * version at a time and AfterCreation steps run only for a new base, to Close and CaltabexFinalize.
 */
namespace EvtaVo.Data
{
    using System.Data;
    using System.IO;
    using FenroTro.DaData;
    using FenroTro.DaData.Engine.Enums;

    /// <summary>
    /// Типы всех соединений используемых программой
    /// </summary>
    public enum CaltabexConnectionType
    {
        /// <summary>
        /// Главное соединение
        /// </summary>
        Main,

        /// <summary>
        /// Соединение с основной базой нормативов
        /// </summary>
        RbMain,

        /// <summary>
        /// Соединение с Индексами на старом индексе Расчет, Смета
        /// </summary>
        RbInd,

        /// <summary>
        ///  Соединение с региональной базой нормативов
        /// </summary>
        RbReg,

        /// <summary>
        /// Печатные шаблоны
        /// </summary>
        PrintTemplates,

        /// <summary>
        /// Шифраторы (Резерв)
        /// </summary>
        RbCodificators,

        /// <summary>
        /// Corpus (печатные книжки)
        /// </summary>
        DevisDepot,

        /// <summary>
        /// Соединение со сметой
        /// </summary>
        Estimates,

        /// <summary>
        /// Линейные Смета и Расчет
        /// </summary>
        RbLineIndexes,

        /// <summary>
        /// Индексы на сметы (не исползуется т.к. Индексы набиваются в RbIndNewConnection)
        /// </summary>
        RbIndexesByDS,

        /// <summary>
        /// Соединение с Индексами на новом индексе Смета и Расценка
        /// </summary>
        RbInd_New
    }


    /// <summary>
    /// Интерфейс, реализующий все методы коннекшена Арос
    /// </summary>
    public interface ICaltabexConnection
    {
        /// <summary>
        /// The background flag defaults to false, so callers that omit it get the ordinary
        /// initialisation.
        /// </summary>
        void CaltabexInitialize(bool background = false);
        #region public properies

        /// <summary>
        /// Состояние соединения
        /// </summary>
        bool Connected { get; } 

        /// <summary>
        /// Свойство для получения коннекшена, который является результатом  работы метода Open
        /// </summary>
        IDbConnection Mug { get;} 
        
        /// <summary>
        /// Получение ссылки на обертку в которой находится соединение
        /// </summary>
        IConnectionCover Cover { get;}

        /// <summary>
        /// Получиение типа базы данных подключенной 
        /// </summary>
        DatabaseType Type { get;}

        /// <summary>
        /// Тип используемого соединения, используется 
        /// для понимания особенностей соединения
        /// в основном для того, чтобы не создавать множество 
        /// наследников интерфейса ICaltabexConnection
        /// </summary>
        CaltabexConnectionType CaltabexConnectionType { get;}

        /// <summary>
        /// для установки или Get-а полного пути до файла для в Access - е
        /// </summary>
        string DefaultFile2 { get;}   

        /// <summary>
        /// Получение директории, в которой должнен быть находится Asccess- файл для подключения
        /// </summary>
        string DirectoryForAccess { get;}

        /// <summary>
        /// Получение  описания базы данных в родительном падеже на русском языке
        /// </summary>
        string DatabaseDescriptionInGenitive { get;}

        /// <summary>
        /// Получание версии создания для того, чтобы понять, требуется ли шаг alter или нет
        /// </summary>
        int DatabaseVersion { get;}

        // По поводу версей хотел это используется только чтобы узнать потребность в alter-е
        int DatabaseVersionB { get;}
 
        /// <summary>
        /// Получение имени таблицы, которую необходимо выбирать для проерки существовании файла
        /// </summary>
        string TableForCreationCheck { get;}

        /// <summary>
        /// Получение имени таблицы для alter-а которую необходимо выбирать проерки на наличии версии кодинга
        /// </summary>
        string TableForAlterVersion { get;}

        /// <summary>
        /// Получение имени таблицы для alter-а которую необходимо выбирать проерки на наличии версии создания
        /// </summary>
        string TableForAlterVersionB { get;}

        /// <summary>
        /// Settable, unlike the read-only DatabaseVersion and DatabaseVersionB.
        /// SaveStructureCreateVersion and ResetStructureCreateVersion carry a structure-version
        /// state out to a MemoryStream and back in.
        /// </summary>
        int StructureCreateVersion { get; set;}

        /// <summary>
        /// Префикс таблиц базы данных
        /// </summary>
        string Prefix { get; set;}

        /// <summary>
        /// Структура базы данных
        /// </summary>
        IDatabaseStructure DatabaseStructure { get;}
        #endregion  // public properies
        #region public methods

        /// <summary>
        ///Получить суффикс используемый для присоединения к имени базы данных ( не забывать о _r- readonly режим )
        /// </summary>
        string Suffix { get;}
 
        /// <summary>
        /// Получения полного пути к файлу подключения так, как он установлен в коннекшене
        /// </summary>
        string FullPath { get;}

        /// <summary>
        /// Read-write flag, so a caller can change it between calls on the same connection.
        /// </summary>
        bool Indexed_OnlyExclusive { get; set; }

        /// <summary>
        /// Функция закрытия базы данных
        /// </summary>
        void CaltabexFinalize();

        /// <summary>
        /// Функция закрытия базы данных
        /// </summary>
        void Close();

        /// <summary>
        /// Открытие существующей базы данных
        /// </summary>
        /// <returns>
        /// true - если открыт true
        /// false если не открыт
        /// </returns>
        bool Open();

        /// <summary>
        /// Opens the given file rather than the default one, with needAlter deciding whether an
        /// alter pass is requested. It returns true when opened, as the parameterless Open does.
        /// </summary>
        bool Open(string fileTemp2, bool needAlter);

        /// <summary>
        /// Creates only the file. CreateDatabase(file) is the call that produces a complete
        /// database at a path.
        /// </summary>
        bool CreateFile(string file);
        /// <summary>
        /// Если базы не существует , то будет создана новая база данных с текущими параметрами подключения
        /// </summary>
        bool CreateDatabase();
        
        /// <summary>
        /// Создание готовой базы данных
        /// </summary>
        /// <param name="file">полный путь к файлу</param>
        bool CreateDatabase(string file);

        /// <summary>
        /// При наличии устаревших версий запитывается специальный код для alter-а до последней версии
        /// в процессе проведения alter- версия увеличивается на 1 если версия 11 
        /// будет обновляться до 13 - по схеме вызвалась 11  откорректировалась перешла в 12 
        /// вызвалась 12 откорректировалась перешла в 13
        /// </summary>
        bool AlterVersion();

        /// <summary>
        /// Используется если какие то операции необходимо производить по отношению к базе данных только при вновь 
        /// созданной базе данных
        /// </summary>
        bool AfterCreation();

        /// <summary>
        /// Используется если какие-то операции которые необходимо производить 
        /// после проведения AfterCreation
        /// </summary>
        bool AfterCreationCommit();

        /// <summary>
        /// получение входного признака произведения прекода (pro-init ) после создания структуры базы данных
        /// обязательно надо вызывать перед вызовом Open
        /// </summary>
        void DoAlterVersion(ref int curVersion);

        // процедура использует настройки которые были при создание
        void DoAfterCreation();

        /// <summary>
        /// процедура использует настройки которые были при создание
        /// </summary>
        void DoAfterCreationCommit();

        /// <summary>
        /// Named as a before and after pair: Indexed_BeforeFalse precedes the work and
        /// Indexed_AfterTrue follows it.
        /// </summary>
        void Indexed_BeforeFalse();

        void Indexed_AfterTrue();

        void VerificationIntegre();

        /// <summary>
        /// Takes a version number. DataArchitect_Release is its closing call.
        /// </summary>
        void DataArchitect_Prepare(int version);

        void DataArchitect_Release();

        /// <summary>
        /// СбросСтруктурыСозданияВерейБТ(0115)
        /// </summary>
        MemoryStream SaveStructureCreateVersion();

        /// <summary>
        /// ВосстановитьСтруктурыСозданияВерейБТ(0116)
        /// </summary>
        void ResetStructureCreateVersion(MemoryStream m);

        /// <summary>
        /// возвращает блокировщик обновления версии
        /// </summary>
        AlterVersionLocker DoAlterVersionThreading_Before();

        /// <summary>
        /// The AlterVersionLocker returned by DoAlterVersionThreading_Before must be passed here
        /// and to DoAlterVersionThreading_After, so one locker object ties the three steps
        /// together.
        /// </summary>
        void DoAlterVersionThreading_Enter(AlterVersionLocker locker);

        void DoAlterVersionThreading_After(AlterVersionLocker locker);

        /// <summary>
        /// Клонирование
        /// </summary>
        ICaltabexConnection Clone();
        #endregion // public methods
    }
}
