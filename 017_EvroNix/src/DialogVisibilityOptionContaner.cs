/*
 * Holds the show-or-hide choice for one dialog, identified by Name. After deserialization,
 * InitDefaults builds three options ordered by Priority. The visibility flag and the read-only
 * description are both looked up in DialogsVisibilityLayer by this Name. The nullable user value
 * starts at true and keeps what was saved.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows;
using SettingsInterfaces;
using SettingsInterfaces.Dialogs;
using SettingsInterfaces.Configurator;

namespace EvroNix
{
    [DataContract]
    // Класс-контейнер элементов, отвечающих за показ\не показ диалогов
    class DialogVisibilityOptionContaner : IDialogVisibilityOptionContaner
    {
        /// <summary>
        /// A new entry of the list root for the dialog named name.
        /// </summary>
        public DialogVisibilityOptionContaner(IDialogsVisibilityOptionContainer root, string name)
        {
            Root = root;
            Name = name;
            InitDefaults();
        }

        #region string
        [DataMember (Order=0)]
        public string Name { get; set; }
        #endregion
        #region IDialogVisibilityOptionContaner Members
        public IEnumerable<IOption> Items { get; private set; }
        [DataMember(Order = 1)]
        public IOption<bool> Visibility { get; set; }
        [DataMember(Order = 2)]
        public IOption<Nullable<bool>> UserValue { get; set; }
        [DataMember(Order = 3)]
        public IOption<string> Description { get; set; }
        #endregion

        public void Save()
        {
            Root.Save();
        }

        [OnDeserialized]
        void OnDeserializedMethod(StreamingContext context)
        {
            // Name has already been read at this point, because OnDeserialized runs after the
            // members are filled, so the lookups below get the stored dialog name.
            InitDefaults();
        }
        private void InitDefaults()
        {
            if (UserValue == null) UserValue = new Option<Nullable<bool>>{ Name = "UserValue", Priority = 1,
                                                       Value = true };
            // The stored visibility is replaced by the layer's current value for this dialog; while
            // the file is read the layer has no settings yet, so the entry's own saved choice counts.
            Visibility = new DialogVisibilityOption { Name = "Visible", Priority = 0,
                                                        Value = UserValue.Value != false && DialogsVisibilityLayer.GetDlgVisibility(Name) };

            Description = new NonEditableStringOption { Name = "Description", Priority = 2,
                                                        Value = DialogsVisibilityLayer.GetDescription(Name) };
            Items = new List<IOption> { Visibility, UserValue, Description };
        }

        public IDialogsVisibilityOptionContainer Root { get; set; }
    }
}
