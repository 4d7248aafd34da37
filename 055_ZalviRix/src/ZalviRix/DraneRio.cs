/*
 * Declares shared contracts used by windows and print engines. Open MDI windows implement
 * IxArosMdiChild and receive a reason from EnumArosRefreshWhy plus two Guids. Drag-and-drop state
 * sits in static fields of Windows, so it is shared by the whole process. Print engines take an
 * IOceObject or IOceComposite, read their rows by index through IOceRecords, and read amounts
 * through IOceCost, whose parts are IArosJustCost values holding one double each.
 * IArosCostComponents groups the IArosCost values of one estimate position. The event argument
 * classes carry Guids and grid or folder data.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ArosCommon;
using CaltabexCommonWpf;

using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

using Renci.SshNet;
using Renci.SshNet.Common;


namespace ZalviRix {
#region общие
	/// <summary>
	/// Serves only as a container for nested types, since the constructor is protected and the
	/// class is abstract. The list below is private and static, so only code inside _Common can
	/// reach it, and every caller shares the same list.
	/// </summary>
	public abstract class _Common {		// xZalviRix.ArosCommon
		// Указатели созданных окон, которые подлежат обновлению
		// ### юникод
		private static readonly List<IxArosMdiChild> NeedRefreshExtendingArray = new List<IxArosMdiChild>();


		// не guimpl
		protected _Common() { }



		/// <summary>
		/// A window opts into refresh notices by implementing this interface. NeedRefreshID is read
		/// and written through the interface.
		/// </summary>
		public interface IxArosMdiChild {
			Guid NeedRefreshID { get; set; }
			void NeedRefresh(EnumArosRefreshWhy type, Guid initiator, Guid id);
		}


		/// <summary>
		/// No values are given, so members are numbered 0, 1, 2 and so on in declaration order.
		/// Inserting a member in the middle shifts every later number, which breaks any code that
		/// stores or compares these as integers.
		/// </summary>
		public enum EnumArosRefreshWhy {
			ActInsert,
			ActUpdate,
			ActDelete,
			EstimateInsert,
			EstimateUpdate,
			EstimateDelete,
			ObjectInsert,
			ObjectUpdate,
			ObjectDelete,
			CompositeInsert,
			CompositeUpdate,
			CompositeDelete,
			ArosInformInsert,
			ArosInformUpdate,
			ArosInformDelete,
			AgreementUpdate,
			AgreementEstimateUpdate,
		}



		/// <summary>
		/// All drag state here is static, so one drag at a time is tracked for the whole process.
		/// </summary>
		public abstract class Windows {
			/// <summary>
			/// An untyped ArrayList, so any object can be added and readers must cast each item. It
			/// is public and mutable, and ArrayList does no locking of its own.
			/// </summary>
			public static ArrayList DragArray = new ArrayList();

			/// <summary>
			/// default(Kind) is Unknown. IntPtr.Zero is the null window handle.
			/// </summary>
			private static Kind _DragKind = Kind.Unknown;
			private static IntPtr _DragWnd = IntPtr.Zero;


			// не guimpl
			protected Windows() { }


			/// <summary>
			/// Unknown must stay first so that a zero or default value means "no kind". The Ref
			/// members are reference windows, and the rest are estimate, object, composite,
			/// agreement and act windows.
			/// </summary>
			public enum Kind {
				Unknown,
				OldNorvolixDrag,

				RefR,
				RefREditZone,
				RefREditKoeff,
				RefREditIndex,
				RefREditEnding,
				RefM,
				RefX,
				RefC,
				RefType,
				RefRegion,
				RefSection,
				RefKind,
				RefKoeffCommon,
				RefKoeffDemontazh,
				RefKoeffDragTechPart,
				RefIndex,
				RefEnding,
				RefFirmZakazchik,
				RefFirmPodryadchik,
				RefDoc,

				EstimateList,
				EstimateGrid,
				EstimatePriceEdit,
				EstimateMachineEdit,
				EstimateMaterialEdit,

				ObjectList,
				ObjectGrid,

				CompositeList,
				CompositeGrid,

				Agreement,
				AgreementEstimates,
				EstimateAgriments,

				EstimateActs,
				GroupReportActs,
			}
		}



		/// <summary>
		/// Holds only string constants, and its protected constructor prevents direct use.
		/// </summary>
		public abstract class File {
			// Папка x-Аросов
			public const string dirAros = "xAros";


			/// <summary>
			/// Starts with a pipe so it can be appended to an existing FileDialog filter. For
			/// example, "Text (*.txt)|*.txt" plus this suffix yields two entries, the second
			/// matching every file.
			/// </summary>
			public const string FilterAllFilesSuffix = "|Все файлы (*.*)|*.*";


			protected File() { }
		}




	}
#endregion



#region печать
	public static class Print {
		public static class Standart {
			// 	10.07.2014 печать б/з
			public const bool PrintResourceJustReady = true;



#region
			// идентификаторы конкретных форм Estimate2

			//! Обязательно следить за Guid в дизайнере
			// ### !!! НЕ ИМЕННАЯ КОНСТАНТА !!! properties.settings

			public static Guid idN2 = new Guid("DE02C836-E9BA-41F1-8438-42B2BBF66AC3");
			/// <summary>
			/// These form identifiers are public static but not readonly, so an assignment anywhere
			/// changes them for every later check. Guid equality compares values, so a form is
			/// matched by the Guid it holds, not by which field holds it.
			/// </summary>
			public static Guid idN4 = new Guid("6B20F69D-6459-4811-BE43-A4BC09F07CC8");
			public static Guid idN4Standart = new Guid("7C872B9A-959F-4081-8B2B-33178B376B0F");

			// 2019-08-09
			public static Guid idResourceMDS = new Guid("E26D9BF0-6EA0-49C5-A276-B13F92B21F71");

			public static Guid idResourceWithSections = new Guid("17d81286-7f7f-48b7-8818-7b0c56c67927");
			public static Guid idResourceWithoutSections = new Guid("787aab00-e5ec-4596-96e2-5c26d32beab9");
			public static Guid idMoskow1ab = new Guid("9b753936-5889-4ac1-b0fd-02c635bbc610");
			public static Guid idMoskow1ba = new Guid("4ac729e8-77b2-4df3-0e6f-93cb0339d670");
			public static Guid idMoskow1V = new Guid("01b2acd2-7420-4447-bedc-ae5bb5963039");
			public static Guid idResourceN4 = new Guid("2aefc7a9-8936-4674-9bd3-5be2b0e19de6");
			public static Guid idResourceN4Short = new Guid("ddf50527-0596-4698-ac34-380e8624d12c");
			public static Guid idResourceList = new Guid("B164C7A5-6BDB-49ED-81E5-80C6B1789D3F");
			public static Guid idSuaN4 = new Guid("d14f6d7c-cbc2-4dcf-843b-9947fafe929b");
			public static Guid idSuaN1 = new Guid("e595abcb-5ff1-43a7-92de-c30ecba91cb0");


			public static Guid id4t = new Guid("78a69641-4a35-45a7-b66b-85b7cfc7e443");

			// 2019-08-09 Приложение 7
			public static Guid Minregion1 = new Guid("F287F1F7-906F-43A3-BFD5-F4647E949A3F");
			public static Guid Minregion1a = new Guid("7DEC9AEC-6071-461E-8310-90474B82F60A");


			public static Guid idN5 = new Guid("082A8D67-A2F5-4F23-9F59-A930743A115F");		// Приложение 54


			// 2019-08-09 Акт по форме КС-3
			public static Guid ACTN2KS3 = new Guid("E54E82CF-AB2D-4BCE-ABC6-8E5B16ED2534");

			// 2019-08-09
			public static Guid idMinregion1aRzhd = new Guid("33E9CC92-D0DC-43E5-922B-BCB1DEC886C5");		// Разжелоб cat 2
			public static Guid idMinregion1aAct = new Guid("A49355C5-66C6-4626-9616-69A71B897D45");		// акт обычный
			public static Guid idMinregion1aActRzhd = new Guid("2010C9CA-07B6-440E-AFA2-0AFEEBA6B5BE");	// акт Разжелоб cat 2




#endregion



			// проверка типов

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static bool IsN4(Guid id) {
				return id == idN4;
			}


			[MethodImpl(MethodImplOptions.NoInlining)]
			public static bool IsN4Standart(Guid id) {
				return id == idN4Standart;
			}


			[MethodImpl(MethodImplOptions.NoInlining)]
			public static bool IsAnyN4(Guid id) {
				// Every form of the N4 family: plain, standard, resource, short resource and SUA.
				return IsN4(id) || IsN4Standart(id) || id == idResourceN4 || id == idResourceN4Short || id == idSuaN4;
			}


		}



		/// <summary>
		/// Exposes only Count and an int indexer with no enumerator, so callers loop by index.
		/// </summary>
		public interface IOceRecords {
			int Count { get; }
			IOceRecord this[int index] { get; }
		}

		/// <summary>
		/// Each row points back to its IOceEstimate for formatting settings. KOEFFS is another
		/// IOceRecords, so rows can nest.
		/// </summary>
		public interface IOceRecord {
			IOceEstimate OceEstimate { get; }
			EstimateTypesItems WHAT { get; }
			int NPP { get; }
			int NPP_FIRST { get; }
			string LABEL { get; }
			string NAME { get; }
			IOceCost COST_SUM { get; }
			IOceRecords KOEFFS { get; }
			bool IS_COMMENT { get; }
		}

		/// <summary>
		/// Inherits both IOceRecord and IOceEstimate, so one object serves as a printable row and
		/// as the source of page and number settings.
		/// </summary>
		public interface IOceObject : IOceRecord, IOceEstimate {
			xArosTemplateGenerator.ListBoxItems TemplateGeneratorItem { get; }
			string STROYKA { get; }
			string MEASURING_INDEX { get; }
			double MEASURING_COUNT { get; }
			string FIO_MAIN_PROJECT_ENJINEER { get; }
			string FIO_DEPARTMENT_HEAD { get; }
			string FIO_COMPILER { get; }
			string FIO_EXAMINER { get; }
		}


		public interface IOceComposite : IOceRecord, IOceEstimate {
			xArosTemplateGenerator.ListBoxItems TemplateGeneratorItem { get; }
			IOceCost COST_RETURN { get; }
			string CUSTOMER_FIRM { get; }
			string DOCUMENT_LINK { get; }
			string FIO_MAIN_PROJECT_ENJINEER { get; }
			string FIO_DEPARTMENT_HEAD { get; }
			string FIO_PROJECT_ORGANIZATION_LEADER { get; }
			string FIO_CUSTOMER { get; }
			DateTime DATE { get; }
		}

		/// <summary>
		/// ROUND_THOUSAND is a byte, so it ranges from 0 to 255.
		/// </summary>
		public interface IOceEstimate {
			Estimate2.ArosPageOrientation PAGE_ORIENTATION { get; }
			bool ENTER_TO_SPACE { get; }
			bool HIDE_TABLE_GRID { get; }

			string GetCostFormat();

			int YEAR_OF_PRICES { get; }
			bool IN_THOUSAND { get; }
			byte ROUND_THOUSAND { get; }
		}


		/// <summary>
		/// Splits an amount into components plus SUM. Each one is a separate IArosJustCost, so SUM
		/// is its own value and not computed by this interface.
		/// </summary>
		public interface IOceCost {
			IArosJustCost COST_CONSTRUCTION { get; }
			IArosJustCost COST_ASSEMBLING { get; }
			IArosJustCost COST_EQUIPMENT { get; }
			IArosJustCost COST_OTHER { get; }
			IArosJustCost COST_SALARY { get; }
			IArosJustCost COST_UNBOUNDS { get; }
			IArosJustCost SUM { get; }
			double SHOWING_INDEX { get; }
		}






		/// <summary>
		/// Only PrintEstimate returns a bool. The other two members report nothing back to the
		/// caller.
		/// </summary>
		public interface IDraneRioEngine_Composite {
			bool PrintEstimate(IOceComposite irecord);
			void PrintOceCompositeRecord(IOceRecord record);
			void PrintEstimateEnding(IOceComposite irecord);
		}

		public interface IDraneRioEngine_Object {
			bool PrintEstimate(IOceObject irecord);
			void PrintOceObjectRecord(IOceRecord record);
			void PrintEstimateEnding(IOceObject irecord);
		}

		public interface IDraneRioEngine_TemplateGenerator {
			xArosTemplateGenerator.IDraneRio PrintInterface { get; }
		}



		/// <summary>
		/// Numbered in order, so DOS is 0 and Windows is 1.
		/// </summary>
		public enum ArpsEncoding {
			DOS,
			Windows
		}



		/// <summary>
		/// This is a value type. Assigning it or passing it by value copies every field, so a
		/// callee that writes Result on a copy leaves the caller's copy unchanged unless the struct
		/// is passed by ref.
		/// </summary>
		public struct EndingString {
			/// <summary>
			/// Hides br from debugger variable windows. It does not change behaviour at run time.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			string br;

			public string Koeff;
			public string OnlyKoeff;
			public string What;
			public bool UseNakl;


			public string Result;		// output


			public string Text;
			public bool Significant;


			public string Percent {
				get {
					return null;
				}
				set {
				}
			}





			public string KoeffPlusPercent {
				get {
					return null;
				}
			}

			public string KoeffWithBranch {
				get {
					return null;
				}
			}





			public string НРилиСП {
				get {
					return null;
				}
			}





			/// <summary>
			/// The call to this() zero-initializes every field first. C# of this era requires every
			/// field of a struct to be assigned in the constructor, and this call meets that rule.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EndingString(string Percent, string Koeff) : this() {
			}


			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool KoeffCheck(string _koeff) {
				return true;
			}


		}





		/// <summary>
		/// Add and Clear return nothing, so any effect lands on the instance itself. This differs
		/// from IArosCostComponents, whose Add and Sub return a result.
		/// </summary>
		public interface IArosCost {
			IArosJustCost this[bool use_index] { get; }

			IArosJustCost BASIC { get; }
			IArosJustCost CURRENT { get; }
			void Add(IArosCost cost);
			void Clear();
		}



		/// <summary>
		/// Every member is read-only except BasicMachineMSalaryCost. Add and Sub return an
		/// IArosCostComponents, so calls can be chained. Clone and New give callers a separate
		/// instance to work on.
		/// </summary>
		public interface IArosCostComponents {
			IArosCost BasicMachineMSalaryCost { get; set; }

			double QUANTITY { get; }
			IArosCost SUM { get; }				// не учитывает коэффициенты итоговых затрат, , используется для определения соотношений зп/м затрат

			IArosCost R_SALARY { get; }			// зарплата рабочих
			IArosCost MACHINE { get; }			// маш-смены

			IArosCost M_SALARY { get; }			// зарпалта машинистов
			IArosCost EQUIPMENT { get; }		// оборудование

			IArosCost BASIC_MATERIAL { get; }	// основные материалы
			IArosCost MATERIAL { get; }			// все матерьялы кроме оборудования и основных

			IArosCost MATERIAL_RESOURCE { get; }	// некоторые материалы
			IArosCost MAIN_MATERIAL_RESOURCE { get; }	// некоторые основные материалы

			IArosCost R_JOB { get; }
			IArosCost M_JOB { get; }


			IArosCost SUM_DIRECT_COST { get; }	// без коэффициентов! прямые введенные затраты без накруток (при расчете позиции отчетов по труду и материалам ч/з коэффициенты)


			IArosCost FOT { get; }
			IArosCost FOT_M { get; }			// зарплата машинистов


			IArosCost LABOUR { get; }
			IArosCost R_MATERIAL { get; }
			IArosCost LABOUR_M { get; }			// трудоемкость машинистов


			// токмо окончания сметы
			IArosCost LINE_ENDING_NR { get; }
			IArosCost LINE_ENDING_SP { get; }
			IArosCost LINE_ENDING_ZU { get; }



			/// <summary>
			/// A plain double, unlike the IArosCost members around it.
			/// </summary>
			double VAT_CURRENT { get; }


			IArosCostComponents Add(IArosCostComponents cost);
			IArosCostComponents Sub(IArosCostComponents cost);

			IArosCostComponents New();
			IArosCostComponents Clone();
		}





		/// <summary>
		/// Holds one double. Binary rounding applies, so 0.1 + 0.2 stored here is not exactly 0.3
		/// and comparisons need a tolerance.
		/// </summary>
		public interface IArosJustCost {
			double EXACT { get; set; }
		}

	}
#endregion



#region модели данных
	namespace TableTemplate {
		/// <summary>
		/// Carries a form, a Guid, a row kind and a grid row. The fields are readonly, so only a
		/// constructor can set them.
		/// </summary>
		public class Table_Row_EventArgs : EventArgs {
			private readonly System.Windows.Forms.Form _form;
			private readonly Guid _id;
			private readonly Enums.FileSystemItems _type_row;
			private readonly System.Windows.Forms.DataGridViewRow rowy;

			public Table_Row_EventArgs(System.Windows.Forms.Form form, Guid id, Enums.FileSystemItems type_row, System.Windows.Forms.DataGridViewRow row) {
				_form = form; _id = id; _type_row = type_row; rowy = row;
			}

			public System.Windows.Forms.Form Form { get { return _form; } }
			public Guid ID { get { return _id; } }
			public Enums.FileSystemItems Type_Row { get { return _type_row; } }
			public System.Windows.Forms.DataGridViewRow Row { get { return rowy; } }
		}


		/// <summary>
		/// _name and _id are fixed once constructed. ID_Parent and has_children are public fields
		/// that any handler can change later.
		/// </summary>
		public class Table_Folder_EventArgs : EventArgs {
			private readonly string _name;
			private readonly Guid _id;

			public Guid ID_Parent;
			public bool has_children;
		}
	}
#endregion



	namespace Find {
		/// <summary>
		/// Carries the Guid of a search hit in a readonly field, which only a constructor can set.
		/// </summary>
		public class FindGoEventArgs : EventArgs {
			private readonly Guid _id;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FindGoEventArgs(Guid id) { _id = id; }

			public Guid Id { get { return _id; } }
		}
	}
}
