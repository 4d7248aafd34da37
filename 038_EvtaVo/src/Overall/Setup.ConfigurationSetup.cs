/*
 * Declares the remaining shared constants. These include library file names and braced GUID
 * strings, file-dialog descriptions, filters and extensions, and names of database files and
 * folders, some with format placeholders. They also include legacy table and column names, column
 * names of the estimate data table and its tree, and integer row codes for each row kind. Filters
 * are joined at compile time from a description, a bar and a pattern, which is the form the Filter
 * property of Windows Forms file dialogs expects. Patterns carrying {0} or {1} must pass through
 * string.Format before use. Some column names appear in more than one class, so a rename must be
 * repeated in each.
 */
namespace EvtaVo.Overall
{
	#region class ComAndDllNames
	/// <summary>
	/// Plain library file names without a path, and GUIDs written in the braced form that the
	/// Guid(string) constructor accepts.
	/// </summary>
	internal abstract class ComAndDllNames
	{
		internal const string dllAw2kLib = "aw2klib.dll";
		internal const string clsidAw2kAwe = "{C8A3C563-A774-4AFB-B91F-2C269AE15329}";
		internal const string iidAw2kAwe = "{B4112228-9DA2-43F8-B822-DCFD1BB9171E}";
		internal const string dllAwxDngl = "awxdngl.dll";
		internal const string clsidLiason2005 = "{6FD31F89-7CC7-40CA-A619-1E46665E180D}";
		internal const string iidLiason2005_2 = "{284CA624-CC74-4319-ABB7-9409A091FDDB}";
	}
	#endregion class ComAndDllNames

	#region File
	/*!
	\class Overall::File
	\brief Класс объявляет константы для работы со смежными файлами и базами данных.
	*/
	public abstract class File
	{
		#region FilterAll
		/// <summary>
		/// Starts with a bar so it can follow another description|pattern pair: XmlFilter +
		/// FilterAllSuffix gives "...(*.xml)|*.xml|Все файлы (*.*)|*.*", which is two entries in
		/// the dialog list.
		/// </summary>
		public const string FilterAllSuffix = "|Все файлы (*.*)|*.*";
		#endregion FilterAll

		#region AWE
		#region Extension
		/// <summary>
		/// Extensions keep their leading dot, the same form Path.GetExtension returns.
		/// </summary>
		internal const string MdbExtension = ".mdb";
		#endregion Extension

		#region Estimate
		/// <summary>
		/// Upper case, so an ordinal comparison with ".awe" does not match; AweFilter evaluates to
		/// the description followed by "|*.AWE".
		/// </summary>
		internal const string AweExtension = ".AWE";
		internal const string AweDescription = "Файлы смет АРОС-W 2000 (*.awe)";
		internal const string AweFilter = AweDescription + "|*" + AweExtension;
		#endregion Estimate

		#region MDB
		/// <summary>
		/// Same value as MdbExtension; the two are kept as separate constants.
		/// </summary>
		internal const string AweMdbExtension = ".mdb";
		internal const string AweMdbDescription = "База данных смет АРОС-W 2000 (*.mdb)";
		internal const string AweMdbFilter = AweMdbDescription + "|*" + AweMdbExtension;

		internal const string MdfExtension = ".mdf";
		internal const string MdfDescription = "Microsoft SQL Server Databases (*.mdf)";
		internal const string MdfFilter = MdfDescription + "|*" + MdfExtension;
		#endregion MDB
		#endregion AWE

		#region ANX
		/// <summary>
		/// Each file kind here follows the same trio of Extension, Description and Filter, with the
		/// filter pattern formed as "*" plus the extension. Changing an extension therefore changes
		/// its filter too, but not the description text, which repeats the extension by hand.
		/// </summary>
		internal const string AnxExtension = ".anx";
		internal const string AnxDescription = "Экспортные файлы АРОС-Лидер (*.anx)";
		internal const string AnxFilter = AnxDescription + "|*" + AnxExtension;
		#endregion ANX

