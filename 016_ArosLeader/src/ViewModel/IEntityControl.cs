/*
 * The entity control a reference screen hosts (its rows with marks, undo and redo, copy and paste;
 * not in the repository): its input mode, current item and the user's rights on an item, the
 * commands the screen hands to it, and the events it raises.
 */
using System;
using ArosLeader.LeaderSettings;

namespace ArosLeader.ViewModel
{
    public interface IEntityControl : IDisposable
    {
        event EventHandler OnControlSelected;
        event EventHandler OnControlCurrentChanged;
        event EventHandler OnUpdateAllButtons;

        EntityInputMode InputMode { get; }
        object CurrentItem { get; }
        Func<object, bool> FuncCanEdit { get; }
        Func<object, bool> FuncCanSee { get; }
        Func<object, bool> FuncCanDelete { get; }

        void ExecuteCommand(CommandType command);
        void SelectCurrentCell();
        void CopyContent();
        void PasteContent();
        void ResetMarks();
        void ChangeMarks(bool mark);
        void SetTemplateShownData(object shownData, ShortNameMode mode);
        void Undo();
        void Redo();
    }
}
