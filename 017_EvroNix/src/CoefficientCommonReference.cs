/*
 * Keeps a name and a wrap mode string option as a data contract. Items always yields an empty
 * sequence.
 */
using System;
using System.Runtime.Serialization;
using SettingsInterfaces;
using System.Collections.Generic;

namespace EvroNix
{
	[DataContract]
	public class CoefficientCommonReference : ICoefficientCommonReferenceOptionContainer
	{
		[DataMember(Order = 0)]
		public string Name { get; set; }

		/// <summary>
		/// The private setter still lets the serializer and the load callback assign this option.
		/// </summary>
		[DataMember(Order = 1)]
		public IOption<String> WrapMode { get; private set; }

		public IEnumerable<IOption> Items { get { yield break; } }

		void InitDefaults()
		{
		}

		/// <summary>
		/// If loading left the wrap mode null, a new Option owned by this container fills it.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			if (this.WrapMode == null)
				this.WrapMode = new Option<String>(this);
		}
	}
}