		#region ANL
		/// <summary>
		/// Two extensions belong to one kind; AnlFilterE offers only *.anl.
		/// </summary>
		internal const string AnlExtension = ".anl";
		internal const string AmlExtension = ".aml";
		internal const string AnlDescriptionE = "Файлы кодификаторов (*.anl)";
		internal const string AnlDescriptionI = "Файлы кодификаторов (*.aml,*.anl)";
		internal const string AnlFilterE = AnlDescriptionE + "|*.anl";
		internal const string AnlFilterI = AnlDescriptionI + "|*.aml;*.anl" + FilterAllSuffix;
		#endregion ANL

		#region ANS
		internal const string AnsExtension = ".ans";
		internal const string AnsDescription = "Файлы смет АРОС-Лидер (*.ans)";
		internal const string AnsFilter = AnsDescription + "|*" + AnsExtension;
		#endregion ANS

		#region ANSS
		internal const string AnssExtension = ".anss";
		internal const string AnssDescription = "Файлы сводных смет АРОС-Лидер (*.anss)";
		internal const string AnssFilter = AnssDescription + "|*" + AnssExtension;
		#endregion ANSS

		#region ANSO
		internal const string AnsoExtension = ".anso";
		internal const string AnsoDescription = "Файлы объектных смет АРОС-Лидер (*.anso)";
		internal const string AnsoFilter = AnsoDescription + "|*" + AnsoExtension;
		#endregion ANSO

		#region ARP
		/// <summary>
		/// Public, unlike most of this class, so referencing assemblies compile these values in and
		/// need rebuilding after a change.
		/// </summary>
		public const string ArpExtension = ".arp";
		public const string ArpDescription = "Файлы АРПС 1.10 (*.arp,*.txt)";
		/// <summary>
		/// Semicolons put several patterns in one dialog entry, so this entry matches *.arp, *.txt
		/// and *.arps.
		/// </summary>
		public const string ArpFilter = ArpDescription + "|*" + ArpExtension + ";*.txt;*.arps";
		#endregion ARP

		#region XML
		public const string XmlExtension = ".xml";
		public const string XmlDescription = "Файлы XML Документы (*.xml)";
		public const string XmlFilter = XmlDescription + "|*" + XmlExtension;
		#endregion XML

		#region RB
		internal const string Aw2kRbDescription = "Нормативный справочник (rb*.mdb)";
		/// <summary>
		/// The pattern is a file-name mask, not just an extension: it matches only .mdb files whose
		/// names start with rb.
		/// </summary>
		internal const string Aw2kRbFilter = Aw2kRbDescription + "|rb*.mdb";
		#endregion RB

		#region RTF
		internal const string RtfExtension = ".rtf";
		internal const string RtfDescription = "Текст в формате RTF (*.rtf)";
		internal const string RtfFilter = RtfDescription + "|*" + RtfExtension;
		#endregion RTF

		#region HTML
		internal const string MhtExtension = ".mht";
		internal const string MhtmlExtension = ".mhtml";
		internal const string MhtDescription = "Веб-архив (*.mht)";
		/// <summary>
		/// One dialog entry covers both extensions declared above.
		/// </summary>
		internal const string MhtFilter = MhtDescription + "|*.mht;*.mhtml";
		#endregion HTML

		#region DOC
		internal const string DocExtension = ".doc";
		internal const string DocDescription = "Документ MS Word (*.doc)";
		internal const string DocFilter = DocDescription + "|*" + DocExtension;
		#endregion DOC

		#region ANR
		public const string AnrExtension = ".anr";
		#endregion

