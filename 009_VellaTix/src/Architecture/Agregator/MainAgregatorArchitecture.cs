/*
 * Declares the schema of a database register: a version-notes table, S_PATH, whose rows carry a
 * database's label, region, city, cost totals, last editor and program versions, and S_PATH_LOCK,
 * whose rows record which machine, user and process holds a lock and when. Tables derive from
 * TableParent and define their columns in field initializers. S_PATH also builds an index in its
 * constructor.
 */
#region DaData


using FenroTro.DaData;


namespace VellaTix.Architecture.Agregator {
    internal abstract class MainAgregatorArchitecture {
        internal static IDatabaseStructure PrepareCreation(int version) {
            return Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(MainAgregatorArchitecture));
        }

        /// <summary>
        /// This table is private, so only code inside MainAgregatorArchitecture can name it. It
        /// mirrors the transport version-notes table under the {$Arosbase} prefix.
        /// </summary>
        private class ALTER_VERSION : TableParent {
            internal new string Name = AladdinString("{$Arosbase}/{$TableName_LI_ALTER_VERSION}");
            internal IDatabaseStructureField ID = FieldID();
            internal IDatabaseStructureField INFO = AddFieldString("INFO", "Системые заметки по изменению версии Схемы БД", true, 1000);
        }

        internal class S_PATH : TableParent {
            internal new string Name = AladdinString("{$Arosbase}/S_PATH");
            /// <summary>
            /// Every column in this declaration chains SetUseNoLock. The key comes from
            /// FieldIDCodeGenerate(32, "lZ") instead of FieldID, and the money columns pass 17 and
            /// 2 as size arguments.
            /// </summary>
            internal IDatabaseStructureField ID = FieldIDCodeGenerate(32, "lZ").SetUseNoLock(), XDELETED = AddFieldDeleted("XDELETED", "XDELETED", true).SetUseNoLock(), IdParent = AddFieldID("IdParent", "IdParent", true).SetUseNoLock(), IS_GROUP = AddFieldBote("IS_GROUP", "IS_GROUP", true).SetUseNoLock(), LABEL = AddFieldString("LABEL", "Индивидуальный код базы данных", false, 5, 0, 0).SetUseNoLock(), S_DATE = AddFieldString("S_DATE", "Дата создания", false, 10, 0, 0).SetUseNoLock(), NAME = AddFieldString("NAME", "NAME", true, 128).SetUseNoLock(), FULLNAME = AddFieldString("FULLNAME", "Описание", false, 1024).SetUseNoLock(), Region = AddFieldGuid("Region", "Регион", true).SetUseNoLock(), City = AddFieldGuid("City", "Город", false).SetUseNoLock(), COST_TOTAL = AddFieldDouble("COST_TOTAL", "c НДС", true, 17, 2).SetUseNoLock(), WHO_UPDATE = AddFieldString("WHO_UPDATE", "Последний пользователь", false, 128, 0, 0).SetUseNoLock(), COST_VAT = AddFieldDouble("COST_VAT", "c НДС", false, 17, 2).SetUseNoLock(), COST_SALARY = AddFieldDouble("COST_SALARY", "Оплата труда", false, 17, 2).SetUseNoLock(), COST_EQUIPMENT = AddFieldDouble("COST_EQUIPMENT", "Оборудование", false, 17, 2).SetUseNoLock(), COST_JOB = AddFieldDouble("COST_JOB", "Работы", false, 17, 2).SetUseNoLock(), WHEN_UPDATE = AddFieldDateTime("WHEN_UPDATE", "Дата модификации", false).SetUseNoLock(), FONT_BOLD = AddFieldBote("FONT_BOLD", "Подсветка строки жирным шрифтом", false, false).SetUseNoLock(), OCE_READY = AddFieldBote("OCE_READY", "Покупатель", false, false).SetUseNoLock(), TYPE = AddFieldInt32("TYPE", "Тип", false, 2, 0).SetUseNoLock();
            internal IDatabaseStructureIndex index_WHO_UPDATE;
            /// <summary>
            /// From here on, columns are declared without SetUseNoLock, unlike every column above.
            /// </summary>
            internal IDatabaseStructureField IS_CURRENT = AddFieldBote("IS_CURRENT", "Старый клиент программы", true);
            internal IDatabaseStructureField AROSVERSION = AddFieldString("AROSVERSION", "Версия программы, создавшей базу", false, 64);
            internal IDatabaseStructureField CONVERTVERSION = AddFieldString("CONVERTVERSION", "Версия кодировки", true, 64, 0, 0);
            internal IDatabaseStructureField IS_FIXED = AddFieldBote("IS_FIXED", "Зафиксирован", false, false);
            internal IDatabaseStructureField VERSION_NUMBER = AddFieldInt32("VERSION_NUMBER", "Номер версии", true, 4);

            /// <summary>
            /// C# runs all field initializers before the constructor body, so WHO_UPDATE and
            /// XDELETED are already set when INDEX_ADD receives them. Moving this call into an
            /// initializer above those fields would pass null.
            /// </summary>
            internal S_PATH() {
                index_WHO_UPDATE = INDEX_ADD("index_WHO_UPDATE", "index_WHO_UPDATE", WHO_UPDATE, XDELETED);
            }
        }

        /// <summary>
        /// Each row names the machine, user and process Guid behind a lock, with its timestamp. The
        /// ID is a plain AddFieldID column, not FieldID.
        /// </summary>
        internal class S_PATH_LOCK : TableParent {
            internal new string Name = AladdinString("{$Arosbase}/S_PATH_LOCK");
            internal IDatabaseStructureField ID = AddFieldID("ID", "Идентификатор в базе данных", true).SetUseNoLock();
            internal IDatabaseStructureField WHO_MACHINE = AddFieldString("WHO_MACHINE", "Кем заблокирован", true, 50, 0, 0).SetUseNoLock();
            internal IDatabaseStructureField ID_PROCESS = AddFieldGuid("ID_PROCESS", "ID_PROCESS", true).SetUseNoLock();
            internal IDatabaseStructureField WHO_USER = AddFieldString("WHO_USER", "Кем заблокирован", true, 50, 0, 0).SetUseNoLock();
            internal IDatabaseStructureField WHEN_LOCK = AddFieldDateTime("WHEN_LOCK", "Дата и Время внесения записи", true).SetUseNoLock();
        }
    }
}
#endregion
