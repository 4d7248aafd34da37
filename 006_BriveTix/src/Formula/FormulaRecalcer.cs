/*
 * Evaluates quantity and ending formula text into a number and a type (Number, Formula or Error).
 * It also checks whether a formula is acceptable. Evaluation goes through a universal converter,
 * which calls back into the server's estimate calculator for functions. Blank text always
 * evaluates to the number 0.
 */
using System;
using System.Runtime.CompilerServices;
using static BriveTix.Recalcer;
using ArosCore.Classes;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces;
using ServerAssembly;

namespace BriveTix.Formula
{
    /// <summary>
    /// Holds the numeric value, the classification and the normalized text of one evaluation.
    /// </summary>
    public struct CalcFormulaRezult
    {
        public double Rezult { get; set; }

        public FormulaType Type { get; set; }

        public string OutputFormula { get; set; }

        /// <summary>
        /// For Formula results only the text is compared; for any other type only the numeric value
        /// is compared.
        /// </summary>
        public bool IsEqualOrError(double value, string formula)
        {
            if (Type == FormulaType.Formula)
                return formula == OutputFormula;

            return Rezult == value;
        }
    }


    public static class FormulaRecalcer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CalcFormulaRezult CalcFormula(this string formula)
        {
            // Blank or whitespace-only input is returned as Number 0 with the text "0", without
            // calling the converter.
            if (string.IsNullOrWhiteSpace(formula) || string.IsNullOrWhiteSpace(formula.Trim()))
                return new CalcFormulaRezult()
                {
                    Rezult = 0,
                    Type = FormulaType.Number,
                    OutputFormula = "0"
                };

            bool outFormula;
            var result = ValdeNo.DataConverter.UniversalFormulaToDouble(formula, FormulaDelegate, out outFormula);

            // If the converter reports a formula, the text is kept as it is: a leading "=" makes
            // it Formula, otherwise Error, with Rezult 0.
            if (outFormula)
                return new CalcFormulaRezult()
                {
                    Rezult = 0,
                    Type = formula.StartsWith("=") ? FormulaType.Formula : FormulaType.Error,
                    OutputFormula = formula
                };

            // After commas become dots and spaces are removed, the text is parsed to tell a
            // literal zero apart from a failed evaluation. "0" is a Number, but text that
            // evaluates to 0 without being a zero literal is an Error. Any non-zero result is a
            // Number, and OutputFormula is that result with commas replaced by dots.
            var iszero = double.TryParse(formula.Replace(",", ".").Replace(" ", ""), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double formular);

            return new CalcFormulaRezult()
            {
                Rezult = result,
                Type = formula.StartsWith("=") ? FormulaType.Formula : iszero && formular == 0 ? FormulaType.Number : result != 0 ? FormulaType.Number : FormulaType.Error,
                OutputFormula = result.ToString().Replace(",", ".")
            };
        }


        /// <summary>
        /// Any exception counts as incorrect; every type except Error counts as correct.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCorrectFormula(this string formula, Dictionary<string, double> variables)
        {
            try
            {
                return formula.CalcFormula().Type != FormulaType.Error;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        
        /// <summary>
        /// Only Formula results count, so a plain number such as "5" is rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCorrectFormula(this string formula, IEnumerable<string> variables)
        {
            var rezult = formula.CalcFormula();
            
            return rezult.Type == FormulaType.Formula;
        }
        
        /// <summary>
        /// Both plain numbers and Formula results are accepted; only Error is rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCorrectEndingFormula(this string formula, IEnumerable<string> variables)
        {
            var rezult = formula.CalcFormula();

            return rezult.Type == FormulaType.Number || rezult.Type == FormulaType.Formula;
        }
        
       
        /// <summary>
        /// Each variable has spaces removed and commas changed to dots before the server calculator
        /// evaluates the function. The calculator's extra out value is discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double FormulaDelegate(string func, string[] vars, out bool error)
        {
            return GetAssembleData.GetServerAssembly().EstimateCalculator.CalculateFormula(func,
                vars.Select(i => i.Replace(",", ".").Replace(" ", "")).ToArray(), out error, out int cSum);
        }
    }
}
