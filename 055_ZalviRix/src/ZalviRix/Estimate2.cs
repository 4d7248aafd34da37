/*
 * Gathers the enumerations and caption strings that describe an estimate: how its lines and totals
 * are typed, how it is calculated, its levels and price levels, and the Russian texts printed on
 * totals and coefficient lines. Most of the enums use byte as their underlying type, which is why
 * IsEndingCommentary accepts either an ArosEndingType or a raw byte. Estimate2 and Names are
 * abstract with protected constructors, so they serve only as containers.
 */
namespace ZalviRix
{
    using System;
    using System.Runtime.CompilerServices;

    public abstract class Estimate2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEndingCommentary(ArosEndingType type)
        {
            return type == ArosEndingType.Commentary;
        }

        /// <summary>
        /// Takes the raw byte so a stored value can be tested without first casting it to
        /// ArosEndingType; Commentary corresponds to byte 21.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEndingCommentary(byte type)
        {
            return IsEndingCommentary((ArosEndingType)type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Estimate2()
        {
        }

        /// <summary>
        /// Values are fixed from 0 to 8 and stored as a byte, so renumbering or reordering members
        /// changes what previously stored bytes mean.
        /// </summary>
        public enum Action : byte
        {
            None = 0,
            Insert = 1,
            Update = 2,
            Delete = 3,
            intoRecycleBin = 4,
            fromRecycleBin = 5,
            Undo = 6,
            Redo = 7,
            ChangeParent = 8
        }

        /// <summary>
        /// Unlike the other enums here, this one keeps the default int underlying type, with ByCode
        /// 0 and Other 1.
        /// </summary>
        public enum AdditionRegime
        {
            ByCode,
            Other
        }

        public enum ArosEndingKind : byte
        {
            Standart = 0,
            Nakladnie = 1,
            SmetnayaPribil = 2,
            Winter = 3
        }

        /// <summary>
        /// Members run without gaps from 0 to 28, and the hex literals continue the same count:
        /// 0x10 is 16, 0x15 is 21 and 0x1c is 28. A byte outside 0 to 28 matches no member.
        /// </summary>
        public enum ArosEndingType : byte
        {
            ITOGO = 0,
            VAT = 1,
            SpecNalog = 2,
            DopRashodi = 3,
            VozvratSum = 4,
            otPoslednegoItogo = 5,
            otNPP = 6,
            otPryamihZatrat = 7,
            otFot = 8,
            otFotM = 9,
            otFotBasic = 10,
            otMachine = 11,
            otMaterialAndEquipment = 12,
            otMaterial = 13,
            otEquipment = 14,
            VozvratMaterial = 15,
            RinochniyKoeff = 0x10,
            LimitirovanieZatrati = 0x11,
            NormativnayaTrudoemkost = 0x12,
            SmetnayaZarplata = 0x13,
            VneStoimosti = 20,
            Commentary = 0x15,
            otOceItogo = 0x16,
            otMaterialAux = 0x17,
            otMaterialBasic = 0x18,
            otLabourR = 0x19,
            otLabourM = 0x1a,
            otLabourRM = 0x1b,
            Formula = 0x1c
        }

        public enum ArosEstimateCalcMethod : byte
        {
            BasicWithIndexes = 0,
            Resources = 1,
            SUA = 2,
            _Unknown = 3
        }

        /// <summary>
        /// Values increase in the order Price 0, Section 1, Estimate 2.
        /// </summary>
        public enum ArosEstimateLevelsEnum : byte
        {
            Price = 0,
            Section = 1,
            Estimate = 2
        }

        public enum ArosEstimateMethod : byte
        {
            OceObject = 0,
            OceComposite = 1,
            Electro = 2
        }

        public enum ArosEstimateType : byte
        {
            Construction = 0,
            Repair = 1,
            SUA = 2
        }

        public enum ArosLiEndingGroupBy : byte
        {
            ByType = 0,
            ByValue = 1
        }

        /// <summary>
        /// Values 0 to 12 are contiguous, and Unknown 0 is also what a zero-initialized field of
        /// this type holds.
        /// </summary>
        public enum ArosLineWhat2 : byte
        {
            Unknown = 0,
            Price = 1,
            Machine = 2,
            Material = 3,
            BasicMaterial = 4,
            Equipment = 5,
            R_Job = 6,
            M_Job = 7,
            Title = 8,
            Commentary = 9,
            Koeff = 10,
            Sua_E = 11,
            Sua_R = 12
        }

        public enum ArosPageOrientation : byte
        {
            Portrait = 0,
            Landscape = 1
        }

        /// <summary>
        /// Default is a separate member with value 2, distinct from default(ArosPriceLevel), which
        /// is Basic 0.
        /// </summary>
        public enum ArosPriceLevel : byte
        {
            Basic = 0,
            Current = 1,
            Default = 2
        }

        /// <summary>
        /// Caption constants grouped by use. Because they are const, their text is copied into each
        /// calling assembly at compile time, so an edit reaches callers only after they are
        /// rebuilt.
        /// </summary>
        public abstract class Names
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected Names()
            {
            }

            public abstract class Koeffs
            {
                /// <summary>
                /// Each text begins with a space so it can be appended directly after a preceding
                /// word of a coefficient caption.
                /// </summary>
                public const string OnDirectCost = " на прямые затраты";
                public const string OnRSalary = " на зарплату";
                public const string OnMSalary = " на зарплату механизаторов";
                public const string OnMachine = " на эксплуатацию машин";
                public const string OnMaterial = " на материалы";
                public const string OnBasicMaterial = " на основные материалы";
                public const string OnEquipment = " на оборудование";

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected Koeffs()
                {
                }
            }

            public abstract class Sum_Basic
            {
                public const string IndexRecalc = "Индекс пересчета";
                /// <summary>
                /// inBP and inCP are short suffixes, also with a leading space, that mark
                /// basic-price and current-price amounts; byLineCP uses the same current-price
                /// abbreviation inside a full caption.
                /// </summary>
                public const string inBP = " в бц";
                public const string inCP = " в тц";
                public const string byLineCP = "Итого по строке в тц";
                /// <summary>
                /// These section and estimate captions put one space between letters and three
                /// between words, so any text matching against them must use the exact string.
                /// </summary>
                public const string Section = "И т о г о   п о   р а з д е л у (в базовых ценах)";
                public const string Estimate_Basic = "В с е г о   п о   с м е т е (в базовых ценах)";
                public const string Estimate_Current = "В с е г о   п о   с м е т е (в текущих ценах)";
                public const string byEstimate = " по смете";
                public const string IncludeBasicMaterial = "В том числе основные материалы";
                public const string IncludeBasicMaterial_Basic = "В том числе основные материалы в базовых ценах";
                public const string KromeTogoVTekuschih = "Кроме того в текущих ценах";
                public const string IncludeBasicMaterial_Current = "Основные материалы в текущих ценах";
                public const string Itogo = "Итого";
                public const string Itogo_NR = "Итого накладных расходов";
                public const string Itogo_SP = "Итого сметной прибыли";
                public const string Itogo_ZU = "Итого зимнего удорожания";
                /// <summary>
                /// This caption and several below have two spaces after "в", and comparisons
                /// against printed text must keep that spacing.
                /// </summary>
                public const string ItogoInCurrent = "Итого в  текущих ценах";
                public const string Vsego = "Всего";
                public const string VsegoInBasic = "Всего в  базовых ценах";
                public const string VsegoInCurrent = "Всего в  текущих ценах";
                public const string VSEGO = "ВСЕГО";
                /// <summary>
                /// The LimitirovannieZatrati group pairs a plain caption with _Basic and _Current
                /// variants that append the basic-price or current-price phrase.
                /// </summary>
                public const string LimitirovannieZatrati = "Лимитированные затраты";
                public const string LimitirovannieZatrati_Basic = "Лимитированные затраты в  базовых ценах";
                public const string LimitirovannieZatrati_Current = "Лимитированные затраты в  текущих ценах";
                public const string WithLimitirovannieZatrati = "с лимитированными затратами";
                public const string ItogoWithLimitiravannieZatrati = "Итого с лимитированными затратами";
                public const string ItogoWithLimitiravannieZatrati_Basic = "Итого с лимитированными затратами в  базовых ценах";
                public const string ItogoWithLimitiravannieZatrati_Current = "Итого с лимитированными затратами в  текущих ценах";
                public const string VsegoWithLimitiravannieZatrati = "Всего по смете с лимитированными затратами";
                public const string VsegoWithLimitiravannieZatrati_Basic = "Всего по смете с лимитированными затратами в  базовых ценах";
                public const string VsegoWithLimitiravannieZatrati_Current = "Всего по смете с лимитированными затратами в  текущих ценах";

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected Sum_Basic()
                {
                }
            }
        }
    }
}
