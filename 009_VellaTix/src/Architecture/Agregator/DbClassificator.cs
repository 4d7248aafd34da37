/*
 * Declares the layout of the resource classifier base as nested TableParent classes, with one
 * IDatabaseStructureField per column and one IDatabaseStructureIndex per index. ClassificatorPath
 * is a parent/child tree of resource sections, built from ID_PARENT and IS_GROUP, with parent,
 * unique, group and CsrCode indexes. ClassificatorPriceList and ClassificatorPrices describe price
 * lists and prices. The three classifier tables implement IRbCodificators through GetWhereByID,
 * which takes a Guid row id and returns a string. PrepareCreation takes a version number together
 * with a Guid root folder.
 */
using System.Runtime.CompilerServices;
using FenroTro.DaData;
using System;
using VellaTix.Schemas;


namespace VellaTix.Architecture.Agregator
{
    /// <summary>
    /// основной класс, описывает структуру ресурсной базы
    /// 
    /// обновление с версии 2 в 3 - нужно перестроить индексы по классификаторам ресурсов!!
    /// версия 7 - CsrCode
    /// </summary>
    public abstract class DbClassificator
    {
        /// <summary>
        /// ф-ция создания структуры ресурсной базы
        /// </summary>
        /// <param name="version">была возвращена GetVersionInfo</param>
        /// <param name="idRoot">главная папка заданная пользователем по умолчанию</param>
        /// <returns>новую структуру бд для расчётов по ней и для отображения пользователю</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDbClassificatorStructure PrepareCreation(int version, Guid idRoot)
        {
            // ClassificatorPrices is kept per price list: GetPricesTable gives it.
            DbClassificatorStructure da = StructureBuilder.Build(new DbClassificatorStructure(version, idRoot), typeof(DbClassificator), t => t != typeof(ClassificatorPrices));
            da.LI_ALTER_VERSION = StructureBuilder.Table(da, typeof(LI_ALTER_VERSION));
            da.C_PATH = StructureBuilder.Table(da, typeof(ClassificatorPath));
            da.PriceList = StructureBuilder.Table(da, typeof(ClassificatorPriceList));
            return da;
        }

        #region СПРАВОЧНИКИ

        /// <summary>
        /// класс хранит информацию, которая выполняется при обновлении структуры ресурсов
        /// </summary>
        internal class LI_ALTER_VERSION : TableParent
        {
            /// <summary>
            /// Key column of the resource-base update table. The class is internal rather than
            /// private, unlike ALTER_VERSION in MainTurbo, so other code in the assembly can name
            /// it. Like that table, it has only the ID and INFO columns.
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// информация, выполняется при обновлении структуры архитектуры
            /// </summary>
            internal IDatabaseStructureField INFO;

        }

















        /// <summary>
        /// справочник типовых разделов классификаторов ресурсов
        /// </summary>
        internal class ClassificatorPath : TableParent, IRbCodificators
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// id раздела-родителя
            /// </summary>
            internal IDatabaseStructureField ID_PARENT;

            /// <summary>
            /// является ли строка группой
            /// </summary>
            internal IDatabaseStructureField IS_GROUP;

            /// <summary>
            /// id расценки
            /// </summary>
            internal IDatabaseStructureField TYPE_SYSTEM;

            /// <summary>
            /// УНИКАЛЬНЫЙ код для оборудования - код или ОКПД2
            /// </summary>
            internal IDatabaseStructureField CODE_UNIQUE;
            /// <summary>
            /// ОКПД2
            /// </summary>
            internal IDatabaseStructureField Okpd2;

            /// <summary>
            /// код ЦСР
            /// </summary>
            internal IDatabaseStructureField CsrCode;

            /// <summary>
            /// флаги, для машин - надо ли пересчитывать
            /// </summary>
            internal IDatabaseStructureField DATA;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// GROSSMASS
            /// </summary>
            internal IDatabaseStructureField GrossMass;

            /// <summary>
            /// CARGOCLASS
            /// </summary>
            internal IDatabaseStructureField CargoClass;

            /// <summary>
            /// ед. изм
            /// </summary>
            internal IDatabaseStructureField Unit;

            /// <summary>
            /// имя
            /// </summary>
            internal IDatabaseStructureField NAME;

            /// <summary>
            /// полное имя
            /// </summary>
            internal IDatabaseStructureField FULLNAME;

            /// <summary>
            /// CODE
            /// </summary>
            internal IDatabaseStructureField CODE;

            /// <summary>
            /// индекс на родителей
            /// </summary>
            internal IDatabaseStructureIndex index_PARENT;

            /// <summary>
            /// уникальный индекс на (ID_PARENT, TYPE_SYSTEM, CODE_UNIQUE)
            /// </summary>
            internal IDatabaseStructureIndex index_UNIQUE;

            /// <summary>
            /// индекс на ID_PARENT, IS_GROUP
            /// </summary>
            internal IDatabaseStructureIndex index_GROUP;

            /// <summary>
            /// индекс на CSRCODE
            /// </summary>
            internal IDatabaseStructureIndex index_CsrCode;


            /// <summary>
            /// создание where по id
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetWhereByID(Guid id)
            {
                return string.Format("ID = '{0}'", id);
            }
        }









        /// <summary>
        /// справочник прайслистов для нормативов
        /// </summary>
        internal class ClassificatorPriceList : TableParent, IRbCodificators
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// ид таблицы
            /// </summary>
            internal IDatabaseStructureField Idtable;

            /// <summary>
            /// удалённая запись
            /// </summary>
            internal IDatabaseStructureField XDELETED;

            /// <summary>
            /// имя
            /// </summary>
            internal IDatabaseStructureField NAME;

            /// <summary>
            /// Код зоны (1 - 9)
            /// </summary>
            internal IDatabaseStructureField IdRegion;

            /// <summary>
            /// ИД ОПЦ
            /// </summary>
            internal IDatabaseStructureField IdPricePeriod;



            /// <summary>
            /// создание where по id
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetWhereByID(Guid id)
            {
                return string.Format("ID = '{0}'", id);
            }
        }













        /// <summary>
        /// справочник оценок ресурсов по ресурсам
        /// </summary>
        internal class ClassificatorPrices : TableParent, IRbCodificators
        {
            /// <summary>
            /// PK
            /// </summary>
            internal IDatabaseStructureField ID;

            /// <summary>
            /// наименование
            /// </summary>
            internal IDatabaseStructureField NAME;

            /// <summary>
            /// данные
            /// </summary>
            internal IDatabaseStructureField Data;

            /// <summary>
            /// индекс на родителей
            /// </summary>
            internal IDatabaseStructureIndex index_PARENT;

            /// <summary>
            /// уникальный индекс
            /// </summary>
            internal IDatabaseStructureIndex index_UNIQUE;

            /// <summary>
            /// индекс на группы
            /// </summary>
            internal IDatabaseStructureIndex index_GROUP;



            /// <summary>
            /// создание where по id
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetWhereByID(Guid id)
            {
                return string.Format("ID = '{0}'", id);
            }
        }








        #endregion
    }
}
