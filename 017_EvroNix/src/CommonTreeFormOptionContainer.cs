/*
 * Base settings for tree forms: the two splitter positions as doubles and whether the tree is
 * shown. These are saved in orders 1 to 3, so subclasses add members from order 4. After loading,
 * each option that is still null becomes a new Option named after its property.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SettingsInterfaces;


namespace EvroNix
{
	[DataContract]
	public abstract class CommonTreeFormOptionContainer : ICommonTreeFormOptionContainer
	{
		[DataMember(Order = 0)]
		public string Name { get; set; }

		public IEnumerable<IOption> Items
		{
			get { yield break; }
		}

		[DataMember(Order = 1)]
		public IOption<double> VerticalSplitPersent { get; set; }

		[DataMember(Order = 2)]
		public IOption<double> HorisontalSplitPersent { get; set; }

		[DataMember(Order = 3)]
		public IOption<bool> IsTreeVisible { get; set; }

		protected virtual void InitDefaults()
		{
		}

		/// <summary>
		/// Runs for every subclass during loading. A value that was read from the saved data is
		/// never overwritten.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			if (this.VerticalSplitPersent == null)
				this.VerticalSplitPersent = new Option<double>(this, "VerticalSplitPersent");
			if (this.HorisontalSplitPersent == null)
				this.HorisontalSplitPersent = new Option<double>(this, "HorisontalSplitPersent");
			if (this.IsTreeVisible == null)
				this.IsTreeVisible = new Option<bool>(this, "IsTreeVisible");
			InitDefaults();
		}
	}
}
