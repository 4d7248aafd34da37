/*
 * Holds the fixed office, processing-centre and administrator Guid codes, the relative paths of
 * the files under DaTransport that store them, and overloads that read, insert and update the
 * office structure version, an int in yymmdd form. The Guid and path fields are mutable internal
 * statics that the runtime initialises once, in textual order, before the class is first used;
 * three of the Guids come from Saucer.GetSaucer and the rest are literals. The overloads come in
 * pairs, one taking ICaltabexConnection and one taking IConnectionCover plus a table name. As written,
 * every read and update returns 0 and sets any out value to 0, and every insert has an empty body.
 * None of the overloads reads its arguments or touches the connection or the static fields, so
 * they share no state and need no calling order.
 */
using System;
using System.Runtime.CompilerServices;
using ZalviRix;
using FenroTro.DaData;
using DaNet25f;
using DaNet25f.Data;

namespace EvtaVo.Data
{
    /// <summary>Класс для определения версии офиса и разрыва структуры.</summary>
    internal static class AlterVersion
    {
        /// <summary>Пустой Guid 00000000-0000-0000-0000-000000000000.</summary>
        internal static Guid Zero = Guid.Empty;

        /// <summary>Основной код офиса.</summary>
        internal static Guid PrintDeveloperKeyGuid2 = Saucer.GetSaucer(Saucer.enumSaucer.Печать);

        /// <summary>Код основного таможенного центра обработки почты.</summary>
        internal static Guid DeveloperN3KeyGuid = Saucer.GetSaucer(Saucer.enumSaucer.ДекларанAROS);

        /// <summary>Имя файла с кодом Aros.</summary>
        internal static string PrintDeveloperKeyFile = @"DaTransport/npk001.str";

        /// <summary>Имя файла с кодом ТЦОП.</summary>
        internal static string DeveloperN3KeyFile = @"DaTransport/Development.str";

        /// <summary>Код администратора офиса.</summary>
        internal static Guid AlAdministratorManagerGuid = Saucer.GetSaucer(Saucer.enumSaucer.Администратор);

        /// <summary>Имя файла с кодом Администратора.</summary>
        internal static string AlAdministratorManagerKeyFile = @"DaTransport/coolbaby.str";

        /// <summary>Код интегрированного центра обработки почты: f9b4a90a-e971-4c80-b6b8-78b440888b43.</summary>
        internal static Guid VerificationIntegre = new Guid("f9b4a90a-e971-4c80-b6b8-78b440888b43");

        /// <summary>
        /// Guid 4f12a636-f8eb-47ae-87b5-079a91d3c340 офисов, обладающих новыми кодификаторами.
        /// </summary>
        internal static Guid CodificatorsNew = new Guid("4f12a636-f8eb-47ae-87b5-079a91d3c340");

        /// <summary>Идентификатор создания таблицы соответствия версий StructureCreateVersion.</summary>
        internal static Guid StructureCreateVersion = new Guid("adbd0cce-cf25-4c75-9087-f4358b70b2d8");

        /// <summary>Получить версию офиса, которая является датой в формате yymmdd.</summary>
        /// <param name="connection">Соединение с ДА аросом.</param>
        /// <returns>Версия офиса, которая является датой в формате yymmdd.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAlterVersion(ICaltabexConnection connection)
        {
            // Returns 0 for any connection, including null, because the connection is never
            // dereferenced. Any positive yymmdd version a caller compares against will therefore
            // be greater than this result.
            return 0;
        }

        /// <summary>Получить версию офиса, которая является датой в формате yymmdd.</summary>
        /// <param name="connection">Соединение с ДА аросом.</param>
        /// <param name="versionStructureCreate">
        /// Если таблица версий AlterVersion не определена как предок StructureCreateVersion, то
        /// ожидается, что функция вернет 0. В этом случае версия AlterVersion из таблицы AlterVersion
        /// является ложной. Она присутствует лишь для совместимости со старыми системами, которые
        /// пользуются таким определением. Истинную версию StructureCreateVersion
        /// следует определить из таблицы StructureCreateVersion.
        /// </param>
        /// <returns>Версия офиса, которая является датой в формате yymmdd.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAlterVersion(ICaltabexConnection connection, out int versionStructureCreate)
        {
            // C# requires an out parameter to be assigned on every path, and here it is always 0.
            // Under the parameter's documented contract, 0 means the AlterVersion value is not the
            // true structure version. A caller that follows that contract will therefore always
            // treat the returned value as a compatibility value only.
            versionStructureCreate = 0;
            // The return value is 0 whatever versionStructureCreate says, so the pair (0, 0) is
            // the only result this overload produces.
            return 0;
        }

        /// <summary>Получить версию офиса, которая является датой в формате yymmdd.</summary>
        /// <param name="connection">Соединение с ДА аросом.</param>
        /// <param name="tableForAlterVersion">
        /// Имя таблицы для версии (tableAlterVersion или tableStructureCreateVersion).
        /// </param>
        /// <returns>Версия офиса, которая является датой в формате yymmdd.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAlterVersion(IConnectionCover connection, string tableForAlterVersion)
        {
            // tableForAlterVersion is never read, so a null, empty or unknown table name gives the
            // same 0 as a valid name, and no exception is raised.
            return 0;
        }