		#region Databases files
		/// <summary>
		/// Database file names. Each dbs...Name built from a dir...Name pattern only appends
		/// ".mdb", so "anrb{0}.mdb" formatted with "05" gives "anrb05.mdb".
		/// </summary>
		internal const string dbsMainName = "arosnet.mdb";
		internal const string dbsRbMainName = "anrbmain.mdb";
		internal const string dbsRbIndName = "anrbind.mdb";
		internal const string dbsRbInd2Name = "anrbindlist.mdb";
		internal const string dbsPrintTemplatesName = "anprntmp.mdb";
		internal const string dbsPrintTemplatesResource = "anprntmp_mdb";
		internal const string dirRbRegulationsName = "anrb{0}";
		internal const string dbsRbRegulationsName = dirRbRegulationsName + ".mdb";
		internal const string dirRbCodificatorsName = "anco{0}";
		internal const string dbsRbCodificatorsName = dirRbCodificatorsName + ".mdb";
		/// <summary>
		/// Two placeholders and leading backslashes: string.Format with "A" and "7" gives
		/// "\Indexes\A\anind7". Plain concatenation to a base folder keeps the separator, while
		/// Path.Combine would treat the leading backslash as rooted and drop the base folder.
		/// </summary>
		internal const string dirRbIndexesByDSName = "\\Indexes\\{0}\\anind{1}";
		/// <summary>
		/// Takes one argument, unlike the folder pattern above; passing here the value given there
		/// as {1} yields a file name with the same stem as that folder.
		/// </summary>
		internal const string dbsRbIndexesByDSName = "anind{0}.mdb";
		internal const string dirRbLineIndexesName = "anli{0}";
		internal const string dbsRbLineIndexesName = dirRbLineIndexesName + ".mdb";

		#region Estimates Win3
		/// <summary>
		/// Table names for the Win3 group; the extensions that follow are upper case and carry a
		/// leading dot.
		/// </summary>
		internal const string dbsEstimateTable3 = "Estimate";
		internal const string dbsActTable3 = "ActBlob";
		internal const string dbsObjectTable3 = "EstimateObject";
		internal const string dbsCompositeTable3 = "EstimateComposite";
		internal const string dbsEstimateExtension3 = ".ANE";
		internal const string dbsActExtension3 = ".ANA";
		internal const string dbsObjectExtension3 = ".ANO";
		internal const string dbsCompositeExtension3 = ".ANC";
		internal const string signatureAne = "ANE File Version 3";
		#endregion Estimates Win3

		#region DocumentsRepository
		internal const string dbsDocumentsTable = "Documents";
		/// <summary>
		/// Pattern with one placeholder: string.Format with "Object1" gives "Object1.AND".
		/// </summary>
		internal const string dbsDevisDepotName = "{0}.AND";
		#endregion DocumentsRepository

		internal const string xmlConfigFile = "DaNetAros.config";

		internal const string dirProcesses = "Processes2.0";
		internal const string dirUndo = "Undo";
		#endregion

		#region ProblemSupplement
		internal const string OpeExtension = ".ope";
		internal const string OpdExtension2 = ".opd";
		internal const string OppExtension = ".opp";
		internal const string OphExtension = ".oph";
		/// <summary>
		/// Joined at compile time to "problems.opd", using the .opd extension declared just above.
		/// </summary>
		internal const string OpfFile = "problems" + OpdExtension2;
		#endregion
	}
	#endregion File

	#region AwDatabaseSchema
	/// <summary>
	/// Names of legacy database files, tables and columns, used as written in that database.
	/// </summary>
	internal abstract class AwDatabaseSchema
	{
		/// <summary>
		/// File names include the .mdb extension; db_TechPart has none.
		/// </summary>
		internal const string db_Arosw = "arosw.mdb";
		internal const string db_Awrbend = "awrbend.mdb";
		internal const string db_TechPart = "TechPart";
		#region Names of Tables
		/// <summary>
		/// Each table value equals its identifier without the tbl_ prefix.
		/// </summary>
		internal const string tbl_R_PATH = "R_PATH";
		internal const string tbl_M_PATH = "M_PATH";
		internal const string tbl_X_PATH = "X_PATH";
		internal const string tbl_S_ACT = "S_ACT";
		internal const string tbl_S_ACT_L = "S_ACT_L";
		internal const string tbl_S_ACT_R = "S_ACT_R";
		internal const string tbl_S_ENDING = "S_ENDING";
		internal const string tbl_S_KIND = "S_KIND";
		internal const string tbl_S_KOEFF = "S_KOEFF";
		internal const string tbl_S_KOEFF_H = "S_KOEFF_H";
		internal const string tbl_S_KOEFF_H_R = "S_KOEFF_H_R";
		internal const string tbl_S_KOEFF_H_L = "S_KOEFF_H_L";
		internal const string tbl_S_M = "S_M";
		internal const string tbl_S_PATH = "S_PATH";
		internal const string tbl_S_R = "S_R";
		internal const string tbl_S_R_L = "S_R_L";
		internal const string tbl_S_SECTION = "S_SECTION";
		internal const string tbl_S_TARIFF = "S_TARIFF";
		internal const string tbl_S_X = "S_X";
		#endregion Names of Tables

