/*
 * Declares the layout of the estimating database as nested table classes, one per table. Each
 * class derives from TableParent and has one IDatabaseStructureField per column and one
 * IDatabaseStructureIndex per index; the fields have no initializers, and the classes have no
 * logic of their own. Three parallel trees, S_COMPOSITE, S_OBJECT and S_PATH, share a common
 * leading set of columns, and ID_S holds the parent row. Many-to-many links run through the tables
 * named with _2_, each pairing two ids under a UNIQUE index. Each tree has a matching _LOCK table
 * with the same five columns, naming the machine, process and user that hold the lock.
 */
using System.Runtime.CompilerServices;
using FenroTro.DaData;
using VellaTix.Architecture.Agregator;
using VellaTix.Schemas;


namespace VellaTix.Architecture.Turbo
{
    /// <summary>
    /// ф-ло для создания структуры бд
    /// </summary>
    internal abstract class MainTurbo
    {
        /// <summary>
        /// ф-ция для случая с повышением версии базы
        /// </summary>
        /// <param name="version">была возвращена GetVersionInfo</param>
        /// <returns>новую структуру бд для расчётов по ней и для отображения пользователю</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDatabaseStructure PrepareCreation(int version)
        {
            return StructureBuilder.Build(new DatabaseStructureParent(version), typeof(MainTurbo));
        }

        #region ТАБЛИЦЫ
        /// <summary>
        /// хранение версии обновления базы
        /// ХРАНИТЬ РЕЗУЛЬТАТ ВО ВСТРОЕННОМ ВО ХРАНИЛИЩЕ
        /// </summary>
        private class ALTER_VERSION : TableParent
        {
            /// <summary>
            /// Key column of the version-history table. The class is private, so unlike every other
            /// table here only code inside MainTurbo can name it. LI_ALTER_VERSION in
            /// DbClassificator plays the same two-column role for the resource base.
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// информация, выполняется при обновлении структуры архитектуры
            /// </summary>
            internal IDatabaseStructureField INFO;

        }





        /// <summary>
        /// составной справочник
        /// </summary>
        internal class S_COMPOSITE : TableParent
        {
            /// <summary>
            /// Key of a composite section. Other tables refer to it as ID_COMPOSITE in
            /// S_OBJECT_2_COMPOSITE and S_PATH_2_COMPOSITE, as ID_S in S_COMPOSITE_2_AGREEMENT, and
            /// through COMPOSITE_SECTION in S_OBJECT. All eleven columns before the price totals
            /// also exist, under the same names, in S_OBJECT and S_PATH, so a column name taken
            /// from one tree is valid in the others. This table has only the four plain BY_PRICE
            /// letters C, A, E and O, with no ENDINGS, VAT or U columns.
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// id раздела-родителя
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// является ли строка группой
            /// </summary>
            internal IDatabaseStructureField IS_GROUP;

            /// <summary>
            /// метка, видима или нет (Y или N)
            /// </summary>
            internal IDatabaseStructureField LABEL;

            /// <summary>
            /// дата последнего изменения сметы
            /// </summary>
            internal IDatabaseStructureField S_DATE;

            /// <summary>
            /// наименование
            /// </summary>
            internal IDatabaseStructureField NAME;

            /// <summary>
            /// полное наименование
            /// </summary>
            internal IDatabaseStructureField FULLNAME;

            /// <summary>
            /// стоимость раздела
            /// </summary>
            internal IDatabaseStructureField COST_TOTAL;

            /// <summary>
            /// ассоциированное программное требование
            /// </summary>
            internal IDatabaseStructureField WHEN_UPDATE;

            /// <summary>
            /// выделить жирным стоимость работ
            /// </summary>
            internal IDatabaseStructureField FONT_BOLD;

            /// <summary>
            /// по прямым затратам с исключением единиц
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_C;

            /// <summary>
            /// по заработной плате
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_A;

            /// <summary>
            /// по эксплуатации машин
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_E;

            /// <summary>
            /// по накладным расходам
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_O;

        }








