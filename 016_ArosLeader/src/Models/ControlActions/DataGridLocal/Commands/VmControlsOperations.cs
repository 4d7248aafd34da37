/*
 * Operations on the screens' controls: the notice of an unfinished function, the tabs the screens
 * open their documents in (a tab's header is its document's name), and the refresh of the undo,
 * redo and save buttons after an undo or redo.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ArosLeader.ViewModel;

namespace ArosLeader.Models.ControlActions.DataGridLocal.Commands
{
    public static class VmControlsOperations
    {
        private static readonly List<TabControl> _mainTabs = new List<TabControl>();

        public static void ShowInProgress()
        {
            MessageBox.Show("Функция находится в разработке.");
        }

        /// <summary>
        /// Adds a tab control the screens open their documents in.
        /// </summary>
        public static void AddMainTabs(TabControl tabControl)
        {
            if (tabControl != null && !_mainTabs.Contains(tabControl))
                _mainTabs.Add(tabControl);
        }

        /// <summary>
        /// The view model of type T shown in a tab whose header is the name; null when none is.
        /// </summary>
        public static T FindViewModelInMainTabsByName<T>(object name) where T : class
        {
            return _mainTabs.SelectMany(tabs => tabs.Items.OfType<TabItem>())
                .Where(tab => Equals(tab.Header, name))
                .Select(tab => tab.Content as T)
                .FirstOrDefault(viewModel => viewModel != null);
        }

        public static void UpdateUndoRedoButtons(IArosViewControl control)
        {
            var undo = UiFunctionHolder.GetFunctionList().Find(o => o.IsUndoCommand());
            if (undo != null)
                undo.IsEnabled = control.IsEnableUndoCommand();
            var redo = UiFunctionHolder.GetFunctionList().Find(o => o.IsRedoCommand());
            if (redo != null)
                redo.IsEnabled = control.IsEnableRedoCommand();
        }

        /// <summary>
        /// Has every command, the save commands included, asked again whether it can run.
        /// </summary>
        public static void UpdateMainSaveCommandForUndoRedo()
        {
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