		#region Names of Fields
		/// <summary>
		/// Each column value equals its identifier without the fld_ prefix. fld_ISRETURN and
		/// fld_ISRETURN_ differ only by a trailing underscore and name two distinct columns, as do
		/// K_EX_ENDING_1 to _3.
		/// </summary>
		internal const string fld_BAS = "BAS";
		internal const string fld_BASIC_MATERIAL = "BASIC_MATERIAL";
		internal const string fld_CHERTEZH = "CHERTEZH";
		internal const string fld_CODE = "CODE";
		internal const string fld_COMMENTS = "COMMENTS";
		internal const string fld_COMMON = "COMMON";
		internal const string fld_END_BY_LINE = "END_BY_LINE";
		internal const string fld_END_TYPE = "END_TYPE";
		internal const string fld_EQUIPMENT = "EQUIPMENT";
		internal const string fld_EXENDING_SCHEME_NAME = "EXENDING_SCHEME_NAME";
		internal const string fld_FIXED = "FIXED";
		internal const string fld_FLTR_KIND = "FLTR_KIND";
		internal const string fld_FONT = "FONT";
		internal const string fld_FQUANTITY = "FQUANTITY";
		internal const string fld_FULLNAME = "FULLNAME";
		internal const string fld_ID = "ID";
		internal const string fld_ID_ACT = "ID_ACT";
		internal const string fld_ID_COMPILER = "ID_COMPILER";
		internal const string fld_ID_CONTRACTOR = "ID_CONTRACTOR";
		internal const string fld_ID_CUSTOMER = "ID_CUSTOMER";
		internal const string fld_ID_EX_ENDING = "ID_EX_ENDING";
		internal const string fld_ID_EXAMINER = "ID_EXAMINER";
		internal const string fld_ID_SECTION = "ID_SECTION";
		internal const string fld_ID_SK = "ID_SK";
		internal const string fld_IS_BASIC = "IS_BASIC";
		internal const string fld_IS_CURPRICE_IN_SECTION = "IS_CURPRICE_IN_SECTION";
		internal const string fld_IS_GROUP = "IS_GROUP";
		internal const string fld_IS_M_NOT_R = "IS_M_NOT_R";
		internal const string fld_IS_PRICE_ROUND = "IS_PRICE_ROUND";
		internal const string fld_IS_PRICE_SHORT = "IS_PRICE_SHORT";
		internal const string fld_IS_PRINT_BASPRICE = "IS_PRINT_BASPRICE";
		internal const string fld_IS_PRINT_FORMULA = "IS_PRINT_FORMULA";
		internal const string fld_ID_R = "ID_R";
		internal const string fld_ID_R_KOEFF = "ID_R_KOEFF";
		internal const string fld_ID_RL = "ID_RL";
		internal const string fld_IS_TITLE_SHORT = "IS_TITLE_SHORT";
		internal const string fld_IS_ZU = "IS_ZU";
		internal const string fld_ISRETURN = "ISRETURN";
		internal const string fld_ISRETURN_ = "ISRETURN_";
		internal const string fld_K_EX_ENDING_1 = "K_EX_ENDING_1";
		internal const string fld_K_EX_ENDING_2 = "K_EX_ENDING_2";
		internal const string fld_K_EX_ENDING_3 = "K_EX_ENDING_3";
		internal const string fld_KIND = "KIND";
		internal const string fld_KOEFF = "KOEFF";
		internal const string fld_LABEL = "LABEL";
		internal const string fld_M_JOB = "M_JOB";
		internal const string fld_M_SALARY = "M_SALARY";
		internal const string fld_MACHINE = "MACHINE";
		internal const string fld_MASSA = "MASSA";
		internal const string fld_MATERIAL = "MATERIAL";
		internal const string fld_MATH_TYPE = "MATH_TYPE";
		internal const string fld_MATH_TYPE_M = "MATH_TYPE_M";
		internal const string fld_NAME = "NAME";
		internal const string fld_NOTINDEXAPPLY = "NOTINDEXAPPLY";
		internal const string fld_NOTPRINTFONTB = "NOTPRINTFONTB";
		internal const string fld_NOTPRINTHR = "NOTPRINTHR";
		internal const string fld_NPP = "NPP";
		internal const string fld_NPP_END_TO_END = "NPP_END_TO_END";
		internal const string fld_NPP_FROM = "NPP_FROM";
		internal const string fld_NPP_MANUAL = "NPP_MANUAL";
		internal const string fld_OPT = "OPT";
		internal const string fld_PARENTKOEFF = "PARENTKOEFF";
		internal const string fld_PER = "PER";
		internal const string fld_PRICE = "PRICE";
		internal const string fld_PRICE_BASOPT = "PRICE_BASOPT";
		internal const string fld_PRICE_CUROPT = "PRICE_CUROPT";
		internal const string fld_PRICE_CURSME = "PRICE_CURSME";
		internal const string fld_PRINT_FORM = "PRINT_FORM";
		internal const string fld_PRINT_RES_IN_END = "PRINT_RES_IN_END";
		internal const string fld_PRINTFONTC = "PRINTFONTC";
		internal const string fld_QUANTITY = "QUANTITY";
		internal const string fld_R_JOB = "R_JOB";
		internal const string fld_R_RANGE = "R_RANGE";
		internal const string fld_R_SALARY = "R_SALARY";
		internal const string fld_R_ZONE_CODE = "R_ZONE_CODE";
		internal const string fld_REF_TYPE = "REF_TYPE";
		internal const string fld_RES_JOB_CALC = "RES_JOB_CALC";
		internal const string fld_RM = "RM";
		internal const string fld_ROUND_PARAM = "ROUND_PARAM";
		internal const string fld_S_DATE = "S_DATE";
		internal const string fld_SHORTNAME = "SHORTNAME";
		internal const string fld_STROYKA = "STROYKA";
		internal const string fld_SUMMA = "SUMMA";
		internal const string fld_TRANSPORT = "TRANSPORT";
		internal const string fld_TRANSPORT_BAS = "TRANSPORT_BAS";
		internal const string fld_TRANSPORT_CUR = "TRANSPORT_CUR";
		internal const string fld_TYPE = "TYPE";
		internal const string fld_TYPE2 = "TYPE2";
		internal const string fld_TYPE_INDEX = "TYPE_INDEX";
		internal const string fld_UNIT = "UNIT";
		#endregion Names of Fields

