/*
 * A serializable settings entry that exposes its name and four typed options through
 * IOptionContainer and IAddCostUnitFormula; DataContractSerializer writes and reads only the
 * members marked DataMember, in their Order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using SettingsInterfaces;
using FenroTro.DaLogger;


namespace EvroNix
{
    [DataContract]
    class AddCostUnitFormula : IOptionContainer, IAddCostUnitFormula
    {

        [OnDeserialized]
        void OnDeserializedMethod(StreamingContext context)
        {
        }

        /// <summary>
        /// Deserialization does not run this constructor, so defaults set here apply only to
        /// objects created in code; OnDeserializedMethod runs after the serializer has filled the
        /// members.
        /// </summary>
        public AddCostUnitFormula()
        {
            InitDefaults();
        }


        void InitDefaults()
        {
        }

        #region IOptionContainer Members

        [DataMember(Order = 0)]
        public string Name { get; set; }

        public IEnumerable<IOption> Items
        {
            get
            {
                return null;
            }
        }


        #endregion




        #region IAddCostUnitFormula Members

        [DataMember(Order = 1)]
        public IOption<bool> CostLevel { get; private set; }

        [DataMember(Order = 2)]
        public IOption<string> Course { get; private set; }


        [DataMember(Order = 3)]
        public IOption<int> Mode{ get; private set; }

        [DataMember(Order = 3)]
        public IOption<string> Formula { get; private set; }
        #endregion
    }
}