        /// <summary>
        /// объекты строительства
        /// </summary>
        internal class S_OBJECT : TableParent
        {
            /// <summary>
            /// Key of a construction object. It is referred to as ID_OBJECT in S_OBJECT_2_COMPOSITE
            /// and S_PATH_2_OBJECT, but as ID_S in S_OBJECT_2_AGREEMENT, where ID_S therefore means
            /// an object id and not an estimate id. The object's composite section is recorded both
            /// in COMPOSITE_SECTION here and as rows in S_OBJECT_2_COMPOSITE, so a change in one
            /// place should be checked against the other. Totals come in three groups of the
            /// letters C, A, E, O and U: plain, ENDINGS and VAT, fifteen columns in all. S_PATH has
            /// C, A, E and O in each group but no U.
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// id раздела-родителя
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// является ли строка группой
            /// </summary>
            internal IDatabaseStructureField IS_GROUP;

            /// <summary>
            /// метка, видима или нет (Y или N)
            /// </summary>
            internal IDatabaseStructureField LABEL;

            /// <summary>
            /// дата последнего изменения сметы
            /// </summary>
            internal IDatabaseStructureField S_DATE;

            /// <summary>
            /// наименование
            /// </summary>
            internal IDatabaseStructureField NAME;

            /// <summary>
            /// полное наименование
            /// </summary>
            internal IDatabaseStructureField FULLNAME;

            /// <summary>
            /// стоимость раздела
            /// </summary>
            internal IDatabaseStructureField COST_TOTAL;

            /// <summary>
            /// ассоциированное программное требование
            /// </summary>
            internal IDatabaseStructureField WHEN_UPDATE;

            /// <summary>
            /// выделить жирным стоимость работ
            /// </summary>
            internal IDatabaseStructureField FONT_BOLD;

            /// <summary>
            /// по прямым затратам с исключением единиц с пересчётом в ТЕКУЩИХ уровнях цен (2001)
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_C;

            /// <summary>
            /// по заработной плате
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_A;

            /// <summary>
            /// по эксплуатации машин
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_E;

            /// <summary>
            /// по накладным расходам
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_O;

            /// <summary>
            /// по прямым затратам с исключением единиц в уровнях цен 1984 г.
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_U;

            /// <summary>
            /// 1 - объект закрыт, больше никакие операции с ним невозможны
            /// 
            /// нужен для того, чтобы можно было удалить объект из двух разных областей 
            /// </summary>
            internal IDatabaseStructureField OCE_READY;

            /// <summary>
            /// к какому составному разделу относится объект
            /// </summary>
            internal IDatabaseStructureField COMPOSITE_SECTION;

            /// <summary>
            /// по прямым затратам с исключением единиц с пересчётом в ТЕКУЩИХ уровнях цен с учётом окончания (2001)
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_ENDINGS_C;

            /// <summary>
            /// по заработной плате с учётом окончания
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_ENDINGS_A;

            /// <summary>
            /// по эксплуатации машин с учётом окончания
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_ENDINGS_E;

            /// <summary>
            /// по накладным расходам с учётом окончания
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_ENDINGS_O;

            /// <summary>
            /// по прямым затратам с исключением единиц в уровнях цен 1984 г. с учётом окончания
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_ENDINGS_U;

            /// <summary>
            /// по прямым затратам с исключением единиц с пересчётом в ТЕКУЩИХ уровнях цен (2001) с учётом окончания и включением НДС
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_VAT_C;

            /// <summary>
            /// по заработной плате с учётом окончания и включением НДС
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_VAT_A;

            /// <summary>
            /// по эксплуатации машин с учётом окончания и включением НДС
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_VAT_E;

            /// <summary>
            /// по накладным расходам с учётом окончания и включением НДС
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_VAT_O;

            /// <summary>
            /// по прямым затратам с исключением единиц в уровнях цен 1984 г. с учётом окончания и включением НДС
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_VAT_U;
        }










        /// <summary>
        /// содержит сведения о сметах
        /// </summary>
        internal class S_PATH : TableParent
        {
            /// <summary>
            /// int IDENTITY(1,1) PRIMARY KEY
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// id раздела-родителя
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// является ли строка группой
            /// </summary>
            internal IDatabaseStructureField IS_GROUP;

            /// <summary>
            /// метка, видима или нет (Y или N)
            /// </summary>
            internal IDatabaseStructureField LABEL;

            /// <summary>
            /// дата последнего изменения сметы
            /// </summary>
            internal IDatabaseStructureField S_DATE;

            /// <summary>
            /// наименование
            /// </summary>
            internal IDatabaseStructureField NAME;

            /// <summary>
            /// полное наименование
            /// </summary>
            internal IDatabaseStructureField FULLNAME;