        /// <summary>Получить версию офиса, которая является датой в формате yymmdd.</summary>
        /// <param name="connection">Соединение с ДА аросом.</param>
        /// <param name="tableForAlterVersion">
        /// Имя таблицы для версии (tableAlterVersion или tableStructureCreateVersion).
        /// </param>
        /// <param name="versionStructureCreate">
        /// Если таблица версий AlterVersion не определена как предок StructureCreateVersion, то
        /// ожидается, что функция вернет 0. В этом случае версия AlterVersion из таблицы AlterVersion
        /// является ложной. Она присутствует лишь для совместимости со старыми системами, которые
        /// пользуются таким определением. Истинную версию StructureCreateVersion
        /// следует определить из таблицы StructureCreateVersion.
        /// </param>
        /// <returns>Версия офиса, которая является датой в формате yymmdd.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAlterVersion(IConnectionCover connection, string tableForAlterVersion, out int versionStructureCreate)
        {
            // Assigned first, so the out value is 0 even though neither the connection nor the
            // table name is examined.
            versionStructureCreate = 0;
            // Always returns 0, matching the other GetAlterVersion overloads. Callers cannot tell
            // the two table names apart by the result.
            return 0;
        }

        /// <summary>Вставить первоначальную версию AlterVersion.</summary>
        /// <param name="connection">Соединение с ДА арос.</param>
        /// <param name="version">Версия офиса, которая является датой в формате yymmdd. </param>
        /// <param name="andStructureCreateVersion">
        /// true, если при изменении структуры следует изменять также версию StructureCreateVersion.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertAlterVersion(ICaltabexConnection connection, int version, bool andStructureCreateVersion)
        {
        }

        /// <summary>Вставить первоначальную версию AlterVersion.</summary>
        /// <param name="connection">Соединение с ДА арос.</param>
        /// <param name="tableForAlterVersion">
        /// Имя таблицы таблицы для версии AlterVersion или StructureCreateVersion.
        /// </param>
        /// <param name="version">Версия офиса, которая является датой в формате yymmdd. </param>
        /// <param name="andStructureCreateVersion">
        /// true, если при изменении структуры следует изменять также версию StructureCreateVersion.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertAlterVersion(
            IConnectionCover connection, string tableForAlterVersion, int version, bool andStructureCreateVersion)
        {
        }


        /// <summary>Вставить первоначальную версию AlterVersion.</summary>
        /// <param name="connection">Соединение с ДА арос.</param>
        /// <param name="version">Версия офиса, которая является датой в формате yymmdd. </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertAlterVersionB(ICaltabexConnection connection, int version)
        {
        }

        /// <summary>Обновить версию AlterVersion.</summary>
        /// <param name="connection">Соединение с ДА арос.</param>
        /// <param name="version">Версия офиса, которая является датой в формате yymmdd. </param>
        /// <returns>Результат обновления версии.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int UpdateAlterVersion(ICaltabexConnection connection, int version)
        {
            // Returns 0 for every version and writes nothing through the connection. Its result is
            // the same as the needTransaction overload below, whichever flag that overload
            // receives.
            return 0;
        }

        /// <summary>Обновить версию AlterVersion.</summary>
        /// <param name="connection">Соединение с ДА арос.</param>
        /// <param name="version">Версия офиса, которая является датой в формате yymmdd. </param>
        /// <param name="needTransaction">true, если необходим вызов транзакции.</param>
        /// <returns>Результат обновления версии.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int UpdateAlterVersion(ICaltabexConnection connection, int version, bool needTransaction)
        {
            // needTransaction is never read, so true and false behave identically. No transaction
            // is opened, committed or rolled back here, and the result is 0 in both cases.
            return 0;
        }

        /// <summary>Обновить версию таблицы tableAlterVersion.</summary>
        /// <param name="connection">Соединение с ДА арос.</param>
        /// <param name="tableForAlterVersion">
        /// Имя таблицы для версии AlterVersion или StructureCreateVersion.
        /// </param>
        /// <param name="version">Требуемая версия.</param>
        /// <param name="needTransaction">true, если необходим вызов транзакции.</param>
        /// <returns>Результат обновления версии.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int UpdateAlterVersion_CreateVersionSupport(
            IConnectionCover connection, string tableForAlterVersion, int version, bool needTransaction)
        {
            // Neither the table name, the version nor needTransaction affects the result. For
            // example, version 0, a negative version or a null table name all return 0 without
            // error.
            return 0;
        }

        /// <summary>Обновить версию таблицы tableAlterVersion.</summary>
        /// <param name="connection">Соединение с ДА арос.</param>
        /// <param name="tableForAlterVersion">
        /// Имя таблицы для версии AlterVersion или StructureCreateVersion.
        /// </param>
        /// <param name="version">Требуемая версия.</param>
        /// <param name="needTransaction">true, если необходим вызов транзакции.</param>
        /// <param name="unlockStructure">true, если структура должна быть разблокирована.</param>
        /// <returns>Результат обновления версии.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int UpdateAlterVersion_CreateVersionSupport(
            IConnectionCover connection, string tableForAlterVersion, int version, bool needTransaction, bool unlockStructure)
        {
            // unlockStructure is never read, so this call leaves any structure lock exactly as it
            // found it, whichever value is passed. Like every update overload in the class, it
            // returns 0.
            return 0;
        }
    }
}
