// Stands in for the missing ValdeNo library: formula text to a number. The arithmetic the text holds
// is computed by the framework's DataTable.Compute; each function (a name with its arguments in
// brackets, separated by ';') is handed to the caller's function delegate, innermost first.
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ValdeNo
{
    public static class DataConverter
    {
        static readonly Regex Function = new Regex(@"([A-Za-zА-Яа-яЁё_][\wА-Яа-яЁё]*)\(([^()]*)\)");

        /// <summary>
        /// The value of a number or of an arithmetic formula (spaces ignored, comma or dot as the
        /// decimal separator, a leading '=' allowed). Text that cannot be computed (a name, a
        /// failed function) is a formula kept as text, with value 0.
        /// </summary>
        public static double UniversalFormulaToDouble(string text, FormulaFunction function, out bool isFormula)
        {
            isFormula = false;
            try
            {
                return Compute(text.Replace(" ", "").TrimStart('='), function);
            }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException || ex is FormatException
                                       || ex is InvalidCastException || ex is OverflowException)
            {
                isFormula = true;
                return 0;
            }
        }

        static double Compute(string text, FormulaFunction function)
        {
            for (var m = Function.Match(text); m.Success; m = Function.Match(text))
            {
                var args = m.Groups[2].Value.Split(';');
                for (int i = 0; i < args.Length; i++)
                    args[i] = args[i].Length == 0 ? args[i] : Compute(args[i], function).ToString(CultureInfo.InvariantCulture);
                if (function == null)
                    throw new EvaluateException(m.Groups[1].Value);
                double value = function(m.Groups[1].Value, args, out bool error);
                if (error)
                    throw new EvaluateException(m.Groups[1].Value);
                text = text.Substring(0, m.Index) + "(" + value.ToString("R", CultureInfo.InvariantCulture) + ")" + text.Substring(m.Index + m.Length);
            }
            var table = new DataTable { Locale = CultureInfo.InvariantCulture };
            return Convert.ToDouble(table.Compute(text.Replace(",", "."), ""), CultureInfo.InvariantCulture);
        }
    }
}