            /// <summary>
            /// стоимость раздела
            /// </summary>
            internal IDatabaseStructureField COST_TOTAL;

            /// <summary>
            /// код пользователя, изменившего смету
            /// </summary>
            internal IDatabaseStructureField WHO_UPDATE;

            /// <summary>
            /// сумма НДС
            /// </summary>
            internal IDatabaseStructureField COST_VAT;

            /// <summary>
            /// сумма ФОТ (СМР)
            /// </summary>
            internal IDatabaseStructureField COST_SALARY;

            /// <summary>
            /// сумма ЭМ (ПНР)
            /// </summary>
            internal IDatabaseStructureField COST_EQUIPMENT;

            /// <summary>
            /// сумма монтажных и ремонтно-строительных работ
            /// </summary>
            internal IDatabaseStructureField COST_JOB;

            /// <summary>
            /// ассоциированное программное требование
            /// </summary>
            internal IDatabaseStructureField WHEN_UPDATE;

            /// <summary>
            /// выделить жирным стоимость работ
            /// </summary>
            internal IDatabaseStructureField FONT_BOLD;

            /// <summary>
            /// по прямым затратам с исключением единиц
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_C;

            /// <summary>
            /// по заработной плате
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_A;

            /// <summary>
            /// по эксплуатации машин
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_E;

            /// <summary>
            /// по накладным расходам
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_O;

            /// <summary>
            /// по прямым затратам с исключением единиц с уч окончания
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_ENDINGS_C;

            /// <summary>
            /// по заработной плате  с уч окончания
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_ENDINGS_A;

            /// <summary>
            /// по эксплуатации машин  с уч окончания
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_ENDINGS_E;

            /// <summary>
            /// по накладным расходам  с уч окончания
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_ENDINGS_O;

            /// <summary>
            /// по прямым затратам с исключением единиц с уч окончания и включая НДС
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_VAT_C;

            /// <summary>
            /// по заработной плате  с уч окончания и включая НДС
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_VAT_A;

            /// <summary>
            /// по эксплуатации машин  с уч окончания и включая НДС
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_VAT_E;

            /// <summary>
            /// по накладным расходам  с уч окончания и включая НДС
            /// </summary>
            internal IDatabaseStructureField BY_PRICE_VAT_O;

            /// <summary>
            /// по прямым затратам с исключением единиц с пересчётом в ТЕКУЩИХ уровнях здесь только выбирается для КРАТКОГО СОСТАВА запросом по параметру SkipIfZero
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_C;

            /// <summary>
            /// по заработной плате
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_A;

            /// <summary>
            /// по эксплуатации машин
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_E;

            /// <summary>
            /// по накладным расходам
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_O;

            //с учётом окончаний

            /// <summary>
            /// по прямым затратам с исключением единиц с пересчётом в ТЕКУЩИХ уровнях с учётом окончаний для КРАТКОГО СОСТАВА - только для объектов
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_ENDINGS_C;

            /// <summary>
            /// по заработной плате с учётом окончаний для КРАТКОГО СОСТАВА - только для объектов
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_ENDINGS_A;

            /// <summary>
            /// по эксплуатации машин с учётом окончаний для КРАТКОГО СОСТАВА - только для объектов
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_ENDINGS_E;

            /// <summary>
            /// по накладным расходам с учётом окончаний для КРАТКОГО СОСТАВА - только для объектов
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_ENDINGS_O;

            //с учётом окончаний и включением НДС

            /// <summary>
            /// по прямым затратам с исключением единиц с пересчётом в ТЕКУЩИХ уровнях с учётом окончаний и включением НДС для КРАТКОГО СОСТАВА - только для объектов
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_VAT_C;

            /// <summary>
            /// по заработной плате с учётом окончаний и включением НДС для КРАТКОГО СОСТАВА  - только для объектов
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_VAT_A;

            /// <summary>
            /// по эксплуатации машин с учётом окончаний и включением НДС для КРАТКОГО СОСТАВА  - только для объектов
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_VAT_E;

            /// <summary>
            /// по накладным расходам с учётом окончаний и включением НДС для КРАТКОГО СОСТАВА  - только для объектов
            /// </summary>
            internal IDatabaseStructureField BY_SECTION_VAT_O;

