/*
 * The grid toolbar's function list: the one owner of its commands. Each command is held under the
 * function it serves; setting a function replaces the command held for it, and the Is...Command
 * predicates tell which function a held command serves.
 */
using System.Collections.Generic;
using CaltabexCommonWpf.Commands;

namespace ArosLeader.Models.ControlActions.DataGridLocal.Commands
{
    /// <summary>
    /// Keeps the commands in a list, in the order they were set, with a second map from each
    /// command to its function's name. SetFunction drops any command held for that function from
    /// both, then, unless the new command is null, names it and appends it, so a replaced function
    /// moves to the list's end. The predicates read only that name map.
    /// </summary>
    public static class UiFunctionHolder
    {
        private static readonly List<AbstractCommand> _functions = new List<AbstractCommand>();
        private static readonly Dictionary<AbstractCommand, string> _names = new Dictionary<AbstractCommand, string>();

        public static List<AbstractCommand> GetFunctionList()
        {
            // The live list, not a copy: the undo and redo refresh finds its commands here, and
            // the tab menu copies it at the moment the menu is built.
            return _functions;
        }

        public static void SetFunction(string function, AbstractCommand command)
        {
            // At most one command is held per function, since each set removes the previous one.
            // Example: setting UndoCommand to a, then to b, removes a and appends b; setting it to
            // null then removes b and holds nothing for it.
            var held = _functions.Find(o => Is(o, function));
            if (held != null)
            {
                _functions.Remove(held);
                _names.Remove(held);
            }
            if (command == null)
                return;
            _names[command] = function;
            _functions.Add(command);
        }

        private static bool Is(AbstractCommand command, string function)
        {
            string name;
            // A command never set through SetFunction, or already replaced, has no name here, so
            // every predicate returns false for it.
            return _names.TryGetValue(command, out name) && name == function;
        }

        public static bool IsHideShowTreeViewCommand(this AbstractCommand command) { return Is(command, "HideShowTreeCommand"); }
        public static bool IsSelectCommand(this AbstractCommand command) { return Is(command, "SelectCommand"); }
        public static bool IsOpenReadOnlyCommand(this AbstractCommand command) { return Is(command, "OpenReadOnlyCommand"); }
        public static bool IsAddGroupCommand(this AbstractCommand command) { return Is(command, "AddGroupCommand"); }
        public static bool IsAddItemCommand(this AbstractCommand command) { return Is(command, "AddItemCommand"); }
        public static bool IsEditCommand(this AbstractCommand command) { return Is(command, "EditCommand"); }
        public static bool IsDeleteCommand(this AbstractCommand command) { return Is(command, "DeleteCommand"); }
        public static bool IsDoubleCommand(this AbstractCommand command) { return Is(command, "DoubleCommand"); }
        public static bool IsPrintCommand(this AbstractCommand command) { return Is(command, "PrintCommand"); }
        public static bool IsExportCommand(this AbstractCommand command) { return Is(command, "ExportCommand"); }
        public static bool IsImportCommand(this AbstractCommand command) { return Is(command, "ImportCommand"); }
        public static bool IsFindCommand(this AbstractCommand command) { return Is(command, "FindCommand"); }
        public static bool IsUndoCommand(this AbstractCommand command) { return Is(command, "UndoCommand"); }
        public static bool IsRedoCommand(this AbstractCommand command) { return Is(command, "RedoCommand"); }
        public static bool IsRefreshCommand(this AbstractCommand command) { return Is(command, "RefreshCommand"); }
        /// <summary>
        /// Unlike the others, this predicate's name does not follow its function's name,
        /// WordWrapCommand.
        /// </summary>
        public static bool IsFormatting(this AbstractCommand command) { return Is(command, "WordWrapCommand"); }
    }
}
