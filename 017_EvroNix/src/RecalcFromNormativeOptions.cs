/*
 * Holds the serializable choices for recalculating an estimate line from its normative: one
 * integer zone option and seven yes/no switches, each a labelled option object at a fixed
 * data-contract position. After deserialization, any option the data lacked is created with a
 * label and a default of false or zero. Items exposes the non-null options as IOption values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using SettingsInterfaces;

namespace EvroNix
{
    [DataContract]
    internal class RecalcFromNormativeOptions : IOptionContainer, IRecalcFromNormativeOptions
    {
        /// <summary>
        /// This initializer runs only for objects built with new, because DataContractSerializer
        /// creates instances without running constructors or initializers, so a loaded object takes
        /// Name from the data.
        /// </summary>
        [DataMember(Order = 0)]
        public string Name { get; set; } = "Пересчитать от норматива";

        [DataMember(Order = 1)]
        public IOption<bool> ReplaceCostUnit { get; private set; }

        [DataMember(Order = 2)]
        public IOption<int> Zone { get; private set; }

        [DataMember(Order = 3)]
        public IOption<bool> ReplaceResources { get; private set; }

        [DataMember(Order = 4)]
        public IOption<bool> ReplaceName { get; private set; }

        [DataMember(Order = 5)]
        public IOption<bool> ReplaceNameResources { get; private set; }
        
        [DataMember(Order = 6)]
        public IOption<bool> ReplaceCostUnitResources { get; private set; }

        [DataMember(Order = 7)]
        public IOption<bool> ReplaceMainResources { get; private set; }

        [DataMember(Order = 8)]
        public IOption<bool> ReplaceSupportResources { get; private set; }

        /// <summary>
        /// Builds a fresh list on every read, in declaration order, and skips nulls; it is not a
        /// data member, so it is never written out.
        /// </summary>
        public IEnumerable<IOption> Items => new List<IOption>
        {
            ReplaceCostUnit,
            Zone,
            ReplaceResources,
            ReplaceName,
            ReplaceNameResources,
            ReplaceCostUnitResources,
            ReplaceMainResources,
            ReplaceSupportResources
        }
            .Where(o => o != null)
            .Cast<IOption>();

        /// <summary>
        /// Replaces only options that are still null, so a loaded option keeps its stored label and
        /// value; for example, data holding just Zone with value 3 ends with Zone at 3 and all
        /// seven switches at false.
        /// </summary>
        private void InitDefaults()
        {
            if (ReplaceCostUnit == null) ReplaceCostUnit = new OptionBool
            {
                Name = "Роастить расценку",
                Value = new ValueBool(false)
            };

            if (Zone == null) Zone = new OptionInt
            {
                Name = "Пояс",
                Value = new ValueInt(0)
            };

            if (ReplaceResources == null) ReplaceResources = new OptionBool
            {
                Name = "Роастить ресурсы",
                Value = new ValueBool(false)
            };

            if (ReplaceName == null) ReplaceName = new OptionBool
            {
                Name = "Роастить наименование",
                Value = new ValueBool(false)
            };

            if (ReplaceNameResources == null) ReplaceNameResources = new OptionBool
            {
                Name = "Роастить наименование ресурсов от каталога",
                Value = new ValueBool(false)
            };

            if (ReplaceCostUnitResources == null) ReplaceCostUnitResources  = new OptionBool
            {
                Name = "Роастить единицы измерения ресурсов",
                Value = new ValueBool(false)
            };

            if (ReplaceMainResources == null) ReplaceMainResources = new OptionBool
            {
                Name = "Роастить расход(не считая вспомогательных)",
                Value = new ValueBool(false)
            };

            if (ReplaceSupportResources == null) ReplaceSupportResources = new OptionBool
            {
                Name = "Роастить вспомогательные ресурсы",
                Value = new ValueBool(false)
            };
        }

        /// <summary>
        /// InitDefaults is private and this callback is its only caller, so an object made with new
        /// keeps every option null and its Items yields nothing.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context) => InitDefaults();
    }
}
