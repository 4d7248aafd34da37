/*
 * Holds the hide or show options for two dialogs. It is saved as a data contract, with the name
 * first and the two options after it. After loading, the callback gives each option that is still
 * null a new DialogVisibilityOption with its fixed caption, so callers can read both options
 * without null checks. Items always yields an empty sequence.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SettingsInterfaces.Dialogs;
using SettingsInterfaces;

namespace EvroNix
{
	[DataContract]
	class DialogsVisibilityOptionContainer : IDialogsVisibilityOptionContainer
	{
		[DataMember(Order = 0)]
		public string Name { get; set; }

		public IEnumerable<IOption> Items
		{
			get { yield break; }
		}

		[DataMember(Order = 1)]
		public IDialogVisibilityOptionContaner ShowEstimateNeedConvertedToNewQuestion { get; set; }

        [DataMember(Order = 2)]
        public IDialogVisibilityOptionContaner ShowProgramNeedAdminRightInformation { get; set; }

		public void Save()
		{
			Root.Save();
		}

		void InitDefaults()
		{
			this.ShowEstimateNeedConvertedToNewQuestion = new DialogVisibilityOptionContaner(this, "Запрос на конвертацию версии сметы");
            this.ShowProgramNeedAdminRightInformation = new DialogVisibilityOptionContaner(this, "Программа ASD.Leader запущена не с правами администратора");

        }

		/// <summary>
		/// The serializer runs no constructor, so an option missing from older saved data comes
		/// back null. This fills in only those options and keeps every loaded value.
		/// </summary>
		[OnDeserialized]
		void OnDeserializedMethod(StreamingContext context)
		{
			if (this.ShowEstimateNeedConvertedToNewQuestion == null)
				this.ShowEstimateNeedConvertedToNewQuestion = new DialogVisibilityOptionContaner(this, "Запрос на конвертацию версии сметы");

            if (this.ShowProgramNeedAdminRightInformation == null)
                this.ShowProgramNeedAdminRightInformation = new DialogVisibilityOptionContaner(this, "Программа ASD.Leader запущена не с правами администратора");

			// The loaded entries come back without their root, which is not serialized.
			((DialogVisibilityOptionContaner)this.ShowEstimateNeedConvertedToNewQuestion).Root = this;
			((DialogVisibilityOptionContaner)this.ShowProgramNeedAdminRightInformation).Root = this;
		}

		public ICommonSettingsList Root { get; set; }
	}
}