            /// <summary>
            /// 1 - смета закрыта, больше никакие операции с ней невозможны
            /// 
            /// нужен для того, чтобы можно было удалить смету в двух разных областях 
            /// </summary>
            internal IDatabaseStructureField OCE_READY;

            /// <summary>
            /// тип строки
            /// </summary>
            internal IDatabaseStructureField TYPE;

            /// <summary>
            /// индекс на WHO_UPDATE
            /// </summary>
            internal IDatabaseStructureIndex index_WHO_UPDATE;

            /// <summary>
            /// является ли запись текущей
            /// </summary>
            internal IDatabaseStructureField IS_CURRENT;

            /// <summary>
            /// версия агреса при создании записи
            /// </summary>
            internal IDatabaseStructureField AROSVERSION;

            /// <summary>
            /// версия информации по номерам титульного листа
            /// </summary>
            internal IDatabaseStructureField CONVERTVERSION;

            /// <summary>
            /// сопоставлена ли запись с привязкой
            /// </summary>
            internal IDatabaseStructureField IS_FIXED;

            /// <summary>
            /// номер версии сметы 
            /// </summary>
            internal IDatabaseStructureField VERSION_NUMBER;

        }



        /// <summary>
        /// таблица, которая сопоставляет объекты и составные разделы
        /// </summary>
        internal class S_OBJECT_2_COMPOSITE : TableParent
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// id объекта
            /// </summary>
            internal IDatabaseStructureField ID_OBJECT;

            /// <summary>
            /// id составного раздела
            /// </summary>
            internal IDatabaseStructureField ID_COMPOSITE;

            /// <summary>
            /// индикатор того, что нечто назначено объекту - N для новой привязки, но это не означает автоматически, что это не привязка к старому разделу
            /// </summary>
            internal IDatabaseStructureField F1;

            /// <summary>
            /// уникальный индекс
            /// </summary>
            internal IDatabaseStructureIndex UNIQUE;

            /// <summary>
            /// индекс на F1
            /// </summary>
            internal IDatabaseStructureIndex index_F1;
        }



        /// <summary>
        /// таблица, которая сопоставляет смета и составные разделы
        /// </summary>
        internal class S_PATH_2_COMPOSITE : TableParent
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// id сметы
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// id составного раздела
            /// </summary>
            internal IDatabaseStructureField ID_COMPOSITE;

            /// <summary>
            /// индикатор того, что нечто назначено смете - N для новой привязки, но это не означает автоматически, что это не привязка к старому разделу
            /// </summary>
            internal IDatabaseStructureField F1;

            /// <summary>
            /// уникальный индекс
            /// </summary>
            internal IDatabaseStructureIndex UNIQUE;

