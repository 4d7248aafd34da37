/*
 * Stores the user's company contact details: company name, city, email, telephone and contact
 * person, each a string option that defaults to empty. The serializer fills Name and the five
 * options by Order. The deserialization hook then gives each option the data lacked a new empty
 * one. Root is not serialized: the settings list sets it after loading, and Save writes the list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using SettingsInterfaces;
namespace EvroNix
{
    [DataContract]
    // Представление контейнера, содержащего информацию о "Работаю как".
    class ContactAsOptionContainer : IContactAsOptionContainer
    {
        #region IContactAsOptionContainer Members

        /// <summary>
        /// The setters are private; the data-contract serializer still sets them on load, and
        /// inside the class only InitDefaults assigns them.
        /// </summary>
        [DataMember(Order = 1)]
        public IOption<string> CompanyName { get; private set; }
        [DataMember(Order = 2)]
        public IOption<string> City { get; private set; }
        [DataMember(Order = 3)]
        public IOption<string> Email { get; private set; }
        [DataMember(Order = 4)]
        public IOption<string> Telefon { get; private set; }
        [DataMember(Order = 5)]
        public IOption<string> Contact { get; private set; }
        #endregion

        /// <summary>
        /// Where the contact request is sent, and the credentials it is sent with.
        /// </summary>
        [DataMember(Order = 6)]
        public IOption<string> RequestUrl { get; private set; }
        [DataMember(Order = 7)]
        public IOption<string> RequestUserName { get; private set; }
        [DataMember(Order = 8)]
        public IOption<string> RequestPassword { get; private set; }

        #region IOptionContainer Members

        [DataMember(Order = 0)]
        public string Name { get; set; }

        /// <summary>
        /// This is not a data member, so it is not written or restored with the container.
        /// </summary>
        public ICommonSettingsList Root { get; set; }

        public IEnumerable<IOption> Items
        {
            get { return (new IOption[] { CompanyName, City, Email, Telefon, Contact, RequestUrl, RequestUserName, RequestPassword }).AsEnumerable(); }
        }

        #endregion

        public void Save()
        {
            Root.Save();
        }

        private void InitDefaults()
        {
            if (CompanyName == null) CompanyName = new Option<string>("CompanyName", "");
            if (City == null) City = new Option<string>("City", "");
            if (Email == null) Email = new Option<string>("Email", "");
            if (Telefon == null) Telefon = new Option<string>("Telefon", "");
            if (Contact == null) Contact = new Option<string>("Contact", "");
            if (RequestUrl == null) RequestUrl = new Option<string>("RequestUrl", "");
            if (RequestUserName == null) RequestUserName = new Option<string>("RequestUserName", "");
            if (RequestPassword == null) RequestPassword = new Option<string>("RequestPassword", "");
        }
        [OnDeserialized]
        void OnDeserializedMethod(StreamingContext context)
        {
            // при десериализации будет происходить инициализация дефолтных значений.
            InitDefaults();
        }
    }
}
