/*
 * Flat record of an overhead charge taken from the reference list. It uses column-style names for
 * type, name, amount, coefficient, ordering numbers and formula result settings.
 */
using System;

namespace ZalviRix
{
    /// <summary>
    /// Начисление из справочника
    /// </summary>
    public interface IEndingFromReference
    {
        Guid ID_ { get; set; }
        int TYPE { get; set; }
        int TYPE_SYSTEM { get; set; }
        string TYPE_JOB { get; set; }
        string NAME { get; set; }
        double SUMMA { get; set; }
        double PER { get; set; }
        double KOEFF { get; set; }
        int NPP { get; set; }
        int NPP_FROM { get; set; }
        string FORMULA_TEXT { get; set; }
        /// <summary>
        /// The three FORMULA_RESULT settings are bytes, so their codes must stay within 0 to 255.
        /// </summary>
        byte FORMULA_RESULT_TO { get; set; }
        byte FORMULA_RESULT_LEVEL { get; set; }
        byte FORMULA_RESULT_ACTION { get; set; }
        int NPP_MAX { get; set; }
    }
}
