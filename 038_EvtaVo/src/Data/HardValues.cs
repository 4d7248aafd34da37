/*
 * Groups fixed values: integer type ids in RefTypeSystem, the row-type codes in LiTree, the three
 * XDELETED flag values, region names and Guid slots in RRAttr. Most of them are compile-time
 * consts, but XDeleleted, RRAttr and SPath hold static fields that any code in the assembly can
 * reassign, so their values are shared across the process rather than fixed at build time. The
 * OceTypeSystem enum sorts values into four groups stored as a byte.
 */
using System;
using System.Collections.Generic;
using CommonTypes;

namespace EvtaVo.Data
{
	public abstract partial class DatabaseContent
	{
        /// <summary>
        /// Фиксированные значения в таблицах
        /// </summary>
        public abstract class HardValues
		{
			internal static void ArosInitialize()
			{
			}

			internal static void ArosFinalize()
			{
			}

            /// <summary>
            /// Фиксированные значения в таблице окончаний
            /// </summary>
            internal abstract class Ending
			{
				#region Коллекция окончаний по умолчанию

				internal static List<CommonTypes.Environment.EndingDescription> Array;

				/// <summary>
				/// Переменные формул, используемых в окончаниях
				/// </summary>
				internal static Dictionary<string, string> FormulaVars;

				#endregion

				#region Служебные методы

				internal static void ArosInitialize()
				{
				}

				internal static void ArosFinalize()
				{
				}

				/* инициализация формулы */
				internal static Dictionary<String, String> InitializeFormulaVars()
				{
					return null;
				}

				public static List<CommonTypes.Environment.EndingDescription> DefaultListEndigs()
				{
					return null;
				}

				#endregion
			}

            /// <summary>
			/// Фиксированные значения флага XDELETED
			/// </summary>
			internal abstract class XDeleleted
			{
                /// <summary>
                /// These flag values are static ints rather than consts, so they cannot be switch
                /// case labels and can be reassigned. As written, Child is 1, XParent is 2 and
                /// UParent is 3.
                /// </summary>
                internal static int Child = 1;
                internal static int XParent = 2;
                internal static int UParent = 3;
            }

            /// <summary>
            /// Константы таблицы S_PATH
            /// </summary>
            internal abstract class SPath
			{
				/// <summary>
				/// Идентификатор текущей сметы
				/// </summary>
				internal static Guid BasicEstimate = Guid.Empty;
			}

			/// <summary>
			/// Типы расценок
			/// </summary>
			public static class RefTypeSystem
			{
				/// <summary>
				/// Ids 1 to 22 run without gaps from idConstruction to idExploitationBudget.
				/// </summary>
				public const int idConstruction = 1;
				public const int idAssembling = 2;
				public const int idRepair = 3;
				public const int idStartingUpAndAdjustment = 4;
				public const int idRestoration = 5;
				public const int idDesign = 6;
				public const int idAggregative = 7;
				public const int idHandling = 8;
				public const int idFreight = 9;
				public const int idEngineeringSurvey = 10;
				public const int idMaterial = 11;
				public const int idEquipment = 12;
                public const int idCodificator = 13;
                public const int idMechanism = 14;
                public const int idPriceList = 15;
                public const int idText = 16;
                public const int idContract = 17;
                public const int idRepairOfEquipment = 18;
                public const int idServicingAndRepairOfCity = 19;
                public const int idSelebrating = 20;
                public const int idExploitationAndRepair = 21;
                public const int idExploitationBudget = 22;
                /// <summary>
                /// idZonedMaterial and idNcs both equal 23, so a switch over these ids can list
                /// only one of them, and an id of 23 cannot tell the two apart.
                /// </summary>
                internal const int idZonedMaterial = 23;

                /// <summary>
                /// After 23 the ids continue to idVyer at 29 and then jump to 33 and 34; no
                /// constant here uses 30 to 32.
                /// </summary>
                public const int idNcs = 23;
                public const int idYnckr = 24;
                public const int idOer = 25;
                public const int idRepairsRailwayTransport = 26;
                public const int idRepairsEquipment = 27;
                public const int idAssemblingEquipment = 28;
                public const int idVyer = 29;

                public const int idMaintenanceRoads = 33;

                public const int idEnir = 34;

                /// <summary>
                /// idOther is int.MaxValue, so it sorts after every other id here and cannot equal
                /// any of them.
                /// </summary>
                public const int idOther = int.MaxValue;
                
