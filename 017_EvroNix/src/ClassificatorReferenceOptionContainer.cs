/*
 * Keeps the classifier reference view's vertical splitter position and the default classifier,
 * price period, region and city, each as a named option. The serializer writes and reads the
 * values in their declared Order. After deserialization the hook calls InitDefaults, which gives
 * every property the data lacked a new default option. Items exposes the five options in a fixed
 * order.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using SettingsInterfaces;

namespace EvroNix
{
    [DataContract]
    // Класс содержит настройки отображения ссылки на классификатор
    public class ClassificatorReferenceOptionContainer : IClassificatorReferenceOptionContainer
    {
       #region string
        [DataMember(Order = 1)]
        public string Name { get; set; }
        #endregion
        #region IClassificatorReferenceOptionContainer Members
        [DataMember(Order = 2)]
        public IOption<double> VericalSplitterPercent { get; set; }
        [DataMember(Order = 3)]
        public IOption<Guid> DefaultClassificatorId { get; set; }
        [DataMember(Order = 4)]
        public IOption<Guid> DefaultPricePeriodId { get; set; }
        [DataMember(Order = 5)]
        public IOption<Guid> DefaultRegionId { get; set; }
        [DataMember(Order = 6)]
        public IOption<Guid> DefaultCityId { get; set; }
        #endregion
        /// <summary>
        /// Only options missing from what was read are created, so a new splitter reads 20.
        /// </summary>
        private void InitDefaults()
        {
            if (VericalSplitterPercent == null) VericalSplitterPercent = new Option<double>("VerticalSplitterPercent", 20);
            if (DefaultClassificatorId == null) DefaultClassificatorId = new Option<Guid>("DefaultClassificatorId", new Guid());
            if (DefaultPricePeriodId == null) DefaultPricePeriodId = new Option<Guid>("DefaultPricePeriodId", new Guid());
            if (DefaultRegionId == null) DefaultRegionId = new Option<Guid>("DefaultRegionId", new Guid());
            if (DefaultCityId == null) DefaultCityId = new Option<Guid>("DefaultCityId", new Guid());
        }
        [OnDeserialized]
        void OnDeserializedMethod(StreamingContext context)
        {
            // при десериализации будет происходить инициализация дефолтных значений.
            InitDefaults();
        }


        #region IOptionContainer Members


        /// <summary>
        /// Name is left out of the list. The class has no constructor, so the entries stay null
        /// until the deserialization hook has run.
        /// </summary>
        public System.Collections.Generic.IEnumerable<IOption> Items
        {
            get { return (new IOption[] { VericalSplitterPercent, DefaultClassificatorId, DefaultPricePeriodId, DefaultRegionId, DefaultCityId}).AsEnumerable(); }
        }

        #endregion
    }
}