            /// <summary>
            /// индекс на F1
            /// </summary>
            internal IDatabaseStructureIndex index_F1;
        }




        /// <summary>
        /// таблица, которая сопоставляет смета и объекты
        /// </summary>
        internal class S_PATH_2_OBJECT : TableParent
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// id сметы
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// id объекта
            /// </summary>
            internal IDatabaseStructureField ID_OBJECT;

            /// <summary>
            /// индикатор того, что нечто назначено смете - N для новой привязки, но это не означает автоматически, что это не привязка к старому разделу
            /// </summary>
            internal IDatabaseStructureField F1;

            /// <summary>
            /// уникальный индекс
            /// </summary>
            internal IDatabaseStructureIndex UNIQUE;

            /// <summary>
            /// индекс на XDELETED
            /// </summary>
            internal IDatabaseStructureIndex index_XDELETED;

            /// <summary>
            /// индекс на F1
            /// </summary>
            internal IDatabaseStructureIndex index_F1;

        }








        /// <summary>
        /// справочник актов выполненных работ
        /// </summary>
        internal class S_ACT : TableParent
        {
            /// <summary>
            /// Key of a completion act. S_ACT_RECORD points to it through ID_ACT, while
            /// S_ACT_2_AGREEMENT and S_ACT_2_AGREEMENT2 carry the same act id in their ID_S column.
            /// S_ACT_RECORD also has an ID_S of its own, which there names a directory row, not the
            /// act. Unlike the other trees, this table has no IS_GROUP or FULLNAME column and no
            /// lock table. It keeps ID_S for the parent row and XDELETED, and it alone has DD_RESTE
            /// and COMMENT.
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// id раздела-родителя
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// метка, видима или нет (Y или N)
            /// </summary>
            internal IDatabaseStructureField LABEL;

            /// <summary>
            /// дата последнего изменения сметы
            /// </summary>
            internal IDatabaseStructureField S_DATE;

            /// <summary>
            /// наименование
            /// </summary>
            internal IDatabaseStructureField NAME;

            /// <summary>
            /// ассоциированное программное требование
            /// </summary>
            internal IDatabaseStructureField WHEN_UPDATE;

            /// <summary>
            /// выделить жирным
            /// </summary>
            internal IDatabaseStructureField FONT_BOLD;

            /// <summary>
            /// продолжение в 1 строке
            /// </summary>
            internal IDatabaseStructureField DD_RESTE;

            /// <summary>
            /// стоимость раздела
            /// </summary>
            internal IDatabaseStructureField COST_TOTAL;

            /// <summary>
            /// комментарии
            /// </summary>
            internal IDatabaseStructureField COMMENT;

            /// <summary>
            /// суммарная заработная плата
            /// </summary>
            internal IDatabaseStructureField COST_SALARY;

            /// <summary>
            /// суммарная прочие работы
            /// </summary>
            internal IDatabaseStructureField COST_JOB;


        }




















        /// <summary>
        /// содержит записи о том, кто заблокировал какую смету
        /// </summary>
        internal class S_PATH_LOCK : TableParent
        {
            /// <summary>
            /// код строки
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// имя машины
            /// </summary>
            internal IDatabaseStructureField WHO_MACHINE;

            /// <summary>
            /// код процесса
            /// </summary>
            internal IDatabaseStructureField ID_PROCESS;

            /// <summary>
            /// код пользователя
            /// </summary>
            internal IDatabaseStructureField WHO_USER;

            /// <summary>
            /// дата создания записи
            /// </summary>
            internal IDatabaseStructureField WHEN_LOCK;
        }






        /// <summary>
        /// содержит записи о том, кто залочил объект
        /// </summary>
        internal class S_OBJECT_LOCK : TableParent
        {
            /// <summary>
            /// код строки
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// имя машины
            /// </summary>
            internal IDatabaseStructureField WHO_MACHINE;

            /// <summary>
            /// код процесса
            /// </summary>
            internal IDatabaseStructureField ID_PROCESS;

            /// <summary>
            /// код пользователя
            /// </summary>
            internal IDatabaseStructureField WHO_USER;

            /// <summary>
            /// дата создания записи
            /// </summary>
            internal IDatabaseStructureField WHEN_LOCK;
        }











        /// <summary>
        /// содержит записи о том, кто залочил составной раздел
        /// </summary>
        internal class S_COMPOSITE_LOCK : TableParent
        {
            /// <summary>
            /// код строки
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// имя машины
            /// </summary>
            internal IDatabaseStructureField WHO_MACHINE;

            /// <summary>
            /// код процесса
            /// </summary>
            internal IDatabaseStructureField ID_PROCESS;

            /// <summary>
            /// код пользователя
            /// </summary>
            internal IDatabaseStructureField WHO_USER;

            /// <summary>
            /// дата создания записи
            /// </summary>
            internal IDatabaseStructureField WHEN_LOCK;
        }







        /// <summary>
        /// содержит записи о группах пользователей
        /// </summary>
        internal class LOGIN_GROUPS : TableParent
        {
            /// <summary>
            /// код
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// имя
            /// </summary>
            internal IDatabaseStructureField NAME;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F1;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F2;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F3;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F4;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F5;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F6;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F7;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F8;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F9;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F10;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F11;

            /// <summary>
            /// флаги
            /// </summary>
            internal IDatabaseStructureField F12;

        }




        /// <summary>
        /// содержит записи о пользователях
        /// </summary>
        internal class LOGIN_USERS : TableParent
        {
            /// <summary>
            /// код
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// фио
            /// </summary>
            internal IDatabaseStructureField FIO;

            /// <summary>
            /// должность
            /// </summary>
            internal IDatabaseStructureField POST;

            /// <summary>
            /// ник
            /// </summary>
            internal IDatabaseStructureField NICK;

            /// <summary>
            /// пароль в формате количество_букв-хэш
            /// </summary>
            internal IDatabaseStructureField PASS;

            /// <summary>
            /// код группы
            /// </summary>
            internal IDatabaseStructureField ID_GROUP;

            /// <summary>
            /// имя юзера системы
            /// </summary>
            internal IDatabaseStructureField WIN;

            /// <summary>
            /// индекс на WIN
            /// </summary>
            internal IDatabaseStructureIndex index_WIN;
        }












        /// <summary>
        /// папки
        /// </summary>
        internal class F_PATH : TableParent
        {
            /// <summary>
            /// Key of a folder. Folders nest by ID_PARENT pointing at another F_PATH row, and
            /// AGREEMENT.ID_PARENT holds the folder an agreement sits in. There is no IS_GROUP
            /// column because every row here is a folder.
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// id папки
            /// </summary>
            internal IDatabaseStructureField ID_PARENT;

            /// <summary>
            /// NAME
            /// </summary>
            internal IDatabaseStructureField NAME;
        }








        /// <summary>
        /// таблица соглашений (дополнительных соглашений), строки без хранения данных, но только сведения о документах, данные в documentstorage
        /// </summary>
        internal class AGREEMENT : TableParent
        {
            /// <summary>
            /// Key of an agreement row. FNAME is the only column covered by index_FNAME, so lookups
            /// by file name are the indexed path. CNAME names the earlier file in the chain, so
            /// agreements can be followed back file by file. CONTENT, TEMPLENAME and NOTECONTENT
            /// reappear under the same names in PATTERNS. IDZ and IDP point into the user
            /// directory, which is LOGIN_USERS by their comments. SUMMA also appears, together with
            /// SUMMAFOT, in AGREEMENT_CALC and S_ACT_2_AGREEMENT2.
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// id папки
            /// </summary>
            internal IDatabaseStructureField ID_PARENT;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// является ли строка группой
            /// </summary>
            internal IDatabaseStructureField IS_GROUP;

            /// <summary>
            /// номер соглашения
            /// </summary>
            internal IDatabaseStructureField NOMER;

            /// <summary>
            /// начало
            /// </summary>
            internal IDatabaseStructureField DATABEGIN;

            /// <summary>
            /// конец
            /// </summary>
            internal IDatabaseStructureField DATAEND;

            /// <summary>
            /// имя
            /// </summary>
            internal IDatabaseStructureField NAME;

            /// <summary>
            /// сумма с waтом
            /// </summary>
            internal IDatabaseStructureField SUMMA;

            /// <summary>
            /// заказчик
            /// </summary>
            internal IDatabaseStructureField ZAKAZCHIK;

            /// <summary>
            /// подрядчик
            /// </summary>
            internal IDatabaseStructureField PODRYADCHIK;

            /// <summary>
            /// представитель заказчика
            /// </summary>
            internal IDatabaseStructureField ISPOLZAKAZCHIK;

            /// <summary>
            /// представитель подрядчика
            /// </summary>
            internal IDatabaseStructureField ISPOLPODRYADCHIK;

            /// <summary>
            /// основание тип для заказчика
            /// </summary>
            internal IDatabaseStructureField ENTRYZAKAZCHIK;

            /// <summary>
            /// основание тип для подрядчика
            /// </summary>
            internal IDatabaseStructureField ENTRYPODRYADCHIK;

            /// <summary>
            /// основание для заказчика, конкретные полномочия
            /// </summary>
            internal IDatabaseStructureField CAUSEZAKAZCHIK;

            /// <summary>
            /// основание для подрядчика, конкретные полномочия
            /// </summary>
            internal IDatabaseStructureField CAUSEPODRYADCHIK;

            /// <summary>
            /// где находится заказчик
            /// </summary>
            internal IDatabaseStructureField ADDRESSZAKAZCHIK;

            /// <summary>
            /// где находится подрядчик
            /// </summary>
            internal IDatabaseStructureField ADDRESSPODRYADCHIK;

            /// <summary>
            /// где находится стройконтроль и каков его адрес
            /// </summary>
            internal IDatabaseStructureField ADDRESSSTROIKA;

            /// <summary>
            /// согласно ли проекту проводятся работы с
            /// </summary>
            internal IDatabaseStructureField WORKBEGIN;

            /// <summary>
            /// согласно ли проекту проводятся работы по
            /// </summary>
            internal IDatabaseStructureField WORKEND;

            /// <summary>
            /// работы выполняются на объекте
            /// </summary>
            internal IDatabaseStructureField COVER;

            /// <summary>
            /// стороны прорабатывают варианты
            /// </summary>
            internal IDatabaseStructureField REALIZE;

            /// <summary>
            /// ответственный лицо заказчика
            /// </summary>
            internal IDatabaseStructureField OTVETLIZOZ;

            /// <summary>
            /// телефон ответственного лица заказчика
            /// </summary>
            internal IDatabaseStructureField TELZ;

            /// <summary>
            /// ответственное лицо подрядчика
            /// </summary>
            internal IDatabaseStructureField OTVETLIZOP;

            /// <summary>
            /// телефон ответственного лица подрядчика
            /// </summary>
            internal IDatabaseStructureField TELP;

            /// <summary>
            /// код в справочнике пользователей для представителя заказчика
            /// </summary>
            internal IDatabaseStructureField IDZ;

            /// <summary>
            /// код в справочнике пользователей для представителя подрядчика
            /// </summary>
            internal IDatabaseStructureField IDP;

            /// <summary>
            /// сведения об объектах строительства
            /// </summary>
            internal IDatabaseStructureField CONTENT;

            /// <summary>
            /// подписан ли объект 
            /// </summary>
            internal IDatabaseStructureField SIGNED;

            /// <summary>
            /// подписавший с заказчика - списком
            /// </summary>
            internal IDatabaseStructureField JOBZ;

            /// <summary>
            /// подписавший с подрядчика
            /// </summary>
            internal IDatabaseStructureField JOBP;

            /// <summary>
            /// имя файла договора
            /// </summary>
            internal IDatabaseStructureField FNAME;

            /// <summary>
            /// имя файла соглашения в связи с предыдущего файла договора (цепочка)
            /// </summary>
            internal IDatabaseStructureField CNAME;

            /// <summary>
            /// имя файла с добавочного шаблона
            /// </summary>
            internal IDatabaseStructureField TEMPLENAME;

            /// <summary>
            /// NOTECONTENT
            /// </summary>
            internal IDatabaseStructureField NOTECONTENT;

            /// <summary>
            /// index_FNAME
            /// </summary>
            internal IDatabaseStructureIndex index_FNAME;

        }







        /// <summary>
        /// таблица расчётов по договору
        /// </summary>
        internal class AGREEMENT_CALC : TableParent
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// ID_DOG
            /// </summary>
            internal IDatabaseStructureField ID_DOG;

            /// <summary>
            /// SUMMA
            /// </summary>
            internal IDatabaseStructureField SUMMA;

            /// <summary>
            /// SUMMAFOT
            /// </summary>
            internal IDatabaseStructureField SUMMAFOT;

            /// <summary>
            /// DESCRIPTION
            /// </summary>
            internal IDatabaseStructureField DESCRIPTION;

            /// <summary>
            /// FLAG
            /// </summary>
            internal IDatabaseStructureField FLAG;

            /// <summary>
            /// DOCUMENT
            /// </summary>
            internal IDatabaseStructureField DOCUMENT;

            /// <summary>
            /// DATACREATE
            /// </summary>
            internal IDatabaseStructureField DATACREATE;

            /// <summary>
            /// WORK
            /// </summary>
            internal IDatabaseStructureField WORK;

            /// <summary>
            /// EXECUTER
            /// </summary>
            internal IDatabaseStructureField EXECUTER;
        }







        /// <summary>
        /// таблица, которая сопоставляет смета и расчёт по договору
        /// </summary>
        internal class S_PATH_2_AGREEMENT : TableParent
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// id сметы
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// id расчёта по договору
            /// </summary>
            internal IDatabaseStructureField ID_AGREEMENT;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// уникальный индекс
            /// </summary>
            internal IDatabaseStructureIndex UNIQUE;

            /// <summary>
            /// индекс на XDELETED
            /// </summary>
            internal IDatabaseStructureIndex index_XDELETED;

        }







        /// <summary>
        /// таблица, которая сопоставляет актов выполненных работ и расчёт по договору
        /// </summary>
        internal class S_ACT_2_AGREEMENT : TableParent
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// id акта  выполненных работ
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// id расчёта по договору
            /// </summary>
            internal IDatabaseStructureField ID_AGREEMENT;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// уникальный индекс
            /// </summary>
            internal IDatabaseStructureIndex UNIQUE;

            /// <summary>
            /// индекс на XDELETED
            /// </summary>
            internal IDatabaseStructureIndex index_XDELETED;

        }





        /// <summary>
        /// таблица, которая содержит записи с актами выполненных работ
        /// </summary>
        internal class S_ACT_2_AGREEMENT2 : TableParent
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// id акта  выполненных работ
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// DATACREATE
            /// </summary>
            internal IDatabaseStructureField DATACREATE;

            /// <summary>
            /// SUMMA
            /// </summary>
            internal IDatabaseStructureField SUMMA;

            /// <summary>
            /// SUMMAFOT
            /// </summary>
            internal IDatabaseStructureField SUMMAFOT;

            /// <summary>
            /// DOCUMENT
            /// </summary>
            internal IDatabaseStructureField DOCUMENT;

            /// <summary>
            /// DESCRIPTION
            /// </summary>
            internal IDatabaseStructureField DESCRIPTION;

            /// <summary>
            /// WORK
            /// </summary>
            internal IDatabaseStructureField WORK;

            /// <summary>
            /// EXECUTER
            /// </summary>
            internal IDatabaseStructureField EXECUTER;

            /// <summary>
            /// id расчёта по договору
            /// </summary>
            internal IDatabaseStructureField ID_AGREEMENT;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// FLAG
            /// </summary>
            internal IDatabaseStructureField FLAG;

            /// <summary>
            /// ISPARENT
            /// </summary>
            internal IDatabaseStructureField ISPARENT;

            /// <summary>
            /// уникальный индекс
            /// </summary>
            internal IDatabaseStructureIndex UNIQUE;

            /// <summary>
            /// индекс на XDELETED
            /// </summary>
            internal IDatabaseStructureIndex index_XDELETED;

        }






        /// <summary>
        /// таблица, которая сопоставляет объекты и расчёт по договору
        /// </summary>
        internal class S_OBJECT_2_AGREEMENT : TableParent
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// id объекта
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// id расчёта по договору
            /// </summary>
            internal IDatabaseStructureField ID_AGREEMENT;

            /// <summary>
            /// XDELETED
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// уникальный индекс
            /// </summary>
            internal IDatabaseStructureIndex UNIQUE;

            /// <summary>
            /// индекс на XDELETED
            /// </summary>
            internal IDatabaseStructureIndex index_XDELETED;

        }

        /// <summary>
        /// таблица, которая сопоставляет составные разделы и расчёт по договору
        /// </summary>
        internal class S_COMPOSITE_2_AGREEMENT : TableParent
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// id составного раздела
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// id расчёта по договору
            /// </summary>
            internal IDatabaseStructureField ID_AGREEMENT;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// уникальный индекс
            /// </summary>
            internal IDatabaseStructureIndex UNIQUE;

            /// <summary>
            /// индекс на XDELETED
            /// </summary>
            internal IDatabaseStructureIndex index_XDELETED;
        }






        /// <summary>
        /// содержит спецификацию материалов
        /// </summary>
        internal class S_ACT_RECORD : TableParent
        {
            /// <summary>
            /// код записи
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// код записи справочника - ВЗЯТ ИЗ НОВОГО, ЕСЛИ НОВЫЙ НЕ ИМЕЕТ - ВОССТАНОВЛЕН ИЗ КЭША
            /// </summary>
            internal IDatabaseStructureField ID_RECORD;

            /// <summary>
            /// код акта
            /// </summary>
            internal IDatabaseStructureField ID_ACT;

            /// <summary>
            /// количество
            /// </summary>
            internal IDatabaseStructureField QUANTITY;

            /// <summary>
            /// стоимость
            /// </summary>
            internal IDatabaseStructureField COST;

            /// <summary>
            /// код строки справочника
            /// </summary>
            internal IDatabaseStructureField ID_S;

            /// <summary>
            /// уникальный индекс
            /// </summary>
            internal IDatabaseStructureIndex UNIQUE;
        }












        /// <summary>
        /// таблица для хранения шаблонов полей документов
        /// </summary>
        internal class PATTERNS : TableParent
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// CONTENT
            /// </summary>
            internal IDatabaseStructureField CONTENT;

            /// <summary>
            /// TEMPLENAME
            /// </summary>
            internal IDatabaseStructureField TEMPLENAME;

            /// <summary>
            /// NOTECONTENT
            /// </summary>
            internal IDatabaseStructureField NOTECONTENT;
        }
        #endregion

    }
}
