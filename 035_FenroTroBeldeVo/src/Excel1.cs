/*
 * Exposes a spreadsheet application through a subclass of Application, passing workbooks, sheets
 * and ranges between calls as untyped object handles, so a caller threads the object from one call
 * into the next. Application-wide switches are bool, int and string properties, and the nested
 * SavedProperties class mirrors them field for field. Option classes carry open, sheet and extra
 * settings, and nested abstract classes publish int constants that are set once in static
 * constructors. Every method is marked NoInlining, so the JIT keeps each one a real call, and each
 * member as written returns a fixed value or does nothing.
 */
using System;
using System.Runtime.CompilerServices;

namespace FenroTro.BeldeVo
{
	/// <summary>
	/// Overrides three hooks of Application: Release and AssignVersionHigh return without doing
	/// anything, and IsVersionSupported answers true for every version.
	/// </summary>
	public class Excel1 : Application
	{
		public Excel1() : base("Excel.Application")
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Release()
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void AssignVersionHigh()
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool IsVersionSupported()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Open(string FileName, Excel1.ArgsOpen Args)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Add(string FileName)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Worksheets(object Workbook)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object OpenSheet(object Workbook, Excel1.ArgsOpenSheet Args)
		{
			return null;
		}

		/// <summary>
		/// The getter always yields null and the setter ignores the assigned value, so a write is
		/// not seen by a later read.
		/// </summary>
		public object ActiveWindow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				return;
			}
		}

		public object ActiveSheet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		/// <summary>
		/// This overload and the next take the owning sheet as an explicit argument, while the two
		/// address-only overloads below take no sheet at all; all four return null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Range(object sheet, string address)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Range(object sheet, string address, string address2)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Range(string address)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Range(string address, string address2)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Cells(object owner)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object UsedRange(object owner)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Height(object owner)
		{
			return null;
		}

		/// <summary>
		/// Direction is an int, the same type as the xlDirection fields, so those constants pass
		/// here without a cast; the result is null for any input.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object End(object owner, int Direction)
		{
			return null;
		}

		/// <summary>
		/// Returns 0 for any owner, so a caller using it as a row number or a count gets zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Row(object owner)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Value(string address)
		{
			return null;
		}

		/// <summary>
		/// Both selection methods return at once without reading their argument, so a null range or
		/// empty address causes no error here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SelectRange(object range)
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SelectCell(string address)
		{
			return;
		}

		/// <summary>
		/// Takes the workbook handle apart from its ArgsOpenEx options and returns without reading
		/// either.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyArgsOpenEx(object Workbook, Excel1.ArgsOpenEx Args)
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Close(object Workbook)
		{
			return;
		}

		public object Workbooks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		/// <summary>
		/// The getter always returns true and the setter drops its value; ScreenUpdating,
		/// Interactive and TransitionNavigKeys below follow the same pattern.
		/// </summary>
		public bool DisplayAlerts
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				return;
			}
		}

		public bool ScreenUpdating
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				return;
			}
		}

		public bool Interactive
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				return;
			}
		}

		/// <summary>
		/// Typed int, like the xlCalculation fields; it always reads 0 whatever was last assigned.
		/// </summary>
		public int Calculation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				return;
			}
		}

		/// <summary>
		/// Always reads null, so callers that concatenate or compare this key must allow for null.
		/// </summary>
		public string TransitionMenuKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				return;
			}
		}

		public bool TransitionNavigKeys
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				return;
			}
		}

		/// <summary>
		/// Typed int, like the xlFileFormat fields; it always reads 0 whatever was last assigned.
		/// </summary>
		public int DefaultSaveFormat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				return;
			}
		}

		private object _Workbooks;

		private readonly Excel1.SavedProperties _SavedProperties;

		/// <summary>
		/// Holds one field for each switchable application property, with the same names and types
		/// as the Excel1 properties, plus the owning Excel1 given at construction; the fields are
		/// protected, so only subclasses can read or set them.
		/// </summary>
		protected class SavedProperties
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal SavedProperties(Excel1 excel)
			{
				Owner = excel;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void Release()
			{
			}

			private readonly Excel1 Owner;

			protected bool DisplayAlerts;

			protected bool ScreenUpdating;

			protected bool Interactive;

			protected int Calculation;

			protected string TransitionMenuKey;

			protected bool TransitionNavigKeys;

			protected int DefaultSaveFormat;
		}

		/// <summary>
		/// Each constructor adds one parameter to the one before (ReadOnly, then Password, then
		/// AddToMru); the backing fields are typed object and internal, so only this assembly
		/// reaches them.
		/// </summary>
		public class ArgsOpen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArgsOpen()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArgsOpen(bool ReadOnly)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArgsOpen(bool ReadOnly, string Password)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArgsOpen(bool ReadOnly, string Password, bool AddToMru)
			{
			}

			internal object _ReadOnly;

			internal object _Password;

			internal object _AddToMru;
		}

		/// <summary>
		/// Name is the only required argument, and each longer constructor adds DeleteOther and
		/// then DisplayAutomaticPageBreaks; the values sit in internal object fields.
		/// </summary>
		public class ArgsOpenSheet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArgsOpenSheet(string Name)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArgsOpenSheet(string Name, bool DeleteOther)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArgsOpenSheet(string Name, bool DeleteOther, bool DisplayAutomaticPageBreaks)
			{
			}

			internal object _Name;

			internal object _DeleteOther;

			internal object _DisplayAutomaticPageBreaks;
		}

		/// <summary>
		/// UpdateRemoteReferences is required and DisplayGridlines is optional; both are kept as
		/// internal object fields.
		/// </summary>
		public class ArgsOpenEx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArgsOpenEx(bool UpdateRemoteReferences)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArgsOpenEx(bool UpdateRemoteReferences, bool DisplayGridlines)
			{
			}

			internal object _UpdateRemoteReferences;

			internal object _DisplayGridlines;
		}

		/// <summary>
		/// Abstract with a protected constructor, so it is never created directly and serves only
		/// as a holder for its static fields.
		/// </summary>
		public abstract class xlWindowState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected xlWindowState()
			{
			}

			/// <summary>
			/// Runs once, before the first access to any field, and fills each field with the
			/// result of xlFormatInt on a literal; the fields remain public and writable, so a
			/// later assignment changes the value for every reader.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static xlWindowState()
			{
				xlMinimized = xlFormatInt(4294963156u);
				xlMaximized = xlFormatInt(4294963159u);
				xlNormal = xlFormatInt(4294963153u);
			}

			public static int xlMinimized;

			public static int xlMaximized;

			public static int xlNormal;
		}

		public abstract class xlCalculation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected xlCalculation()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static xlCalculation()
			{
				// Same one-time pattern: each calculation mode comes from xlFormatInt applied to
				// its own literal, and Excel1.Calculation takes the same int type.
				xlCalculationAutomatic = xlFormatInt(4294963191u);
				xlCalculationManual = xlFormatInt(4294963161u);
				xlCalculationSemiautomatic = xlFormatInt(2u);
			}

			public static int xlCalculationAutomatic;

			public static int xlCalculationManual;

			public static int xlCalculationSemiautomatic;
		}

		public abstract class xlFileFormat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected xlFileFormat()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static xlFileFormat()
			{
				// Fills every file-format field in a single pass through xlFormatInt; the values
				// are the int type used by DefaultSaveFormat.
				xlAddIn = xlFormatInt(18u);
				xlCSV = xlFormatInt(6u);
				xlCSVMac = xlFormatInt(22u);
				xlCSVMSDOS = xlFormatInt(24u);
				xlCSVWindows = xlFormatInt(23u);
				xlDBF2 = xlFormatInt(7u);
				xlDBF3 = xlFormatInt(8u);
				xlDBF4 = xlFormatInt(11u);
				xlDIF = xlFormatInt(9u);
				xlExcel2 = xlFormatInt(16u);
				xlExcel2FarEast = xlFormatInt(27u);
				xlExcel3 = xlFormatInt(29u);
				xlExcel4 = xlFormatInt(33u);
				// xlExcel5 and the next field, xlExcel7, are built from the same literal, 39u, so
				// they cannot be told apart by their argument.
				xlExcel5 = xlFormatInt(39u);
				xlExcel7 = xlFormatInt(39u);
				xlExcel9795 = xlFormatInt(43u);
				xlExcel4Workbook = xlFormatInt(35u);
				xlIntlAddIn = xlFormatInt(26u);
				xlIntlMacro = xlFormatInt(25u);
				// Built from the same literal as xlWindowState.xlNormal.
				xlWorkbookNormal = xlFormatInt(4294963153u);
				xlSYLK = xlFormatInt(2u);
				xlTemplate = xlFormatInt(17u);
				xlCurrentPlatformText = xlFormatInt(4294963138u);
				xlTextMac = xlFormatInt(19u);
				xlTextMSDOS = xlFormatInt(21u);
				xlTextPrinter = xlFormatInt(36u);
				xlTextWindows = xlFormatInt(20u);
				xlWJ2WD1 = xlFormatInt(14u);
				xlWK1 = xlFormatInt(5u);
				xlWK1ALL = xlFormatInt(31u);
				xlWK1FMT = xlFormatInt(30u);
				xlWK3 = xlFormatInt(15u);
				xlWK4 = xlFormatInt(38u);
				xlWK3FM3 = xlFormatInt(32u);
				xlWKS = xlFormatInt(4u);
				xlWorks2FarEast = xlFormatInt(28u);
				xlWQ1 = xlFormatInt(34u);
				xlWJ3 = xlFormatInt(40u);
				xlWJ3FJ3 = xlFormatInt(41u);
			}

			public static int xlAddIn;

			public static int xlCSV;

			public static int xlCSVMac;

			public static int xlCSVMSDOS;

			public static int xlCSVWindows;

			public static int xlDBF2;

			public static int xlDBF3;

			public static int xlDBF4;

			public static int xlDIF;

			public static int xlExcel2;

			public static int xlExcel2FarEast;

			public static int xlExcel3;

			public static int xlExcel4;

			public static int xlExcel5;

			public static int xlExcel7;

			public static int xlExcel9795;

			public static int xlExcel4Workbook;

			public static int xlIntlAddIn;

			public static int xlIntlMacro;

			public static int xlWorkbookNormal;

			public static int xlSYLK;

			public static int xlTemplate;

			public static int xlCurrentPlatformText;

			public static int xlTextMac;

			public static int xlTextMSDOS;

			public static int xlTextPrinter;

			public static int xlTextWindows;

			public static int xlWJ2WD1;

			public static int xlWK1;

			public static int xlWK1ALL;

			public static int xlWK1FMT;

			public static int xlWK3;

			public static int xlWK4;

			public static int xlWK3FM3;

			public static int xlWKS;

			public static int xlWorks2FarEast;

			public static int xlWQ1;

			public static int xlWJ3;

			public static int xlWJ3FJ3;
		}

		public abstract class xlDirection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected xlDirection()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static xlDirection()
			{
				// Four directions, each from xlFormatInt on its own literal, for use as the int
				// Direction argument of End.
				xlDown = xlFormatInt(4294963175u);
				xlToLeft = xlFormatInt(4294963137u);
				xlToRight = xlFormatInt(4294963135u);
				xlUp = xlFormatInt(4294963134u);
			}

			public static int xlDown;

			public static int xlToLeft;

			public static int xlToRight;

			public static int xlUp;
		}
	}
}
