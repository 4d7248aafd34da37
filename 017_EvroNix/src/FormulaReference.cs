/*
 * Holds wrap, column and sort settings as four typed options under a name, listed through Items in
 * declaration order. The serializer does not run constructors, so InitDefaults, called from the
 * OnDeserialized callback, assigns Name and every option the data lacked after the members are
 * read.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SettingsInterfaces;

namespace EvroNix
{
	[DataContract]
	public class FormulaReference : IFormulaReferenceOptionContainer
	{
		[DataMember(Order = 0)]
		public string Name { get; set; }

		[DataMember(Order = 1)]
		public IOption<string> WrapMode { get; private set; }

		[DataMember(Order = 2)]
		public IOption<string> ColumMode { get; private set; }

		[DataMember(Order = 3)]
		public IOption<int> SortType { get; private set; }

		[DataMember(Order = 4)]
		public IOption<bool> SortOrder { get; private set; }

		public void Save()
		{
		}

		public IEnumerable<IOption> Items
		{
			get { return new IOption[] { WrapMode, ColumMode, SortType, SortOrder }; }
		}

		private void InitDefaults()
		{
			if (WrapMode == null) WrapMode = new Option<string> { Value = "One", Name = "WrapMode" };
			if (ColumMode == null) ColumMode = new Option<string> { Value = "Force", Name = "ColumMode" };
			if (SortType == null) SortType = new Option<int> { Value = 0, Name = "SortType" };
			if (SortOrder == null) SortOrder = new Option<bool> { Value = false, Name = "SortOrder" };
			Name = "Height";
		}

		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			InitDefaults();
		}

        /// <summary>
        /// Not a data member, so it stays null after deserialization until a caller assigns it.
        /// </summary>
        public ICommonSettingsList Root { get; set; }
	}
}
