/*
 * Holds the serializable choices for recalculating resources: a selection mode, cost-level
 * switches, a source switch, divide and multiply switches with their coefficients, and switches
 * for replacing name, unit and fixed cost. After deserialization, every missing option except the
 * deprecated NeedMultiplyOrDivide is created with a labelled default. Items lists whichever
 * options are non-null in declaration order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using SettingsInterfaces;

namespace EvroNix
{
    [DataContract]
    internal class RecalcResourcesOptions : IOptionContainer, IRecalcResourcesOptions
    {
        /// <summary>
        /// As with the normative options, this label applies only to objects built with new; the
        /// serializer skips initializers, so a deserialized object takes Name from the data.
        /// </summary>
        [DataMember(Order = 0)]
        public string Name { get; set; } = "Пересчитать ресурсы";

        /// <summary>
        /// Integer option; when the data lacks it, InitDefaults creates it with value 0.
        /// </summary>
        [DataMember(Order = 1)]
        public IOption<int> Mode { get; private set; }

        /// <summary>
        /// CostLevelFrom and CostLevelTo default to true when missing, unlike most switches here,
        /// which default to false.
        /// </summary>
        [DataMember(Order = 2)]
        public IOption<bool> CostLevelFrom { get; private set; }


        [DataMember(Order = 3)]
        public IOption<bool> CostLevelTo { get; private set; }

        [DataMember(Order = 4)]
        public IOption<bool> TakeFromEstimateOrCodificator { get; private set; }

        /// <summary>
        /// Deprecated. Use <see cref="NeedMultiply"/> and <see cref="NeedDivide"/> instead.
        /// </summary>
        [System.Obsolete("NeedMultiplyOrDivide is deprecated, please use NeedMultiply and NeedDivide instead.")]
        [DataMember(Order = 5)]
        public IOption<bool> NeedMultiplyOrDivide { get; private set; }

        [DataMember(Order = 6)]
        public IOption<bool> DivideByCoefficientOrIndex { get; private set; }

        /// <summary>
        /// Both coefficients are doubles and get a DoubleFormatValidationRule only when
        /// InitDefaults creates them; a coefficient read from data keeps whatever rule the data
        /// gave it.
        /// </summary>
        [DataMember(Order = 7)]
        public IOption<double> DivideCoefficient { get; private set; }

        [DataMember(Order = 8)]
        public IOption<bool> MultiplyByCoefficientOrIndex { get; private set; }

        [DataMember(Order = 9)]
        public IOption<double> MultiplyCoefficient { get; private set; }

        [DataMember(Order = 10)]
        public IOption<bool> ReplaceName { get; private set; }

        [DataMember(Order = 11)]
        public IOption<bool> ReplaceUnit { get; private set; }

        /// <summary>
        /// ReplaceFixedCost is the third switch that defaults to true.
        /// </summary>
        [DataMember(Order = 12)]
        public IOption<bool> ReplaceFixedCost { get; private set; }


        /// <summary>
        /// NeedMultiply and NeedDivide sit at positions 13 and 14, after every other member, so
        /// data written without them still matches the member order and simply gets both created as
        /// false.
        /// </summary>
        [DataMember(Order = 13)]
        public IOption<bool> NeedMultiply { get; private set; }

        [DataMember(Order = 14)]
        public IOption<bool> NeedDivide { get; private set; }


        /// <summary>
        /// The deprecated NeedMultiplyOrDivide appears here only when the data supplied it, because
        /// InitDefaults never creates it; after a load that lacks it, the list holds thirteen of
        /// the fourteen entries.
        /// </summary>
        public IEnumerable<IOption> Items => new List<IOption>
        {
            Mode,
            CostLevelFrom,
            CostLevelTo,
            TakeFromEstimateOrCodificator,
            NeedMultiplyOrDivide,
            DivideByCoefficientOrIndex,
            DivideCoefficient,
            MultiplyByCoefficientOrIndex,
            MultiplyCoefficient,
            ReplaceName,
            ReplaceUnit,
            ReplaceFixedCost,
            NeedMultiply,
            NeedDivide
        }
            .Where(o => o != null)
            .Cast<IOption>();

        /// <summary>
        /// Fills only null options and leaves loaded ones untouched. Mode becomes 0; CostLevelFrom,
        /// CostLevelTo and ReplaceFixedCost become true; both coefficients become 0; every other
        /// switch becomes false.
        /// </summary>
        private void InitDefaults()
        {
            if (Mode == null)
                Mode = new OptionInt
                {
                    Name = "Режим подбора",
                    Value = new ValueInt(0)
                };
            if (CostLevelFrom == null)
                CostLevelFrom = new OptionBool
                {
                    Name = "На уровне от",
                    Value = new ValueBool(true)
                };
            if (CostLevelTo == null)
                CostLevelTo = new OptionBool
                {
                    Name = "На уровне до",
                    Value = new ValueBool(true)
                };
            if (TakeFromEstimateOrCodificator == null)
                TakeFromEstimateOrCodificator = new OptionBool
                {
                    Name = "Брать из сметы или кодификатора",
                    Value = new ValueBool(false)
                };
            if (DivideByCoefficientOrIndex == null)
                DivideByCoefficientOrIndex = new OptionBool
                {
                    Name = "Делить на коэффициент или индекс",
                    Value = new ValueBool(false)
                };
            // The rule carries MinValue 0 and the starting value is also 0, so a freshly defaulted
            // coefficient sits exactly at that bound.
            if (DivideCoefficient == null)
                DivideCoefficient = new OptionDouble
                {
                    Name = "Коэффициент на который делим",
                    Value = new ValueDouble(0),
                    ValidationRule = new DoubleFormatValidationRule { MinValue = 0 }
                };
            if (MultiplyByCoefficientOrIndex == null)
                MultiplyByCoefficientOrIndex = new OptionBool
                {
                    Name = "Умножать на коэффициент или индекс",
                    Value = new ValueBool(false)
                };
            if (MultiplyCoefficient == null)
                MultiplyCoefficient = new OptionDouble
                {
                    Name = "Коэффициент на который умножаем",
                    Value = new ValueDouble(0),
                    ValidationRule = new DoubleFormatValidationRule { MinValue = 0 }
                };
            if (ReplaceName == null)
                ReplaceName = new OptionBool
                {
                    Name = "Заменять наименование",
                    Value = new ValueBool(false)
                };
            if (ReplaceUnit == null)
                ReplaceUnit = new OptionBool
                {
                    Name = "Заменять единицу измерения",
                    Value = new ValueBool(false)
                };
            if (ReplaceFixedCost == null)
                ReplaceFixedCost = new OptionBool
                {
                    Name = "Заменить зафиксированную стоимость",
                    Value = new ValueBool(true)
                };
            if (NeedMultiply == null)
                NeedMultiply = new OptionBool
                {
                    Name = "Надо умножить",
                    Value = new ValueBool(false)
                };
            if (NeedDivide == null)
                NeedDivide = new OptionBool
                {
                    Name = "Надо разделить",
                    Value = new ValueBool(false)
                };
        }

        /// <summary>
        /// InitDefaults is private and this callback is its only caller, so an object made with new
        /// keeps every option null until it is deserialized.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context) => InitDefaults();
    }
}