		internal const int const_EquipmentID = 79;
	}
	#endregion AwDatabaseSchema

	#region Alvovio
	internal abstract class Alvovio
	{
		/// <summary>
		/// Column names whose values equal their identifiers, including one Cyrillic identifier.
		/// </summary>
		internal abstract class EstimateFields
		{
			internal const string FORMULA = "FORMULA";
			internal const string QUANTITY_FORMULA = "QUANTITY_FORMULA";
			internal const string QUANTITY_FORMULA_FOR_ACT = "QUANTITY_FORMULA_FOR_ACT";
			internal const string QUANTITY_FORMULA_FOR_ONE = "QUANTITY_FORMULA_FOR_ONE";
			internal const string IsAct = "IsAct";
			internal const string thats_koef = "thats_koef";
			internal const string ElectroExpence = "ElectroExpence";
			internal const string ActUnitPrice = "ActUnitPrice";
			internal const string KolAktBaz = "KolAktBaz";
			internal const string КонцовокиЕстьВСправочникеПриПересчётеНРиСП = "КонцовокиЕстьВСправочникеПриПересчётеНРиСП";
			internal const string FONT = "FONT";
			internal const string IS_PINK_KOEFFS = "IS_PINK_KOEFFS";
		}
	}
	#endregion Alvovio

