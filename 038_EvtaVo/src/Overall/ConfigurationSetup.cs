/*
 * Holds compile-time string constants grouped in nested abstract classes. They cover number format
 * patterns and display names for work types, resource kinds, ending lines and subtotals. They also
 * cover print form titles for estimates, genitive-case descriptions of data stores for messages,
 * and one codifier group name. Apart from the names' password, read from the program's settings,
 * nothing is computed at run time: callers read each value through
 * its nesting path, for example Const.Interface.Names.Estimate.nameActs. Access differs by level.
 * Names.Estimate and its members are public. Formats, the direct members of Names and Database are
 * internal, so only code in this assembly can reach them.
 */
namespace EvtaVo.Overall
{

	/*!
	\class Overall::Const
	\brief Базовый класс для определения констант, гдавных перечислений проекта.
		Содержит типовые константы и подклассы для описания структуры константных модулей проекта.
	*/
	public abstract class Const
	{
		#region class Interface
		/*!
		\class Overall::Const::Interface
		\brief Базовый класс предназначен для объявления констант - названий унифиц.сущностей
			для любого использования.
		*/
		public abstract class Interface
		{
			#region class Formats
			/*!
			\class Overall::Const::Interface::Formats
			\brief Базовый класс предназначен для объявления констант для
				форматирования чисел,дат ,строк.
			*/
			internal abstract class Formats
			{
				/// <summary>
				/// Custom .NET numeric pattern: the 0 forces one integer digit and each # after the
				/// point shows a decimal only when it is non-zero, rounding to that many places, so
				/// 2.0 prints as "2" and 1.24 as "1.2".
				/// </summary>
				internal const string f1 = "0.#";
				/// <summary>
				/// Up to two decimals with trailing zeros dropped: 3.456 gives "3.46", 3.5 gives
				/// "3.5" and 3 gives "3".
				/// </summary>
				internal const string f2 = "0.##";
				/// <summary>
				/// Up to six decimals with trailing zeros dropped: 0.1234567 gives "0.123457" and
				/// 0.5 gives "0.5".
				/// </summary>
				internal const string ff = "0.######";
				/// <summary>
				/// Exactly two decimals, padded with zeros: 5 gives "5.00" and 5.678 gives "5.68".
				/// </summary>
				internal const string fRur = "0.00";
				/// <summary>
				/// Adds group separators and up to two decimals: 1234567.891 gives "1,234,567.89"
				/// under the invariant culture but uses a space and a comma under a Russian
				/// culture, because both separators come from the culture used for formatting.
				/// </summary>
				internal const string f2Thu = "#,##0.##";
			}
			#endregion class Formats

			#region Names
			/*!
			\class Overall::Const::Interface::Names
			\brief Базовый класс объявляет константы строк - названий объектов.
			*/
			public abstract class Names
			{
				#region Units
				internal const string unitPercent = "%";
				#endregion Units
				/// <summary>
				/// Work-type display names, written mostly as plural Russian adjectives; each is a
				/// separate literal, so no two of them share a value.
				/// </summary>
				internal const string nameConstruction = "Строительные";
				internal const string nameAssembling = "Монтажные";
				internal const string nameRepair = "Ремонтные";
				internal const string nameStartingUpAndAdjustment = "Пусконаладочные";
				internal const string nameRestoration = "Реставрационные";
				internal const string nameDesign = "Проектные";
				internal const string nameAggregative = "Укрупненные";
				internal const string nameHandling = "Погрузоразгрузочные";
				internal const string nameFreight = "Грузоперевозки";
				internal const string nameEngineeringSurvey = "Инженерно-изыскательские";
				internal const string nameRepairOfEquipment = "Ремонт оборудования";
				internal const string nameServicingAndRepairOfCity = "Техническое обслуживание и ремонт городского хозяйства";
				internal const string nameSelebrating = "Праздничное оформление города";
				internal const string nameExploitationAndRepair = "Эксплуатация и ремонт общего имущества";
				internal const string nameExploitationBudget = "Эксплуатация бюджетных объектов";
				/// <summary>
				/// From here the names are singular nouns for resource and line kinds rather than
				/// work types.
				/// </summary>
				internal const string nameMaterial = "Материал";
				internal const string nameEquipment = "Оборудование";
				internal const string nameCodificator = "Кодификатор";
				internal const string nameMechanism = "Механизм";
				internal const string namePriceList = "Прейскурант";
				/// <summary>
				/// Holds the same text as Ending.Commentary; they are separate constants, so
				/// changing one leaves the other as it is.
				/// </summary>
				internal const string nameText = "Текст";
				internal const string nameContract = "Договор";
				internal const string nameOther = "Прочее";

