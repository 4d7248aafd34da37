// Stands in for the missing List_Table library: the base of the tree browsers. The derived browser builds
// its form, info panel and sub-form, answers row changes, undo/redo state and the bottom words,
// updates its buttons by item type and runs named commands through these hooks.
using System.Windows.Forms;
using SettingsInterfaces;
using ZalviRix.TableTemplate;
using static ZalviRix.Enums;

namespace List_Table
{
    public abstract class TreeFormTemplateControlNew : UserControl
    {
        protected abstract ICommonTreeFormOptionContainer OptionContainer { get; }
        protected virtual void Main_Grid_Current_Row_change_Event(object sender, Table_Row_EventArgs e) { }
        protected virtual void Undo_Redo_Enabled_Event(object sender, Table_Row_EventArgs e) { }
        protected virtual void BuildForm() { }
        protected virtual void MakeInfoPanel() { }
        protected virtual void BuildSubForm() { }
        protected virtual void Bottom_Words(Table_Row_EventArgs e) { }
        protected virtual void UpdateButton(FileSystemItems type) { }
        public virtual void Execute(string command) { }
    }
}
