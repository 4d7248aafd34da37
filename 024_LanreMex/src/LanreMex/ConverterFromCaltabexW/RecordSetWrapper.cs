/*
 * Holds no state or behaviour; it has only a public parameterless constructor.
 */
using System.Diagnostics.CodeAnalysis;
using DaNetZinh.MsAdoDb;

namespace LanreMex.ConverterFromCaltabexW {
	internal class RecordSetWrapper {
		#region _ConsoleGroup_
		#region _Constructor_

		public RecordSetWrapper() { }

		#endregion _Constructor_
		#endregion _ConsoleGroup_
	}
}
