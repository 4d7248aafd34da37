/*
 * Stores a password option with its value and default kept as Base64 of their UTF-8 bytes and
 * decodes them on each read; the Base64 text of the value is what gets serialized, under the name
 * Value.
 */
using System.Security.Cryptography;
using System.Text;
using SettingsInterfaces.Configurator;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace EvroNix.Configurator
{
    [DataContract]
    internal class PasswordOption : IPasswordOption
    {
        private string _defaultValue = string.Empty;
        [DataMember(Order = 0)]
        public string Name { get; set; }

        /// <summary>
        /// A new password option starts at its default value.
        /// </summary>
        public PasswordOption(string name, string defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
            Value = defaultValue;
        }

        /// <summary>
        /// Deserialization sets this field directly, so it must hold valid Base64 or reading Value
        /// throws FormatException.
        /// </summary>
        [DataMember(Order = 1, Name = "Value")]
        private string _value = string.Empty;

        public string Value
        {
            get
            {
                string ret = null;
                byte[] data = System.Convert.FromBase64String(_value);
                ret = System.Text.Encoding.UTF8.GetString(data);
                return ret;
            }//get
            set
            {
                // For example "ab" becomes the bytes 0x61 0x62 and is stored as "YWI="; a null
                // value makes GetBytes throw ArgumentNullException.
                this._value = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value));
            }//set
        }

        public string DefaultValue
        {
            get
            {
                string ret = null;
                byte[] data = System.Convert.FromBase64String(_defaultValue);
                ret = System.Text.Encoding.UTF8.GetString(data);
                return ret;
            }//get
            set
            {
                this._defaultValue = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value));
            }//set
        }

        object SettingsInterfaces.IOption.Value
        {
            get { return this.Value; }
            // A value that is not a string becomes null here and so reaches the throwing case of
            // the Value setter.
            set { this.Value = value as string; }
        }

        object SettingsInterfaces.IOption.DefaultValue
        {
            get { return this.DefaultValue; }
            set { this.DefaultValue = value as string; }
        }
    }//internal class PasswordOption
}//namespace EvroNix.Configurator
