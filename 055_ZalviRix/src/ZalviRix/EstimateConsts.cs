/*
 * Defines integer type codes for estimate tree nodes and resource lines, predicate helpers that
 * classify a raw code, and matching drag-format strings. Codes cluster by level: Section 11 with
 * estimate-level codes 12 to 15, section-level codes 25 to 28, and price-level codes 34 to 37.
 * Resource codes lie between these ranges, and the In variants sit at 321 to 324. Each Drag string
 * is Prefix followed by the decimal form of the same-named code.
 */
namespace ZalviRix
{
    using System.Runtime.CompilerServices;

    public abstract class EstimateConsts
    {
        public const int Section = 11;
        public const int Price = 0x16;
        public const int Job = 0x1f;
        /// <summary>
        /// Each basic resource has an Out code and a separate In code: machines 24 and 323,
        /// materials 23 and 321, equipment 231 and 322. Auxiliary machines, materials and equipment
        /// use 33, 32 and 324.
        /// </summary>
        public const int BasMachineOut = 0x18;
        public const int BasMachineIn = 0x143;
        public const int AuxMachine = 0x21;
        public const int BasEquipmentOut = 0xe7;
        public const int BasEquipmentIn = 322;
        public const int AuxEquipment = 0x144;
        public const int BasMaterialOut = 0x17;
        public const int BasMaterialIn = 0x141;
        public const int AuxMaterial = 0x20;
        /// <summary>
        /// Coefficient codes come in H and B kinds at each level: 34 and 35 for a price, 25 and 26
        /// for a section, 12 and 13 for the estimate. Only the price level also has KoeffD, at 37.
        /// </summary>
        public const int KoeffH_Price = 0x22;
        public const int KoeffD_Price = 0x25;
        public const int KoeffH_Section = 0x19;
        public const int KoeffH_Estimate = 12;
        public const int KoeffB_Price = 0x23;
        public const int KoeffB_Section = 0x1a;
        public const int KoeffB_Estimate = 13;
        /// <summary>
        /// Ending and sum codes also follow the level: price ending 36, section ending 27 with
        /// section sum 28, and estimate ending 14 with estimate sum 15.
        /// </summary>
        public const int Ending_Price = 0x24;
        public const int Ending_Section = 0x1b;
        public const int Ending_Estimate = 14;
        public const int Section_Sum = 0x1c;
        public const int Estimate_Sum = 15;
        public const int SUA_E = 30;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAnyResource(int type)
        {
            // Labour (Job) and SUA_E lines are resources too, beside the basic and auxiliary ones.
            return IsBasResource(type) || IsAuxResource(type) || type == Job || type == SUA_E;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAuxResource(int type)
        {
            return type == AuxMachine || type == AuxMaterial || type == AuxEquipment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBasMaterial(int type)
        {
            return type == BasMaterialOut || type == BasMaterialIn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBasMachine(int type)
        {
            return type == BasMachineOut || type == BasMachineIn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBasResource(int type)
        {
            return IsBasMaterial(type) || IsBasMachine(type) || type == BasEquipmentOut || type == BasEquipmentIn;
        }

        /// <summary>
        /// Like the other predicates, this classifies a raw int code and, being static, needs no
        /// instance of the abstract class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isEnding(int type)
        {
            return type == Ending_Price || type == Ending_Section || type == Ending_Estimate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isEndingClassic(int type)
        {
            // The section and estimate endings; the price ending is the per-line kind.
            return type == Ending_Section || type == Ending_Estimate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isCost(int type)
        {
            // Lines that carry a cost of their own: a price or a resource.
            return type == Price || IsAnyResource(type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isSum(int type)
        {
            return type == Section_Sum || type == Estimate_Sum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isLine(int type)
        {
            // Lines that stand in a section by themselves: a price or a basic resource outside one.
            return type == Price || type == BasMachineOut || type == BasMaterialOut || type == BasEquipmentOut;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isLineLetterR(int type)
        {
            // The resource lines inside a price, as the letter-R (resource) view lists them.
            return IsAnyResource(type) && !isLine(type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPriceOrEqual(int type)
        {
            // A price or a code of the price level (34 to 37).
            return type == Price || (type >= KoeffH_Price && type <= KoeffD_Price);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPriceOrUnder(int type)
        {
            return IsPriceOrEqual(type) || IsAnyResource(type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InButton(int button, int intTest)
        {
            // button is a set of bit flags; intTest is one of them.
            return (button & intTest) != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected EstimateConsts()
        {
        }

        /// <summary>
        /// Example: Drag.BasMachineIn is "Estimate::323" because BasMachineIn is 0x143, which is
        /// 323 in decimal. Hex codes above must be converted the same way when a new pair is added.
        /// </summary>
        public abstract class Drag
        {
            public const string Prefix = "Estimate::";
            public const string Section = "Estimate::11";
            public const string Price = "Estimate::22";
            public const string BasMachineOut = "Estimate::24";
            public const string BasMachineIn = "Estimate::323";
            public const string AuxMachine = "Estimate::33";
            public const string BasEquipmentOut = "Estimate::231";
            public const string BasEquipmentIn = "Estimate::322";
            public const string AuxEquipment = "Estimate::324";
            public const string BasMaterialOut = "Estimate::23";
            public const string BasMaterialIn = "Estimate::321";
            public const string AuxMaterial = "Estimate::32";
            public const string Ending_Price = "Estimate::36";
            public const string Ending_Section = "Estimate::27";
            public const string Ending_Estimate = "Estimate::14";
            public const string KoeffH_Price = "Estimate::34";
            public const string KoeffD_Price = "Estimate::37";
            public const string KoeffH_Section = "Estimate::25";
            public const string KoeffH_Estimate = "Estimate::12";
            public const string KoeffB_Price = "Estimate::35";
            public const string KoeffB_Section = "Estimate::26";
            public const string KoeffB_Estimate = "Estimate::13";

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected Drag()
            {
            }
        }
    }
}
