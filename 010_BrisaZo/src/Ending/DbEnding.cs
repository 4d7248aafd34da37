/*
 * Holds one charge record read by DbEndingList. IdParent is nullable, so a record may have no
 * parent.
 */
using System;
using CaltabexLib.Data;

namespace BrisaZo.Ending
{
	public struct DbEnding
	{
		public Guid Id { get; set; }
		public Guid? IdParent { get; set; }
		public int EndingType { get; set; }
		public int TypeSystem { get; set; }
		public String Type { get; set; }
		public String Name { get; set; }
		public double Summa { get; set; }
		public double Per { get; set; }
		public double Coef { get; set; }
		public int NppFrom { get; set; }
		public String FormulaText { get; set; }
		public int FormulaRezult { get; set; }
		public int FormulaCostLevel { get; set; }
		public int FormulaAction { get; set; }
	}
}