	#region Norvolix
	internal abstract class Norvolix
	{
		internal abstract class EstimateDataTable
		{
			#region class Fields
			/// <summary>
			/// Column names of the estimate data table. Type and Sydenix_H_Object have the same
			/// text as in EstimateTreeSchema.Fields, so both classes name the same columns. Apr,
			/// Aps and App match the suffixes IntegerConst uses for its values.
			/// </summary>
			internal abstract class Fields
			{
				internal const string Type = "Type";
				internal const string TypeLetterR = "TypeLetterR";
				internal const string Sydenix_H_Object = "Sydenix_H_Object";
				internal const string ID = "ID";
				internal const string IDs = "IDs";
				internal const string IDr = "IDr";
				internal const string IDf = "IDf";
				internal const string Npr = "Npr";
				internal const string Nps = "Nps";
				internal const string Npp = "Npp";
				internal const string Npp_Internal = "Npp_Internal";
				internal const string Npf = "Npf";
				internal const string Apr = "Apr";
				internal const string Aps = "Aps";
				internal const string App = "App";
				internal const string fAll = "fAll";
				internal const string Code = "Code";
				internal const string Name = "Name";
				internal const string NameS = "NameS";
				internal const string fName = "fName";
				internal const string Kol = "Kol";
				internal const string SmetaKol = "SmetaKol";
				internal const string Edi = "Edi";
				internal const string Eito = "Eito";
				internal const string Sito = "Sito";
				internal const string Ezo = "Ezo";
				internal const string Szo = "Szo";
				internal const string Emas = "Emas";
				internal const string Smas = "Smas";
				internal const string Ezm = "Ezm";
				internal const string Szm = "Szm";
				internal const string Emat = "Emat";
				internal const string Smat = "Smat";
				internal const string Etz = "Etz";
				internal const string Etzm = "Etzm";
				internal const string Srr = "Srr";
				internal const string fVisio = "fVisio";
				internal const string fRes = "fRes";
				internal const string fKon = "fKon";
				internal const string fLon = "fLon";
				internal const string Stz = "Stz";
				internal const string Stzm = "Stzm";
				internal const string isRes = "isRes";
				internal const string isInd = "isInd";
				internal const string isKon = "isKon";
				internal const string KolIto = "KolIto";
				internal const string ValId = "ValId";
				internal const string ValKoef = "ValKoef";
				internal const string ValProc = "ValProc";
				internal const string KolProj = "KolProj";
				internal const string SumBazEd = "SumBazEd";
				internal const string SumBazCm = "SumBazCm";
				internal const string SumTekEd = "SumTekEd";
				internal const string SumTekCm = "SumTekCm";
				internal const string isBasePrice = "isBasePrice";
				internal const string isBasePriceAct = "isBasePriceAct";
				internal const string AktKol = "AktKol";
				internal const string AktSum = "AktSum";
				internal const string AktProc = "AktProc";
				internal const string OstKol = "OstKol";
				internal const string OstSum = "OstSum";
				internal const string AktTz = "AktTz";
				internal const string AktTzm = "AktTzm";
				internal const string FixPrice = "FixPrice";
				internal const string IsReturn = "IsReturn";
				internal const string IsComment = "IsComment";
				internal const string ShowManyKoeff = "ShowManyKoeff";
			}
			#endregion Fields

