/*
 * A serializable settings entry that exposes its name and four typed options through
 * IOptionContainer and IAddCostUnitFormula; DataContractSerializer writes and reads only the
 * members marked DataMember, in their Order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using SettingsInterfaces;


namespace EvroNix
{
    [DataContract]
    class AddCostUnitFormula : IOptionContainer, IAddCostUnitFormula
    {

        [OnDeserialized]
        void OnDeserializedMethod(StreamingContext context)
        {
            InitDefaults();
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
            if (CostLevel == null) CostLevel = new Option<bool>("CostLevel", false);
            if (Course == null) Course = new Option<string>("Course", "");
            if (Mode == null) Mode = new Option<int>("Mode", 0);
            if (Formula == null) Formula = new Option<string>("Formula", "");
        }

        #region IOptionContainer Members

        [DataMember(Order = 0)]
        public string Name { get; set; }

        public IEnumerable<IOption> Items
        {
            get
            {
                return new IOption[] { CostLevel, Course, Mode, Formula };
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
