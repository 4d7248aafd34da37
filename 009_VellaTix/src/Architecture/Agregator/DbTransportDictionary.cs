/*
 * Declares the columns of two table sets that share the {$Transportation_2013} name prefix, as
 * nested table classes. DbTransportation holds a version-notes table, a route tree, a binary cost
 * table and a list of Guid columns named for route, price period, cost, region and classificator.
 * DbTransportShema holds its own version-notes table, a map table and a list of route, city and
 * classificator Guids. Each table derives from TableParent and builds its columns in field
 * initializers.
 */
#region DaData 


using FenroTro.DaData;
using System;


namespace VellaTix.Architecture.Agregator {

    public abstract class DbTransportation {
        public static IDbTransportationStructure PrepareCreation(int version) {
            // TransportationPath and TransportationCost are kept per id: the structure gives them.
            DbTransportationStructure da = Schemas.StructureBuilder.Build(new DbTransportationStructure(version), typeof(DbTransportation),
                t => t != typeof(TransportationPath) && t != typeof(TransportationCost));
            da.AlterVersion = Schemas.StructureBuilder.Table(da, typeof(LI_ALTER_VERSION));
            da.TransportationList = Schemas.StructureBuilder.Table(da, typeof(TransportationList));
            return da;
        }

        /// <summary>
        /// Version-notes table with an ID and an INFO string column of size 1000; DbTransportShema
        /// declares an identical class.
        /// </summary>
        internal class LI_ALTER_VERSION : TableParent {
            /// <summary>
            /// The new modifier hides TableParent's Name, so code that reads Name through a
            /// TableParent reference gets the inherited member, not this string.
            /// </summary>
            internal new string Name = AladdinString("{$Transportation_2013}/{$TableName_LI_ALTER_VERSION}");
            internal IDatabaseStructureField ID = FieldID();
            internal IDatabaseStructureField
                    INFO = AddFieldString("INFO", "Системые заметки по изменению версии Схемы БД", true, 1000);
        }

        /// <summary>
        /// ID_PARENT and IS_GROUP give each row a parent key and a group flag, so the rows can form
        /// a tree.
        /// </summary>
        internal class TransportationPath : TableParent, IRbCodificators {
            internal new string Name = AladdinString("{$Transportation_2013}/{$TableName_TransportationPath}");
            internal IDatabaseStructureField ID = FieldID();
            internal IDatabaseStructureField
                    ID_PARENT = AddFieldID("ID_PARENT", "ID_PARENT", true),
                    IS_GROUP = AddFieldBote("IS_GROUP", "IS_GROUP", true, false),
                    XDELETED = AddFieldDeleted("XDELETED", "XDELETED", true, false),
                    CODE = AddFieldString("CODE", "Код", true, 2, 0, 0),
                    Prefix = AddFieldString("Prefix", "Индекс преобразрования", true, 4, 0, 0),
                    TypeSystem = AddFieldInt32("TypeSystem", "Преобразования", true, 1, 0),
                    NAME = AddFieldString("NAME", "Описание", true, 500),
                    Unit = AddFieldString("Unit", "Ед.изм.", true, 512);
            public string GetWhereByID(Guid id) {
            return string.Format("ID = '{0}'", id);
            }
        }

        /// <summary>
        /// Besides ID, the only column is DATA, which is built directly as an ImageField bound to
        /// typeof(TransportationCost) instead of through an Add helper.
        /// </summary>
        internal class TransportationCost : TableParent, IRbCodificators {
            internal new string Name = AladdinString("{$Transportation_2013}/{$TableName_TransportationCost}");
            internal IDatabaseStructureField ID = FieldID();
            internal IDatabaseStructureField DATA = new ImageField(typeof(TransportationCost), "DATA", "DATA", true, 10);
            public string GetWhereByID(Guid id) {
                return string.Format("ID = '{0}'", id);
            }
        }

        internal class TransportationList : TableParent {
            internal new string Name = AladdinString("{$Transportation_2013}/{$TableName_TransportationList}");
            internal IDatabaseStructureField ID = FieldID();
            internal IDatabaseStructureField
                    IdPath = AddFieldGuid("IdPath", "Ключ пути движения", true),
                    IdPricePeriod = AddFieldGuid("IdPricePeriod", "Используемый период тарификации", true),
                    IdCost = AddFieldGuid("IdCost", "Стоимость перевозки", true),
                    IdRegion = AddFieldGuid("IdRegion", "Регион", true),
                    IdClassificator = AddFieldGuid("IdClassificator", "Интегрированный ОКДП-ОКПД", true);
        }
    }

    public static class DbTransportShema {
        internal static IDbTransportShemaStructure PrepareCreation(int version) {
            // ShemaPath is kept per id: the structure gives it.
            DbTransportShemaStructure da = Schemas.StructureBuilder.Build(new DbTransportShemaStructure(version), typeof(DbTransportShema), t => t != typeof(ShemaPath));
            da.AlterVersion = Schemas.StructureBuilder.Table(da, typeof(LI_ALTER_VERSION));
            da.ShemaList = Schemas.StructureBuilder.Table(da, typeof(ShemaList));
            return da;
        }

        internal class LI_ALTER_VERSION : TableParent {
            internal new string Name = AladdinString("{$Transportation_2013}/{$TableName_LI_ALTER_VERSION}");
            internal IDatabaseStructureField ID = FieldID();
            internal IDatabaseStructureField
                    INFO = AddFieldString("INFO", "Системые заметки по изменению версии Схемы БД", true, 1000);
        }

        internal class ShemaPath : TableParent {
            internal new string Name = AladdinString("{$Transportation_2013}/{$TableName_TransportationPath}");
            internal IDatabaseStructureField ID = FieldID();
            /// <summary>
            /// Both image columns come from the IMAGE helper, which takes its flag first, before
            /// the name and caption, unlike the Add helpers.
            /// </summary>
            internal IDatabaseStructureField DATAMAIN = IMAGE(false, "DATAMAIN", "Карты для просмотра"), DATASUPPORT = IMAGE(false, "DATASUPPORT", "Файлы для поддержки и анализа процесса создания карт"), CODE = AddFieldString("CODE", "Код", true, 4, 0, 0);
        }

        internal class ShemaList : TableParent {
            internal new string Name = AladdinString("{$Transportation_2013}/{$TableName_TransportationList}");
            internal IDatabaseStructureField ID = FieldID();
            /// <summary>
            /// Unlike TransportationList, this list keys rows by city instead of by price period,
            /// cost and region.
            /// </summary>
            internal IDatabaseStructureField IdPath = AddFieldGuid("IdPath", "Ключ пути движения", true), IdCity = AddFieldGuid("IdCity", "Грузоотправитель, город", true), IdClassificator = AddFieldGuid("IdClassificator", "Интегрированный ОКДП-ОКПД", true);
        }
    }
}
#endregion