                internal class Record
				{
					private readonly int _id;
					private readonly string _type;
					private readonly int _grade;
					private readonly string _enable_in;
					private readonly List<string> _list;


					internal Record(int id, string type, int grade, List<string> list, string enableIn)
					{
					}

					internal int ID { get { return 0; } }
					internal string TYPE { get { return null; } }
					internal int GRADE { get { return 0; } }
					internal string ENABLE_IN { get { return null; } }
					internal List<string> List { get { return null; } }
				}

				internal static class Initialization
				{
					internal static List<string> ContstructionOld { get { return null; } }
					internal static List<string> AssemblingOld { get { return null; } }
					internal static List<string> RepairOld { get { return null; } }
					internal static List<string> StartingUpAndAdjustmentOld { get { return null; } }
					internal static List<string> Contstruction { get { return null; } }
					internal static List<string> Assembling { get { return null; } }
					internal static List<string> Repair { get { return null; } }
					internal static List<string> StartingUpAndAdjustment { get { return null; } }
					internal static List<string> Restoration { get { return null; } }
					internal static List<string> Aggregative { get { return null; } }
					internal static List<string> ServicingAndRepairOfCity { get { return null; } }
					internal static List<string> Selebrating { get { return null; } }
					internal static List<string> ExploitationAndRepair { get { return null; } }
					internal static List<string> ExploitationBudget { get { return null; } }
					private static List<string> Ncs { get { return null; } }
                    private static List<string> Ynckr { get { return null; } }
                    private static List<string> Enir { get { return null; } }


					internal static List<Record> AllRecords { get { return null; } }


					internal static OceTypeSystem Id2Oce(int id)
					{
						return default(OceTypeSystem);
					}

					internal static string Id2Name(int id)
					{
						return null;
					}
				}

				/// <summary>
				/// OceTypeSystem members take the implicit values 0 to 3 in the order listed and
				/// are stored in one byte. default(OceTypeSystem) is therefore Construction, so a
				/// zero byte reads back as Construction, not Other.
				/// </summary>
				internal enum OceTypeSystem : byte
				{
					Construction,
					Assembly,
					Equipment,
					Other
				}
			}

			/// <summary>
			/// Классы расценок
			/// </summary>
			internal abstract class RefType
			{
				internal class Record
				{
					private readonly Guid _id;
					private readonly string _type;
					private readonly int _system;
					private readonly int _xdeleted;
					private readonly bool _isDeleted;

					internal Record(Guid id, string type, int system, int xdeleted, bool isDeleted)
					{
					}

					internal Record(string type, int system)
					{
					}

					internal Guid ID { get { return default(Guid); } }
					internal string TYPE { get { return null; } }
					internal int ID_SYSTEM { get { return 0; } }
					internal int XDELETED { get { return 0; } }
					internal bool IsDeleted { get { return true; } }
				}
			}

			/// <summary>
			/// Типы строк справочника локальных индексов
			/// </summary>
			internal abstract class LiTree
			{
				/// <summary>
				/// The tree row types are int consts spaced ten apart, 10, 20, 30 and 40, so they
				/// work as case labels and leave unused values between them.
				/// </summary>
				internal const int Record = 10;
				internal const int Tab = 20;
				internal const int Leaf = 30;
				internal const int Branch = 40;
			}

			/// <summary>
			/// Атрибуты таблицы "RR_ATTR"
			/// </summary>
			internal abstract class RRAttr
			{
                /// <summary>
                /// These are static Guid fields, not readonly, so one assignment changes them for
                /// every reader in the process.
                /// </summary>
                internal static Guid PREFIX;
                internal static Guid REGION;
                internal static Guid KEY_2;
                internal static Guid KEY_3;
            }


			/// <summary>
			/// The region names are Cyrillic text strings, not numeric or Guid keys. An ordinal
			/// comparison has to match them exactly, including the hyphen in the Saint_Petersburg
			/// value and the space in the Nizhniy_Novgorod value.
			/// </summary>
			internal abstract class RefRegion
			{
				/// <summary>
				/// Идентификатор корневого региона
				/// </summary>
				internal const string Russia = "Россия";

				/// <summary>
				/// Идентификатор Санкт-Петербурга
				/// </summary>
				internal const string Saint_Petersburg = "Санкт-Петербург";

				/// <summary>
				/// Идентификатор Нижнего Новгорода
				/// </summary>
				internal const string Nizhniy_Novgorod = "Нижний Новгород";

				/// <summary>
				/// Идентификатор Москвы
				/// </summary>
				internal const string Moskow = "Москва";
			}
		}
	}
}