				#region class Ending
				/*!
				\class Overall::Const::Interface::Names::Ending
				\brief Базовый класс объявляет константы строк наименований концовочных коэффициентов.
				*/
				internal abstract class Ending
				{
					/// <summary>
					/// ITOGO is upper case and differs from sumItogo further down, so an ordinal
					/// comparison between the two does not match.
					/// </summary>
					internal const string ITOGO = "ИТОГО";
					internal const string VAT = "НДС";
					internal const string SpecNalog = "Спецналог";
					internal const string DopRashodi = "Доп.расходы";
					internal const string VozvratSum = "Возврат сумм";
					internal const string otPoslednegoItogo = "Затр.от посл.ИТОГО";
					internal const string otNPP = "Затр.от строки №...";
					internal const string otOceItogo = "Затр.от итога";
					internal const string otPryamihZatrat = "Затр.от прямых затрат";
					internal const string otFot = "Затр.от ФЗП осн.";
					internal const string otFotM = "Затр.от ФЗП осн.+маш";
					internal const string otFotBasic = "От ФОТ в базовых ценах";
					internal const string otLabourR = "Затр.от трудозатрат осн.";
					internal const string otLabourM = "Затр.от трудозатрат маш.";
					internal const string otLabourRM = "Затр.от трудозатрат осн.+маш";
					internal const string otMachine = "Затр.от экспл. машин";
					internal const string otMaterialAndEquipment = "Затр.от материалов+оборуд.";
					internal const string otMaterial = "Затр.от материалов";
					internal const string otMaterialAux = "Затр.от вспомогательных материалов";
					internal const string otMaterialBasic = "Затр.от основных материалов";
					internal const string otEquipment = "Затр.от оборудования";
					internal const string VozvratMaterial = "Возврат материалов";
					internal const string RinochniyKoeff = "Рыночный коэффициент";
					internal const string LimitirovanieZatrati = "Лимитированые затраты";
					internal const string NormativnayaTrudoemkost = "Нормативная трудоемкость";
					internal const string SmetnayaZarplata = "Сметная заработная плата";
					internal const string VneStoimosti = "Затр.вне стоимости";
					internal const string Commentary = "Текст";
					internal const string Formula = "Формула";
				}
				#endregion class Ending
				/// <summary>
				/// Subtotal captions in mixed case; each longer caption is sumItogo's text followed
				/// by a space and the scope it sums.
				/// </summary>
				internal const string sumItogo = "Итого";
				internal const string sumItogoPrice = "Итого по расценке";
				internal const string sumItogoSection = "Итого по разделу";
				internal const string sumItogoEstimate = "Итого по смете";
				/// <summary>
				/// Each ending line kind keeps four forms of its name: full, abbreviated, genitive
				/// and MoskowName. The genitive form is lower case because it is a word form for
				/// the middle of a phrase.
				/// </summary>
				internal abstract class Line_Ending
				{
					internal abstract class OverheadCosts
					{
						internal const string Name = "Накладные расходы";
						internal const string ShortName = "Накл.";
						internal const string GenitiveName = "накладных расходов";
						internal const string MoskowName = "НР";
					}

					internal abstract class EstimatedProfit
					{
						internal const string Name = "Сметная прибыль";
						internal const string ShortName = "Сметн.пр.";
						internal const string GenitiveName = "сметной прибыли";
						internal const string MoskowName = "СП";
					}

					internal abstract class WinterSurcharge
					{
						internal const string Name = "Зимнее удорожание";
						internal const string ShortName = "ЗУ";
						internal const string GenitiveName = "зимнего удорожания";
						/// <summary>
						/// Same text as ShortName here, whereas for the other two kinds MoskowName
						/// and ShortName differ.
						/// </summary>
						internal const string MoskowName = "ЗУ";
					}
				}
				/// <summary>
				/// The prefix ends with a space, and the two names below join it at compile time,
				/// giving "Затраты труда рабочих" and "Затраты труда машинистов"; without the space
				/// the words would run together.
				/// </summary>
				internal const string nameJobPrefix = "Затраты труда ";
				internal const string nameRJob = nameJobPrefix + "рабочих";
				internal const string nameMJob = nameJobPrefix + "машинистов";
				internal const string unitJob = "Чел-час";
				internal const string nameAdministrator = "Администратор";
				internal const string nameAdministrators = "Администраторы";
				// The password is the program's setting EvtaVo.ArosPass (ArosLeader.exe.config), not built in.
				internal static readonly string nameArosPass = System.Configuration.ConfigurationManager.AppSettings["EvtaVo.ArosPass"];

