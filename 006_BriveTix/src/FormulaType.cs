/*
 * Enumerates the three kinds of cell content, with fixed values 0–2.
 */
namespace BriveTix
{
	public enum FormulaType
	{
		Number = 0,
		Formula = 1,
		Error = 2
	}
}
