// Stands in for the missing ValdeNo library: text to a number. Formula evaluation belongs to the
// estimate calculator, which is not in the repository: this stand-in reads numbers and reports
// everything else as a formula, without evaluating it.
using System.Globalization;

namespace ValdeNo
{
    public static class DataConverter
    {
        /// <summary>
        /// A number (spaces ignored, comma or dot as the decimal separator) is its value and not a
        /// formula; any other text is a formula, with value 0.
        /// </summary>
        public static double UniversalFormulaToDouble(string text, FormulaFunction function, out bool isFormula)
        {
            isFormula = !double.TryParse(text.Replace(" ", "").Replace(",", "."), NumberStyles.Float,
                CultureInfo.InvariantCulture, out double value);
            return isFormula ? 0 : value;
        }
    }
}
