/*
 * Defines three enumerations used across estimating. The first tags the kind of estimate document,
 * the second picks the print form of an estimate, and the third classifies each line item inside
 * an estimate.
 */
using System;

namespace ZalviRix
{
	/// <summary>
	/// Типы документов
	/// </summary>
	public enum CaltabexDocumentType
	{
		/// <summary>
		/// Unknown is 0, so an unset field of this type reads as Unknown.
		/// </summary>
		Unknown = 0,
		Estimate = 1,
		Act = 2,
		Object = 3,
		Composite = 4
	}

	/// <summary>
	/// Типы печатаемых форм
	/// </summary>
	[Serializable]
	public enum CaltabexEstimatePrintForm : byte
	{ 
		/// <summary>
		/// The enum is stored as a byte and marked Serializable, so values must stay below 256.
		/// After N2 = 1 every member takes the next number: N4 is 2, ResourceWithSections is 4 and
		/// N5 is 17. Inserting a member in the middle shifts every later value.
		/// </summary>
		Unknown = 0,
		/// <summary>
		///  "Об утверждении первичной учетной документации по учету работ в капитальном строительстве и ремонтно-строительных работ"
		/// </summary>
		N2 = 1,
		/// <summary>
		/// Проектные работы
		/// </summary>
		N4,
		/// <summary>
		/// Строительные работы
		/// </summary>
		N4Standart,
		ResourceWithSections,
		ResourceWithoutSections,
		ResourceMDS,
		/// <summary>
		/// Проектные РАБОТЫ
		/// </summary>
		Moskow1ab,
		/// <summary>
		/// Строительные РАБОТЫ
		/// </summary>
		Moskow1ba,
		/// <summary>
		/// Строительньные РАБОТЫ (в ведомостях смет)
		/// </summary>
		Moskow1V,
		ResourceN4,
		ResourceN4Short,
		idSuaN4,
		Form4t,
		Minregion1,
		Minregion1a,
		ACTN2KS3,
		N5
	}

	/// <summary>
	/// Типы элементов сметы
	/// </summary>
	public enum EstimateTypesItems
	{
		LocalEstimateItem = 0,
		Razdel = 1,
		LocalSmeta = 2,
		RaschetnayaStroka = 3,
		RazdelKoef = 4,
		RazdelIndex = 5,
		RazdelEnding = 6,
		RazdelItogo = 7,
		RazdelItogoAfterItogo = 8,
		SmetaKoef = 9,
		SmetaIndex = 10,
		SmetaEnding = 11,
		VozvratnayaSumma = 12,
		SmetaItogo = 13,
		/// <summary>
		/// Values are explicit and not grouped by kind: LocalSmeta_Connected is 14 and
		/// SmetaItogoBeforeItogo is 15, after SmetaItogo at 13.
		/// </summary>
		LocalSmeta_Connected = 14,
		SmetaItogoBeforeItogo = 15
	}
}