				#region class Estimate
				/*!
				\class Overall::Const::Interface::Names::Estimate
				\brief Класс объявляет константы строк наименований
					общих элементов для открытия смет.
				*/
				public abstract class Estimate
				{
					/// <summary>
					/// Public, unlike most members of Names, so other assemblies can use these
					/// titles. C# copies public const values into referencing assemblies at compile
					/// time, so a changed value reaches them only after they are rebuilt.
					/// </summary>
					public const string nameEstimates = "Сметы";
					public const string nameActs = "Акты";
					public const string nameEstimatesObject = "Объектные сметы";
					public const string nameEstimatesComposite = "Сводные сметы";
					public const string nameEstimate = "смета";
					public const string nameMethodBasicIndexs = "Базисно-индексные";
					public const string nameMethodResources = "Ресурсные";
					/// <summary>
					/// Several form titles share a stem and differ only in a bracketed suffix, so a
					/// prefix match cannot tell "Москва" from "Москва (1а)"; compare whole strings.
					/// </summary>
					public const string nameFormMoskow = "Москва";
					public const string nameFormMoskow1ab = "Москва (1а)";
					public const string nameFormMoskow1ba = "Москва (1б)";
					public const string nameFormMoskow1V = "Москва (1в)";
					public const string nameFormMinRegion1 = "МинРегион 1";
					public const string nameFormMinRegion1a = "МинРегион 1A";
					public const string nameFormN4 = "N4";
					public const string nameForm4t = "Форма 4т";
					public const string nameFormN4Standart = "N4 стандарт";
					public const string nameFormN2 = "N2";
					public const string nameFormResourceMDS = "Ресурсная МДС";
					public const string nameFormResourceWithoutSections = "Ресурсная";
					public const string nameFormResourceWithSections = "Ресурсная по разделам";
					public const string nameFormResourceN4 = "Ресурсная N4";
					public const string nameFormResourceN4Short = "Ресурсная N4 сокращенная";
					public const string nameFormKC3 = "КС-3";
					public const string nameFormResourceList = "Ресурсная ведомость";
					public const string nameFormM29 = "М-29";
					public const string nameFormKS6a = "Журнал КС-6а";
					public const string nameFormDeficienciesList = "Дефектная ведомость";
					public const string nameExtraReports = "Дополнительные отчеты";
					public const string nameElectroReport = "Ведомость расхода электроэнергии";
					public const string nameCompensation = "Отчет по компенсации";
					public const string nameSuaN4 = "Затраты на содержание персонала";
					public const string nameSuaN1 = "Ф№1пн";
					public const string nameM29_PR_NORM = "Материалы и объёмы работ";
					public const string nameM29_MAT = "Материалы по производственным нормам";
					public const string ACTN2KS3 = "N2 РЖД";
					public const string nameFormN5 = "N5";
					public const string nameForm1aRzhd = "Минрегион 1А РЖД";
				}
				#endregion class Estimate
			}
			#endregion Names

			#region InGenitive
			internal abstract class Database
			{
				internal abstract class Description 
				{
					/// <summary>
					/// Genitive-case descriptions of data stores for insertion into messages; RbInd
					/// and RbIndexesByDS hold identical text.
					/// </summary>
					internal abstract class InGenitive
					{
						internal const string Main = "АРОС";
						internal const string RbMain = "типовых справочников";
						internal const string RbInd = "справочника построчных индексов";
						internal const string RbIndexesByDS = "справочника построчных индексов";
						internal const string RbEnd = "справочника построчных концовок";
						internal const string RbDir = "нормативных справочников";
						internal const string RbCodificators = "кодификатора";
						/// <summary>
						/// Composite format string with one placeholder: string.Format with "05"
						/// yields "нормативного справочника 05". It is the only entry here that
						/// needs an argument.
						/// </summary>
						internal const string RbRegulations = "нормативного справочника {0}";
						internal const string PrintTemplates = "пользовательских шаблонов печати";
						internal const string DevisDepot = "хранилища сметы";
					}
				}
			}
			#endregion InGenitive
		}
		#endregion class Interface

		/*!
		\class Const::CodifConst
		\brief Базовый класс предназначен для описания строковых констант унифиц.сущностей
			в дополнение к типовому интерфейсу.
		*/
		internal class CodifConst
		{
			/// <summary>
			/// C# allows a Cyrillic identifier; its value is the same words with spaces instead of
			/// the underscore.
			/// </summary>
			public const string Пользовательские_кодификаторы = "Пользовательские кодификаторы";
		}
	}
}
