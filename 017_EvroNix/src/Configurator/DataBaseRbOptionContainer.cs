using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Markup;
using SettingsInterfaces;
using SettingsInterfaces.Configurator;
using System.Runtime.Serialization;

namespace EvroNix.Configurator
{
	[DataContract]
	internal class DataBaseRbOptionContainer : IDataBaseRbOptionContainer
	{
		[DataMember(Order = 0)]
		public string Name { get; set; }

		public IEnumerable<SettingsInterfaces.IOption> Items
		{
			get { return new IOption[] { this.RbDescriptionVisible, this.RbDescriptionSize }; }
		}

		private void InitDefaults()
		{

		}//private void InitDefaults()
		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{

		}//private void OnDeserializedMethod(StreamingContext context)
		///<summary>
		///Отображать описание Radio-буттонов.
		///</summary>
		[DataMember(Order = 1)]
		public IOption<bool> RbDescriptionVisible { get; set; }
		///<summary>
		///Размеры описания.
		///</summary>
		[DataMember(Order = 2)]
		public IOption<double> RbDescriptionSize { get; set; }
	}//internal class DataBaseRbOptionContainer
}//namespace EvroNix.Configurator
