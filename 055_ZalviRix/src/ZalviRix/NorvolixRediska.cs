/*
 * Provides a linear membership test for int arrays and a catalogue of numeric field ids for
 * estimates, sections, prices and resources. Many ids are also given as decimal text in
 * IDs.Strings, so the same id is available wherever an int or a string is expected.
 */
using System;
using System.Linq;

namespace ZalviRix
{
    public static class NorvolixRediska
    {
        /// <summary>
        /// Есть ли в массиве определённое значение
        /// </summary>
        /// <param name="intTest">Значение для проверки</param>
        /// <param name="intArr">Массив</param>
        public static bool IsIntInArray(int intTest, int[] intArr)
        {
            // Any scans from the start and stops at the first match, so the cost grows with the
            // array length. An empty array gives false, and a null array makes Any throw
            // ArgumentNullException. Example: testing 5 against {1, 5, 5} returns true after two
            // comparisons.
            return intArr.Any(i => i == intTest);
        }

        #region IDs

        /// <summary>
        /// Ids are compile-time constants, so their values are copied into callers at build time,
        /// and changing one means rebuilding every assembly that uses it. Each level keeps its ids
        /// in a short run: Estimate uses 12 and 13 for its coefficients, 14 for Ending and 15 for
        /// Sum; Section uses 25, 26, 27 and 28; Price uses 34, 35, 36 and 37. Some names share a
        /// value: ResourceSalarySuaE and ResourceSalarySuaR are both 30, and ResourceSalaryR and
        /// ResourceSalaryM are both 31, so the id alone cannot tell those pairs apart.
        /// </summary>
        public static class IDs
        {
            #region строковые поля и поля с типом int

            /*поле имя смета в таблице фонарь - 15 */
            public const int Estimate_Sum = 15;

            /*поле имя смета в таблице проект - 11 */
            public const int Section = 11;

            /*поле имя раздел в таблице проект - 28 */
            public const int Section_Sum = 28;

            /*поле имя цена в таблице расценка - 22 */
            public const int Price = 22;

            //Базовый ресурс эквипмент - 231 - Машина
            public const int BasicMachineOut = 24;
            /// <summary>
            /// Basic resources come in Out and In sets. Material, machine and equipment are 23, 24
            /// and 231 for Out, and 321, 323 and 322 for In. No fixed offset links the two sets, so
            /// each id must be looked up by name.
            /// </summary>
            public const int BasicMaterialOut = 23;
            public const int BasicEquipmentOut = 231;
            public const int BasicMachineIn = 323;
            public const int BasicMaterialIn = 321;
            public const int BasicEquipmentIn = 322;

            /*поле имя смета в таблице фонарь - 30 */
            public const int ResourceSalarySuaE = 30;

            /*поле имя смета в таблице фонарь - 30 */
            public const int ResourceSalarySuaR = 30;

            /* ЗП - 31 */
            public const int ResourceSalaryR = 31;

            /* ЗП - 31 */
            public const int ResourceSalaryM = 31;

            /* Маш - 33 */
            public const int ResourceMachine = 33;

            /* Обор - 324 */
            public const int ResourceEquipment = 324;

            /* Мат - 32 */
            public const int ResourceMaterial = 32;

            /*поле коэф для цена - 34 */
            public const int KoeffH_Price = 34;

            /*поле коэф для цена - 37 */
            public const int KoeffD_Price = 37;

            /*поле коэф для цена - 35 */
            public const int KoeffB_Price = 35;

            /*поле коэф для раздел - 25 */
            public const int KoeffH_Section = 25;

            /*поле коэф для раздел - 26 */
            public const int KoeffB_Section = 26;

            /*поле коэф для Смета - 12 */
            public const int KoeffH_Estimate = 12;

            /*поле коэф для Смета - 13 */
            public const int KoeffB_Estimate = 13;


            /*поле итоговая ст. для цена - 36 */
            public const int Ending_Price = 36;

            /*поле итоговая ст. для цена - 27 */
            public const int Ending_Section = 27;

            /*поле итоговая ст. для цена - 14 */
            public const int Ending_Estimate = 14;
            #endregion

            #region Строки
            /// <summary>
            /// Repeats a subset of the int ids as decimal text, for example Section "11" and
            /// Ending_Price "36". Estimate_Sum, Section_Sum and the salary ids have no string form.
            /// Each pair must be edited together, since nothing ties a string to its int.
            /// </summary>
            public static class Strings
            {
                /*поле имя смета в таблице проект */
                public const String Section = "11";

                /*поле имя цена в таблице расценка */
                public const String Price = "22";

                //Базовый ресурс эквипмент - 231
                public const String BasicMachineOut = "24";
                public const String BasicMaterialOut = "23";
                public const String BasicEquipmentOut = "231";
                public const String BasicMachineIn = "323";
                public const String BasicMaterialIn = "321";
                public const String BasicEquipmentIn = "322";

                /* Маш */
                public const String ResourceMachine = "33";

                /* Обор */
                public const String ResourceEquipment = "324";

                /* Мат */
                public const String ResourceMaterial = "32";


                /*поле итоговая ст. для цена - 36 */
                public const String Ending_Price = "36";

                /*поле итоговая ст. для цена - 27 */
                public const String Ending_Section = "27";

                /*поле итоговая ст. для цена - 14 */
                public const String Ending_Estimate = "14";


                /*поле коэф для цена */
                public const String KoeffH_Price = "34";

                /*поле коэф для цена */
                public const String KoeffD_Price = "37";

                /*поле коэф для цена */
                public const String KoeffB_Price = "35";

                /*поле коэф для раздел */
                public const String KoeffH_Section = "25";

                /*поле коэф для раздел */
                public const String KoeffB_Section = "26";

                /*поле коэф для Смета */
                public const String KoeffH_Estimate = "12";

                /*поле коэф для Смета */
                public const String KoeffB_Estimate = "13";
            }
            #endregion
        }

        #endregion
    }
}