			#region class IntegerConst
			/// <summary>
			/// Integer codes per row kind: an ID code plus one value each for the Apr, Aps and App
			/// suffixes. For example, the estimate sum uses 15 with 4000, 0 and 0, and the section
			/// sum uses 28 with 0, 5000 and 0.
			/// </summary>
			internal abstract class IntegerConst
			{
				internal const int EstimateSum = 15;
				internal const int EstimateSumApr = 4000;
				internal const int EstimateSumAps = 0;
				internal const int EstimateSumApp = 0;
				/// <summary>
				/// Estimate coefficients come in H and B variants with their own codes (12, 13) and
				/// their own Apr values (1000, 2000).
				/// </summary>
				internal const int EstimateKoeffH = 12;
				internal const int EstimateKoeffB = 13;
				internal const int EstimateKoeffAprH = 1000;
				internal const int EstimateKoeffAprB = 2000;
				internal const int EstimateKoeffAps = 0;
				internal const int EstimateKoeffApp = 0;
				internal const int EstimateEnding = 14;
				internal const int EstimateEndingApr = 3000;
				internal const int EstimateEndingAps = 0;
				internal const int EstimateEndingApp = 0;
				internal const int SectionID = 11;
				internal const int SectionApr = 0;
				internal const int SectionAps = 0;
				internal const int SectionApp = 0;
				internal const int SectionSum = 28;
				internal const int SectionSumApr = 0;
				internal const int SectionSumAps = 5000;
				internal const int SectionSumApp = 0;
				internal const int SectionKoeffH = 25;
				internal const int SectionKoeffB = 26;
				internal const int SectionKoeffApr = 0;
				/// <summary>
				/// Section coefficients likewise split H and B, here by Aps (2000, 3000) rather
				/// than by Apr.
				/// </summary>
				internal const int SectionKoeffApsH = 2000;
				internal const int SectionKoeffApsB = 3000;
				internal const int SectionKoeffApp = 0;
				internal const int SectionEnding = 27;
				internal const int SectionEndingApr = 0;
				internal const int SectionEndingAps = 4000;
				internal const int SectionEndingApp = 0;
				internal const int PriceTopID = 22;
				internal const int PriceApr = 0;
				internal const int PriceAps = 1000;
				internal const int PriceApp = 0;
				/// <summary>
				/// All four price-top sum values are -1, unlike the other row kinds.
				/// </summary>
				internal const int PriceTopSum = -1;
				internal const int PriceTopSumApr = -1;
				internal const int PriceTopSumAps = -1;
				internal const int PriceTopSumApp = -1;
				/// <summary>
				/// Three price-coefficient codes. The App values below vary by what the coefficient
				/// applies to; those for basic machines, equipment and basic materials equal the
				/// resource App values further down (1800, 2500, 3000).
				/// </summary>
				internal const int PriceKoeffH = 34;
				internal const int PriceKoeffD = 37;
				internal const int PriceKoeffB = 35;
				internal const int PriceKoeffApr = 0;
				internal const int PriceKoeffAps = 1000;
				internal const int PriceKoeffAppH_Obsolete_ = 4000;
				internal const int PriceKoeffAppB_Obsolete = 5000;
				internal const int PriceKoeffAppH_Price = 1550;
				internal const int PriceKoeffAppB_Price = 1560;
				/// <summary>
				/// H and B share 1800 here, as they also share 2500 and 3000 below, so for these
				/// kinds only the codes 34 and 35 keep the variants apart.
				/// </summary>
				internal const int PriceKoeffAppH_BMachine = 1800;
				internal const int PriceKoeffAppB_BMachine = 1800;
				internal const int PriceKoeffAppH_Equipment = 2500;
				internal const int PriceKoeffAppB_Equipment = 2500;
				internal const int PriceKoeffAppH_BMaterial = 3000;
				internal const int PriceKoeffAppB_BMaterial = 3000;
				internal const int PriceEnding = 36;
				internal const int PriceEndingApr = 0;
				internal const int PriceEndingAps = 1000;
				/// <summary>
				/// Price endings share code 36 and Aps 1000 and differ only in App: 6000, 6010,
				/// 6020, and 6100 for the unknown case.
				/// </summary>
				internal const int PriceEndingAppNR = 6000;
				internal const int PriceEndingAppSP = 6010;
				internal const int PriceEndingAppZU = 6020;
				internal const int PriceEndingAppUnknown = 6100;
				/// <summary>
				/// Labour codes repeat: ResourceRJobID and ResourceMJobID are both 31, and the two
				/// Sua entries are both 30. Each pair is told apart only by App (1000 vs 1500, 1100
				/// vs 1200).
				/// </summary>
				internal const int ResourceRJobID = 31;
				internal const int ResourceRJobApr = 0;
				internal const int ResourceRJobAps = 1000;
				internal const int ResourceRJobApp = 1000;
				internal const int ResourceSuaEJobID = 30;
				internal const int ResourceSuaEJobApr = 0;
				internal const int ResourceSuaEJobAps = 1000;
				internal const int ResourceSuaEJobApp = 1100;
				internal const int ResourceSuaRJobID = 30;
				internal const int ResourceSuaRJobApr = 0;
				internal const int ResourceSuaRJobAps = 1000;
				internal const int ResourceSuaRJobApp = 1200;
				internal const int ResourceMJobID = 31;
				internal const int ResourceMJobApr = 0;
				internal const int ResourceMJobAps = 1000;
				internal const int ResourceMJobApp = 1500;
				internal const int ResourceMachineID = 33;
				internal const int ResourceMachineApr = 0;
				internal const int ResourceMachineAps = 1000;
				internal const int ResourceMachineApp = 2000;
				/// <summary>
				/// Basic machines, equipment and basic materials each have a top ID and a separate
				/// add ID: 24/323, 231/322 and 23/321.
				/// </summary>
				internal const int BasicMachineTopID = 24;
				internal const int BasicMachineAddID = 323;
				internal const int ResourceBasicMachineApr = 0;
				internal const int ResourceBasicMachineAps = 1000;
				internal const int ResourceBasicMachineApp = 1800;
				internal const int EquipmentTopID = 231;
				internal const int EquipmentAddID = 322;
				internal const int ResourceEquipmentApr = 0;
				internal const int ResourceEquipmentAps = 1000;
				internal const int ResourceEquipmentApp = 2500;
				internal const int BasicMaterialTopID = 23;
				internal const int BasicMaterialAddID = 321;
				internal const int ResourceBasicMaterialApr = 0;
				internal const int ResourceBasicMaterialAps = 1000;
				internal const int ResourceBasicMaterialApp = 3000;
				/// <summary>
				/// Apr 0 and Aps 1000 as for every resource, with 3500, the highest App value in
				/// this list.
				/// </summary>
				internal const int ResourceMaterialID = 32;
				internal const int ResourceMaterialApr = 0;
				internal const int ResourceMaterialAps = 1000;
				internal const int ResourceMaterialApp = 3500;
			}
			#endregion IntegerConst
		}
	}
	#endregion Norvolix

	#region AW2K Shape
	/// <summary>
	/// Column names of the estimate tree; Type and Sydenix_H_Object repeat the values in
	/// EstimateDataTable.Fields.
	/// </summary>
	internal abstract class EstimateTreeSchema
	{
		internal abstract class Fields
		{
			internal const string Sydenix_H_Object = "Sydenix_H_Object";
			internal const string Type = "Type";
			internal const string NpIt = "NpIt";
			internal const string NpRz = "NpRz";
			internal const string Id = "Id";
			internal const string IdParent = "IdParent";
		}
	}
	#endregion AW2K Shape

	#region class Ready
	/*!
	\class Ready
	\brief Класс проверяет элементы проекта на их пригодность к упаковке.
	*/
	internal abstract class Ready
	{
		internal static bool RecycleBin(CommonTypes.Environment.Enums.Tables table)
		{
			return true;
		}
	}
	#endregion
}
