/*
 * Connects a fixed set of routed UI commands for one catalogue container to the commands of that
 * container's root view model. Each action pairs a static RoutedUICommand, built once with its
 * text and keyboard gestures in the static constructor, with instance Execute and CanExecute
 * handlers. A handler finds the container through ContextObject and gets the view model from its
 * EventProducer. It then picks the matching ICommand and calls it with a parameter read from that
 * same command. After delete, undo and redo the handlers pick a row from the view model's undo
 * indices and put keyboard focus back on it. Row markers, closing and the two administrator
 * commands work directly on UI state, static assigner state or the clipboard.
 */
using Aros.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Runtime.ConstrainedExecution;
using System.Windows;
using Codificator13.ViewModel;
using DataGridHandley;
using xArosLib.Wpf.Vm;
using Path = System.IO.Path;
using TextBlock = System.Windows.Controls.TextBlock;
using Binding = System.Windows.Data.Binding;
using BindingFlags = System.Reflection.BindingFlags;

namespace Codificator13.View
{
    /// <summary>
    /// Every handler reads the container through the base class's ContextObject, so one instance
    /// serves exactly one container. When ContextObject is not a Container, the derived properties
    /// below return null, and most commands then report themselves unavailable or do nothing.
    /// </summary>
    class ContainerCommands : CVM_InterfaceProvider_Context_0, IContainerCommands
    {
        #region Fields

        /// <summary>
        /// Static, so all containers share one command object per action, and each container's
        /// instance handlers decide what it does there. These fields are assigned only in the
        /// static constructor and are exposed through the matching static properties.
        /// </summary>
        private static readonly RoutedUICommand s_ToUpCommand;
        private static readonly RoutedUICommand s_OpenFolderCommand;
        private static readonly RoutedUICommand s_TechPartCommand;
        private static readonly RoutedUICommand s_AddGroupCommand;
        private static readonly RoutedUICommand s_AddItemCommand;
        private static readonly RoutedUICommand s_EditCommand;
        private static readonly RoutedUICommand s_DeleteCommand;
        private static readonly RoutedUICommand s_CopyCommand;
        private static readonly RoutedUICommand s_PasteCommand;
        private static readonly RoutedUICommand s_CloneCommand;
        private static readonly RoutedUICommand s_SaveCommand;
        private static readonly RoutedUICommand s_LoadCommand;
        private static readonly RoutedUICommand s_ImportArosW2kCommand;
        private static readonly RoutedUICommand s_FindCommand;
        private static readonly RoutedUICommand s_UndoCommand;
        private static readonly RoutedUICommand s_RedoCommand;
        private static readonly RoutedUICommand s_SetRegionCommand;
        private static readonly RoutedUICommand s_SetRegionAutoCommand;
        private static readonly RoutedUICommand s_NameModeCommand;
        private static readonly RoutedUICommand s_SelectAllCommand;
        private static readonly RoutedUICommand s_UnselectAllCommand;
        private static readonly RoutedUICommand s_DataGridColumnWidthsCommand;
        private static readonly RoutedUICommand s_CloseCommand;
        private static readonly RoutedUICommand s_AdminPrefixCommand;
        private static readonly RoutedUICommand s_AdminCopyNameCommand;

        #endregion // Fields

        #region Override methods

        protected override void OnDisposing()
        {
            base.OnDisposing();
        }

        #endregion // Override methods

        #region Constructors

        /// <summary>
        /// Each command gets its display text from the resources, a name, and this type as owner.
        /// Commands built with an ApplicationCommands gesture collection answer to the standard
        /// shortcuts of that command: Ctrl+N for AddItem, Del for Delete, Ctrl+C and Ctrl+V for
        /// Copy and Paste, Ctrl+S and Ctrl+O for Save and Load, Ctrl+F for Find, Ctrl+Z and Ctrl+Y
        /// for Undo and Redo, Ctrl+A for SelectAll.
        /// </summary>
        static ContainerCommands()
        {
            s_ToUpCommand = new RoutedUICommand(Properties.Resources.ToUpCommandText, "ToUp", typeof(ContainerCommands));
            s_ToUpCommand.InputGestures.Add(new KeyGesture(Key.Back));

            s_OpenFolderCommand = new RoutedUICommand(Properties.Resources.OpenFolderCommandText, "OpenFolder", typeof(ContainerCommands));

            s_TechPartCommand = new RoutedUICommand(Properties.Resources.TechPartCommandText, "TechPart", typeof(ContainerCommands));

            s_AddGroupCommand = new RoutedUICommand(Properties.Resources.AddGroupCommandText, "AddGroupCommandText", typeof(ContainerCommands));
            // Ctrl+Shift+N keeps AddGroup apart from AddItem, which takes the plain Ctrl+N of
            // ApplicationCommands.New.
            s_AddGroupCommand.InputGestures.Add(new KeyGesture(Key.N, ModifierKeys.Control | ModifierKeys.Shift));

            s_AddItemCommand = new RoutedUICommand(Properties.Resources.AddItemCommandText, "AddItemCommand", typeof(ContainerCommands), ApplicationCommands.New.InputGestures);

            s_EditCommand = new RoutedUICommand(Properties.Resources.EditObjectCommmandText, "EditCommand", typeof(ContainerCommands));
            s_EditCommand.InputGestures.Add(new KeyGesture(Key.R, ModifierKeys.Control));

            s_DeleteCommand = new RoutedUICommand(Properties.Resources.DeleteCommandText, "DeleteCommand", typeof(ContainerCommands), ApplicationCommands.Delete.InputGestures);

            s_CopyCommand = new RoutedUICommand(Properties.Resources.CopyCommandText, "CopyCommand", typeof(ContainerCommands), ApplicationCommands.Copy.InputGestures);

            s_PasteCommand = new RoutedUICommand(Properties.Resources.AddItemToClipboardCommandText, "PasteCommand", typeof(ContainerCommands), ApplicationCommands.Paste.InputGestures);

            s_CloneCommand = new RoutedUICommand(Properties.Resources.CopyToClipboardCommandText, "CloneCommand", typeof(ContainerCommands));
            // Ctrl+D keeps Clone apart from Copy, which already holds the standard Ctrl+C gesture.
            s_CloneCommand.InputGestures.Add(new KeyGesture(Key.D, ModifierKeys.Control));

            s_SaveCommand = new RoutedUICommand(Properties.Resources.SaveCommandText, "SaveCommand", typeof(ContainerCommands), ApplicationCommands.Save.InputGestures);
            s_LoadCommand = new RoutedUICommand(Properties.Resources.LoadCommandText, "LoadCommand", typeof(ContainerCommands), ApplicationCommands.Open.InputGestures);
            s_ImportArosW2kCommand = new RoutedUICommand(Properties.Resources.ImportArosW2kCommandText, "ImportArosW2kCommand", typeof(ContainerCommands));

            s_FindCommand = new RoutedUICommand(Properties.Resources.FindCommandTitle, "FindCommand", typeof(ContainerCommands), ApplicationCommands.Find.InputGestures);

            s_UndoCommand = new RoutedUICommand(Properties.Resources.UndoCommandText, "UndoCommand", typeof(ContainerCommands), ApplicationCommands.Undo.InputGestures);

            s_RedoCommand = new RoutedUICommand(Properties.Resources.RedoCommandText, "RedoCommand", typeof(ContainerCommands), ApplicationCommands.Redo.InputGestures);

            s_SetRegionCommand = new RoutedUICommand(Properties.Resources.SetRegionCommandText, "SetRegionCommand", typeof(ContainerCommands));

            s_SetRegionAutoCommand = new RoutedUICommand(Properties.Resources.SetRegionAutoCommandText, "SetRegionAutoCommand", typeof(ContainerCommands));

            // NameMode and DataGridColumnWidths get an empty text, so a menu item or tooltip bound
            // to the command's Text shows nothing unless the markup supplies its own label.
            s_NameModeCommand = new RoutedUICommand(string.Empty, "NameModeCommand", typeof(ContainerCommands));


            s_SelectAllCommand = new RoutedUICommand(Properties.Resources.MarkAllCommandText, "SelectAllCommand", typeof(ContainerCommands), ApplicationCommands.SelectAll.InputGestures);
            s_UnselectAllCommand = new RoutedUICommand(Properties.Resources.UnMarkAllCommandText, "UnselectAllCommand", typeof(ContainerCommands));
            // The unmark gesture comes from the ElneBex list of known gestures, not from
            // a standard application command.
            s_UnselectAllCommand.InputGestures.Add(ElneBex.KnownInputGestureInfos.UnMarkAll.ToInputGesture);

            s_DataGridColumnWidthsCommand = new RoutedUICommand(string.Empty, "DataGridColumnWidthsCommand", typeof(ContainerCommands));

            s_CloseCommand = new RoutedUICommand(Properties.Resources.CommandCloseContainer, "CloseCommand", typeof(ContainerCommands), ApplicationCommands.Close.InputGestures);

            s_AdminPrefixCommand = new RoutedUICommand(Properties.Resources.CommandSetAdminPrefix, "AdminPrefixCommand", typeof(ContainerCommands));

            s_AdminCopyNameCommand = new RoutedUICommand(Properties.Resources.CommandAdminCopyName, "AdminCopyNameCommand", typeof(ContainerCommands));
        }
        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Возвращает контейнер
        /// </summary>
        Container Container
        {
            // Any context object of another type yields null here. DataGridCore and
            // ViewModelCommands pass that null on instead of throwing.
            get { return base.ContextObject as Container; }
        }

        IDataGridCore DataGridCore
        {
            get { return this.Container == null ? null : this.Container.DataGridCore; }
        }

        IVM_Root_Commands ViewModelCommands
        {
            // EventProducer is the root view model. Both forwarding helpers go through this
            // property, so with no container every forwarded command reports false and does
            // nothing.
            get { return this.Container == null ? null : this.Container.EventProducer; }
        }
      
        #endregion // Properties

        #region Private methods

        /// <summary>
        /// Focuses a grid row in this order: the item passed in, else the root view model's
        /// SelectedItem, else whatever TestItemOnUnselection(-1) yields. When no item is
        /// passed, EventProducer must be a CVM_Root, because the cast result is dereferenced
        /// directly.
        /// </summary>
        private void FocusItemInDataGrid(object item = null)
        {
            if (item == null)
                item = (this.Container.EventProducer as CVM_Root).SelectedItem;

            if (item == null)
            {
                // Если нет выбранных объектов, попробуем найти ближайший из прошлого набора
                item = this.TestItemOnUnselection(-1);
            }

            // Фокусируем это объект
            if (item != null)
            {
                // ScrollIntoView runs first so that, with row virtualisation, the row's container
                // exists by the time focus is set on it.
                Container.DataGrid.ScrollIntoView(item);

                WinFunctionalHelper.SetDataGridRowFocus(Container.DataGrid, item);
            }
        }

        /// <summary>
        /// Calls CommandManager.InvalidateRequerySuggested through reflection. This raises
        /// RequerySuggested, so WPF asks every CanExecute handler again and bound buttons and menu
        /// items update their enabled state.
        /// </summary>
        private void InvalidateCommands()
        {
            typeof(CommandManager).InvokeMember("InvalidateRequerySuggested",
                    BindingFlags.InvokeMethod |
                        BindingFlags.Public | BindingFlags.Static, null, null,
                            null);

        }
        #endregion // Private methods

        #region Event Nandlers


        void Container_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Refreshing the default view reapplies its sort, filter and grouping to the grid's item
        /// source, so any of them that depend on the current selection are recomputed. Senders that
        /// are not a DataGrid are ignored.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is DataGrid)
            {
                CollectionViewSource.GetDefaultView((sender as DataGrid).ItemsSource).Refresh();
            }

        }

        /// <summary>
        /// Does the same refresh and, like the handler above, acts only when the sender is a
        /// DataGrid.
        /// </summary>
        private void tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (sender is DataGrid)
            {
                CollectionViewSource.GetDefaultView((sender as DataGrid).ItemsSource).Refresh();
            }
        }



        #endregion // Event Nandlers

        #region Properties

        /// <summary>
        /// Exposed through IContainerCommands. SaveExecute writes FileName on this same object
        /// after a save.
        /// </summary>
        public object ContainerDataContext
        {
            get
            {
   

                return this.Container == null ? null : this.Container.DataContext; 
            }
        }

        public object TreeViewSelectedItem
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Reads SelectedItem from the root view model rather than the grid's SelectedItem, so it
        /// follows the view model's idea of the current row. It needs a Container whose
        /// EventProducer is a CVM_Root.
        /// </summary>
        public object DataGridSelectedItem
        {
            get
            {
                return (this.Container.EventProducer as CVM_Root).SelectedItem;
            }
        }

        /// <summary>
        /// The grid's own SelectedItems list; null only when there is no container. The CanExecute
        /// handlers filter it for IVM_SimpleItem_View rows.
        /// </summary>
        public IList DataGridSelectedItems
        {
            get
            {
                return this.Container == null ? null : this.Container.DataGrid.SelectedItems;
            }
        }

         public bool IsAdministrator
        {
            get
            {
                return NS_DocHelper.AdminChecker.IsCurrentUserAdmin;
            }
        }


        #endregion //Properties

        #region Methods

        object get_CommandParameter(object parameter)
        {
            if (parameter is object[])
                return parameter;

            return parameter;
        }

        // Предикат можно гарантированно использовать без проверок на НУЛЛ
        bool
        ViewModelCommandCanExecute(Func<IVM_Root_Commands, ICommand> getCommand, object parameter)
        {
            // Returns false when there is no view model or the selector gives a null command, and
            // otherwise returns the command's own CanExecute. getCommand is invoked twice, once
            // for the null test and once for CanExecute, so a selector must return the same
            // command on both calls.
            var vm = this.ViewModelCommands;
            return vm == null ? false : getCommand(vm) != null ? getCommand(vm).CanExecute(parameter) : false;
        }

        // Обработчик выполнения предиката можно гарантированно использовать без проверок на НУЛЛ
        void
        ViewModelCommandExecute(Func<IVM_Root_Commands, ICommand> getCommand,object parameter)
        {
            // Does nothing when the container, its view model or the chosen command is missing.
            // Exceptions thrown by the command's Execute are not caught here and reach the
            // routed-command caller.
            var vm = this.ViewModelCommands;
            if (vm == null)
                return;

            var cmd = getCommand(vm);
            if (cmd == null)
                return;

            cmd.Execute(parameter);
        }
        #endregion //Methods

        #region ToUpCommand

        /// <summary>
        /// Возвращает наверх
        /// </summary>
        public static RoutedUICommand ToUp
        {
            get { return s_ToUpCommand; }
        }
       
        void ToUpExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // Passes the container itself as the parameter, so the view model's Up command can
            // see which container asked. After the command runs, the grid core's combo box is
            // reset; this step is skipped when the container has no grid core.
            this.ViewModelCommandExecute(vm1 => vm1.Up, base.ContextObject);

            if (this.DataGridCore != null)
                this.DataGridCore.ResetComboBoxValue();
        }

        void ToUpCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Иначе команда не работает
            e.CanExecute = true;
        }

        #endregion // ToUpCommand

        #region OpenFolderCommand

        /// <summary>
        /// Открывает файловую папку для текущей группы
        /// </summary>
        public static RoutedUICommand OpenFolder
        {
            get { return s_OpenFolderCommand; }
        }


        void OpenFolderExecute(object sender, ExecutedRoutedEventArgs e)
        {
            this.ViewModelCommandExecute(vm1 => vm1.OpenFolderCommand, base.ContextObject);
        }

        void OpenFolderCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Always disabled when the context object is a CVM_Root. Otherwise availability
            // comes from the view model's OpenFolder member, which is a different member from the
            // OpenFolderCommand that Execute runs, so the two have to agree. ContextObject is the
            // parameter in both places.
            var parameter = ContextObject;

            if (parameter is CVM_Root)
            {
                e.CanExecute = false;
                return;
            }


            var vm = this.ViewModelCommands;
            // A missing view model disables the command; OpenFolder itself must then be non-null.
            e.CanExecute = vm == null ? false : vm.OpenFolder.CanExecute(parameter);
        }

        #endregion // OpenFolderCommand

        #region TechPartCommand

        /// <summary>
        /// Показывает или скрывает технолгические колонки
        /// </summary>
        public static RoutedUICommand TechPart
        {
            get { return s_TechPartCommand; }
        }

        /// <summary>
        /// Reads CommandParameter from the chosen view-model command through dynamic binding at run
        /// time, or null when there is no view model. The command must expose that member, or a
        /// RuntimeBinderException is thrown; a null command throws as well. All the other Parameter
        /// properties here follow the same pattern.
        /// </summary>
        object TechPartParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                           ((dynamic)this.TechPartCommand(vm))
                               .CommandParameter;
            }
        }

        /// <summary>
        /// Chooses between the reset and the plain double-click stage command by calling
        /// CapabilityForChangeEnabled on every use. CanExecute, Execute and the parameter getter
        /// each evaluate it again, so they may pick different commands if the capability changes
        /// between those calls. vm must not be null.
        /// </summary>
        ICommand TechPartCommand(IVM_Root_Commands vm)
        {
            if (vm.CapabilityForChangeEnabled.Invoke())
            {
                return vm.ArosTechPartStageDblclckReset;
            }
            else
            {
                return vm.ArosTechPartStageDblclck;
            }
        }

        void TechPartExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => TechPartCommand(vm), TechPartParameter);
        }

        void TechPartCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => TechPartCommand(vm), TechPartParameter);
        }

        #endregion // TechPartCommand

        #region AddGroupCommand

        /// <summary>
        /// Добавляет группу
        /// </summary>
        public static RoutedUICommand AddGroup
        {
            get { return s_AddGroupCommand; }
        }

        /// <summary>
        /// Like every Parameter property here, this one is evaluated as an argument before
        /// ViewModelCommandExecute or ViewModelCommandCanExecute runs its null checks. It therefore
        /// gives null itself when there is no view model, and needs a non-null AddGroupCommand.
        /// </summary>
        object AddGroupParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                           ((dynamic)this.AddGroupCommand(vm))
                               .CommandParameter;
            }
        }

        ICommand AddGroupCommand(IVM_Root_Commands vm)
        {
            return vm.AddCodificatorGroup;
        }

        void AddGroupExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => AddGroupCommand(vm), AddGroupParameter);
        }

        void AddGroupCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => AddGroupCommand(vm), AddGroupParameter);
        }

        #endregion // AddGroupCommand

        #region AddItemCommand

        /// <summary>
        /// Добавляет объект
        /// </summary>
        public static RoutedUICommand AddItem
        {
            get { return s_AddItemCommand; }
        }

        object AddItemParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                           ((dynamic)this.AddItemCommand(vm))
                               .CommandParameter;
            }
        }

        ICommand AddItemCommand(IVM_Root_Commands vm)
        {
            return vm.AddCodificatorItem;
        }

        void AddItemExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => AddItemCommand(vm), AddItemParameter);
        }

        void AddItemCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => AddItemCommand(vm), AddItemParameter);
        }

        #endregion // AddItemCommand

        #region EditCommand

        /// <summary>
        /// Открывает объект для редактирования
        /// </summary>
        public static RoutedUICommand Edit
        {
            get { return s_EditCommand; }
        }

        object EditParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                           ((dynamic)this.EditCommand(vm))
                               .CommandParameter;
            }
        }

        ICommand EditCommand(IVM_Root_Commands vm)
        {
            return vm.EditItem;
        }

        void EditExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => EditCommand(vm), EditParameter);
        }

        void EditCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => EditCommand(vm), EditParameter);
        }

        #endregion // EditCommand

        #region DeleteCommand

        /// <summary>
        /// Удаляет выбранные объекты
        /// </summary>
        public static RoutedUICommand Delete
        {
            get { return s_DeleteCommand; }
        }

        object DeleteParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                          ((dynamic)this.DeleteCommand(vm))
                              .CommandParameter;
            }
        }

        ICommand DeleteCommand(IVM_Root_Commands vm)
        {
            return vm.DeleteItem;
        }


        /// <summary>
        /// Searches for a row that can take focus after the selection changed, starting at the
        /// given view index. The row must still be present in the view model's
        /// ItemsRangeForClipBoard. Note that the search edits the view model's own Selectionindexes
        /// as it goes.
        /// </summary>
        object TestItemOnUnselection(int index)
        {
            var container = this.Container;
            var vm = container.EventProducer as CVM_Root;
            var view = container.ItemsView;

            var indexes = vm.Selectionindexes;

            if (index < 0)
            {
                // With a negative index, the current Selectionindexes are copied into
                // CopyOfSelectionindexes and null is returned. First throws
                // InvalidOperationException when nothing was selected.
                vm.CopyOfSelectionindexes.Clear();
                foreach (int i in indexes)
                {
                    vm.CopyOfSelectionindexes.Add(i);
                }
                index = vm.CopyOfSelectionindexes.First();
                indexes = vm.CopyOfSelectionindexes;
                return null;
            }
            else
            {
                // The row is read from the container's ItemsView by position; a null row ends the
                // search with null.
                var item3 = view.GetItemAt(index);
                if (item3 == null)
                    return null;
                // Only rows still in ItemsRangeForClipBoard count as focus candidates. The cast
                // throws InvalidCastException if the view holds a row that is not an
                // IVM_SimpleItem_View.
                if (vm.ItemsRangeForClipBoard.Contains((IVM_SimpleItem_View)item3))
                    return item3;
                else
                {
                    // Example: indexes {4, 7}, and row 4 is no longer in range. The value 4 is
                    // removed from Selectionindexes and the search goes on at 7. Once the set is
                    // empty, First throws InvalidOperationException.
                    indexes.Remove(index);
                    return this.TestItemOnUnselection(indexes.First());
                }

            }
        }

        /// <summary>
        /// Starts the search at the row index the view model stored in UndoCommandBefore.
        /// </summary>
        object FindNextItem()
        {
            var container = this.Container;
            var vm = container.EventProducer as CVM_Root;
            return this.TestItemOnUnselection(vm.UndoCommandBefore);
        }

        void DeleteExecute(object sender, ExecutedRoutedEventArgs e)
        {

            // The deletion runs first, so the view below already reflects the removal when a row
            // is chosen for focus.
            ViewModelCommandExecute(vm => DeleteCommand(vm), DeleteParameter);

            var container = this.Container;
            var vm2 = container.EventProducer as CVM_Root;
            var view = container.ItemsView;

            // UndoCommandBefore is the row to land on. With 5 rows left and UndoCommandBefore 3,
            // row 3 gets focus. With UndoCommandBefore 5 or -1, the last row, index 4, gets it.
            // With an empty view nothing is focused. A row that is not an IVM_SimpleItem_View reaches
            // FocusItemInDataGrid as null, which then falls back to the selected item.
            if (vm2.UndoCommandBefore >=0 && vm2.UndoCommandBefore < view.Count)
                this.FocusItemInDataGrid(view.GetItemAt(vm2.UndoCommandBefore) as IVM_SimpleItem_View);
            else if (view.Count > 0)

                this.FocusItemInDataGrid(view.GetItemAt(view.Count-1) as IVM_SimpleItem_View);
        }

        void DeleteCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Two checks must both pass: the view-model command must allow the action, and at
            // least one selected row must implement IVM_SimpleItem_View. A selection made only of
            // other row types disables Delete.
            if (!ViewModelCommandCanExecute(vm1 => vm1.DeleteItem, DeleteParameter))
            {
                e.CanExecute = false;
                return;
            }

            var items = this.DataGridSelectedItems == null
                      ? Enumerable.Empty<object>()
                      : this.DataGridSelectedItems
                        .OfType<IVM_SimpleItem_View>()
                        .Cast<object>();

            if (!items.Any())
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
        }

        #endregion // DeleteCommand

        #region CopyCommand

        /// <summary>
        /// Добавляет в буфер объекты
        /// </summary>
        public static RoutedUICommand Copy
        {
            get { return s_CopyCommand; }
        }

        object CopyParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                             ((dynamic)this.CopyCommand(vm))
                                 .CommandParameter;
            }
        }

        ICommand CopyCommand(IVM_Root_Commands vm)
        {
            return vm.Copy;
        }

        void CopyExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => CopyCommand(vm), CopyParameter);
        }

        void CopyCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Uses the same two checks as Delete, asked of CopyCommand with its own parameter.
            if (!ViewModelCommandCanExecute(vm1 => vm1.Copy, CopyParameter))
            {
                e.CanExecute = false;
                return;
            }

            var items = this.DataGridSelectedItems == null
                      ? Enumerable.Empty<object>()
                      : this.DataGridSelectedItems
                        .OfType<IVM_SimpleItem_View>()
                        .Cast<object>();

            if (!items.Any())
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
        }

        #endregion // CopyCommand

        #region PasteCommand

        /// <summary>
        /// Вставляет объекты из буфера
        /// </summary>
        public static RoutedUICommand Paste
        {
            get { return s_PasteCommand; }
        }


        object PasteParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                             ((dynamic)this.PasteCommand(vm))
                                 .CommandParameter;
            }
        }

        ICommand PasteCommand(IVM_Root_Commands vm)
        {
            return vm.Past;
        }

        void PasteExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => PasteCommand(vm), PasteParameter);
        }

        void PasteCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => PasteCommand(vm), PasteParameter);
        }

        #endregion // PasteCommand

        #region CloneCommand

        /// <summary>
        /// Добавляет в буфер объекты
        /// </summary>
        public static RoutedUICommand Clone
        {
            get { return s_CloneCommand; }
        }


        object CloneParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                             ((dynamic)this.CloneCommand(vm))
                                 .CommandParameter;
            }
        }

        ICommand CloneCommand(IVM_Root_Commands vm)
        {
            return vm.Duble;
        }

        void CloneExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => CloneCommand(vm), CloneParameter);
        }

        void CloneCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Uses the same two checks as Copy, but against Duble, which is the command Clone
            // runs.
            if (!ViewModelCommandCanExecute(vm1 => vm1.Duble, CloneParameter))
            {
                e.CanExecute = false;
                return;
            }

            var items = this.DataGridSelectedItems == null
                      ? Enumerable.Empty<object>()
                      : this.DataGridSelectedItems
                        .OfType<IVM_SimpleItem_View>()
                        .Cast<object>().Select(it => (IVM_SimpleItem_View)it);

            if (!items.Any())
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
        }

        #endregion // CloneCommand

        #region SaveCommand

        /// <summary>
        /// Сохраняет группу и ее содержимое в файл MHT
        /// </summary>
        public static RoutedUICommand Save
        {
            get { return s_SaveCommand; }
        }

        object SaveParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                             ((dynamic)this.SaveCommand(vm))
                                 .CommandParameter;
            }
        }

        ICommand SaveCommand(IVM_Root_Commands vm)
        {
            // The routed Save goes to the view model's Export.
            return vm.Export;
        }

        void SaveExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => SaveCommand(vm), SaveParameter);
            // The save command runs while FileName still holds its old value. Only afterwards is
            // FileName set to an empty string on the container's data context, through the
            // reflection helper.
            this.ContainerDataContext.SetPropertyValue("FileName", "", BindingFlags.Instance);
        }

        void SaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => SaveCommand(vm), SaveParameter);
        }

        #endregion // SaveCommand

        #region LoadCommand

        /// <summary>
        /// Загружает содержимое файла MHT
        /// </summary>
        public static RoutedUICommand Load
        {
            get { return s_LoadCommand; }
        }

        object LoadParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                            ((dynamic)this.LoadCommand(vm))
                                .CommandParameter;
            }
        }

        private ICommand LoadCommand(IVM_Root_Commands vm)
        {
            return vm.Import;
        }

        void LoadExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => LoadCommand(vm), LoadParameter);
        }

        void LoadCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => LoadCommand(vm), LoadParameter);
        }

        #endregion //LoadCommand

        #region ImportArosW2kCommand

        /// <summary>
        /// Загружает содержимое БД Docok и формирует справочник в соответствии с кодами Локального классификатора
        /// </summary>
        public static RoutedUICommand ImportArosW2k
        {
            get { return s_ImportArosW2kCommand; }
        }

        object ImportArosW2kParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                            ((dynamic)this.ImportArosW2kCommand(vm))
                                .CommandParameter;
            }
        }

        private ICommand ImportArosW2kCommand(IVM_Root_Commands vm)
        {
            // The routed import goes to the view model's LoadArosW2kCommand.
            return vm.LoadArosW2kCommand;
        }

        void ImportArosW2kExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => ImportArosW2kCommand(vm), ImportArosW2kParameter);
        }

        void ImportArosW2kCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => ImportArosW2kCommand(vm), ImportArosW2kParameter);
        }

        #endregion //ImportArosW2kCommand

        #region FindCommand

        /// <summary>
        /// Ищет группу и включает ее в свойство "отображено"
        /// </summary>
        public static RoutedUICommand Find
        {
            get { return s_FindCommand; }
        }

        object FindParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                             ((dynamic)this.FindCommand(vm))
                                 .CommandParameter;
            }
        }

        private ICommand FindCommand(IVM_Root_Commands vm)
        {
            // The routed Find goes to the view model's Find.
            return vm.Find;
        }

        void FindExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => FindCommand(vm), FindParameter);
        }

        void FindCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => FindCommand(vm), FindParameter);
        }

        #endregion // FindCommand

        #region UndoCommand

        /// <summary>
        /// Возвращает состояние объекта, в котором он был до совершения Udo-команды
        /// </summary>
        public static RoutedUICommand Undo
        {
            get { return s_UndoCommand; }
        }

        object UndoParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                             ((dynamic)this.UndoCommand(vm))
                                 .CommandParameter;
            }
        }

        ICommand UndoCommand(IVM_Root_Commands vm)
        {
            return vm.Undo;
        }

        void UndoExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => UndoCommand(vm), UndoParameter);
            var container = this.Container;
            var vm2 = container.EventProducer as CVM_Root;
            // Compares the view model's before and after indices once the undo has run. Example:
            // before 2 and after 5 give -3, so the last row of DataGrid.Items gets focus; this
            // needs at least one row, or indexing at -1 throws. Before 5 and after 2 give 3, and
            // the Delete rule applies: UndoCommandBefore if it is in range, else the last row.
            var Difference = vm2.UndoCommandBefore - vm2.UndoCommandAfter;

            if (Difference < 0)
            {
                FocusItemInDataGrid(this.Container.DataGrid.Items[this.Container.DataGrid.Items.Count - 1]);
            }
            else
            {

                var view = container.ItemsView;
                if (vm2.UndoCommandBefore >= 0 && vm2.UndoCommandBefore < view.Count)
                    this.FocusItemInDataGrid(view.GetItemAt(vm2.UndoCommandBefore) as IVM_SimpleItem_View);
                else if (view.Count > 0)

                    this.FocusItemInDataGrid(view.GetItemAt(view.Count - 1) as IVM_SimpleItem_View);
            }
        }

        void UndoCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => UndoCommand(vm), UndoParameter);
        }

        #endregion // UndoCommand

        #region RedoCommand

        /// <summary>
        /// Возвращает объект в состояние, противоположное тому, что был до совершения Undo-команды
        /// </summary>
        public static RoutedUICommand Redo
        {
            get { return s_RedoCommand; }
        }

        object RedoParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                             ((dynamic)this.RedoCommand(vm))
                                 .CommandParameter;
            }
        }

        ICommand RedoCommand(IVM_Root_Commands vm)
        {
            return vm.Redo;
        }

        void RedoExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => RedoCommand(vm), RedoParameter);

            var container = this.Container;
            var vm2 = container.EventProducer as CVM_Root;
            var view = container.ItemsView;
            // Redo skips the Difference test and always applies that rule: UndoCommandBefore if it
            // is in range, else the last row, and nothing for an empty view.
            if (vm2.UndoCommandBefore >= 0 && vm2.UndoCommandBefore < view.Count)
                this.FocusItemInDataGrid(view.GetItemAt(vm2.UndoCommandBefore) as IVM_SimpleItem_View);
            else if (view.Count > 0)

                this.FocusItemInDataGrid(view.GetItemAt(view.Count - 1) as IVM_SimpleItem_View);
        }

        void RedoCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => RedoCommand(vm), RedoParameter);
        }

        #endregion // RedoCommand

        #region SetRegionCommand

        /// <summary>
        /// Устанавливает новый регион - корневую папку для экспорта в Писку файлов объектов
        /// </summary>
        public static RoutedUICommand SetRegion
        {
            get { return s_SetRegionCommand; }
        }

        object SetRegionParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                             ((dynamic)this.SetRegionCommand(vm))
                                 .CommandParameter;
            }
        }

        private ICommand SetRegionCommand(IVM_Root_Commands vm)
        {
            // The routed SetRegion goes to the view model's ComponentPublishmentAnskCommand.
            return vm.ComponentPublishmentAnskCommand;
        }

        void SetRegionExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => SetRegionCommand(vm), SetRegionParameter);
        }

        void SetRegionCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => SetRegionCommand(vm), SetRegionParameter);
        }

        #endregion // SetRegionCommand

        #region SetRegionAutoCommand

        /// <summary>
        /// Устанавливает регион - корневую папку для экспорта в Писку файлов объектов на левом или правом ПУ
        /// </summary>
        public static RoutedUICommand SetRegionAuto
        {
            get { return s_SetRegionAutoCommand; }
        }

        object SetRegionAutoParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                             ((dynamic)this.SetRegionAutoCommand(vm))
                                 .CommandParameter;
            }
        }

        private ICommand SetRegionAutoCommand(IVM_Root_Commands vm)
        {
            return vm.SetRegionAutoCommand;
        }

        void SetRegionAutoExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModelCommandExecute(vm => SetRegionAutoCommand(vm), SetRegionAutoParameter);
        }

        void SetRegionAutoCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ViewModelCommandCanExecute(vm => SetRegionAutoCommand(vm), SetRegionAutoParameter);
        }

        #endregion // SetRegionAutoCommand

        #region NameModeCommand

        public static RoutedUICommand NameMode
        {
            get { return s_NameModeCommand; }
        }

        void NameModeExecute(object sender, ExecutedRoutedEventArgs e)
        {
        }

        void NameModeCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Disabled when there is no container, or when any selected row is null or has the
            // full type name Aros.Data.Model.ModelItem_Aros_Pakx. The match is done on that
            // string, so a renamed or moved type would no longer be excluded. An empty selection
            // passes All and then fails the Any test below.
            if (this.Container == null 
                || !this.DataGridSelectedItems.Cast<object>().All(it => it!=null&&it.GetType().FullName != "Aros.Data.Model.ModelItem_Aros_Pakx")
                )
            {
                e.CanExecute = false;
                return;
            }

            var items = this.DataGridSelectedItems == null
                      ? Enumerable.Empty<object>()
                      : this.DataGridSelectedItems
                        .OfType<IVM_SimpleItem_View>()
                        .Cast<object>();

            if (!items.Any())
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
        }

        #endregion // NameModeCommand

        #region SelectAllCommand

        /// <summary>
        /// Выделяет все объекты, кроме левой и правой таврик и объекта ОДНГ
        /// </summary>
        public static RoutedUICommand SelectAll
        {
            get { return s_SelectAllCommand; }
        }

        void SelectAllExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // The marker parameter for Select all comes from DataGridColumnWidthsMarkerParameter
            // and goes to the view model's MarkerChangeCommand.
            var p = DataGridColumnWidthsMarkerParameter.GetMarkerChangeParameter();
            ViewModelCommandExecute(vm => vm.MarkerChangeCommand, p);

        }

        void SelectAllCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Availability is asked with the literal FromAttributeValue, not with the parameter
            // Execute sends. MarkerChangeCommand's CanExecute must accept this literal for Select
            // all to be enabled.
            if (!ViewModelCommandCanExecute(vm1 => vm1.MarkerChangeCommand, "FromAttributeValue"))
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
            return;
        }

        #endregion // SelectAllCommand

        #region UnselectAllCommand

        /// <summary>
        /// Снимает выделения
        /// </summary>
        public static RoutedUICommand UnselectAll
        {
            get { return s_UnselectAllCommand; }
        }

        void UnselectAllExecute(object sender, ExecutedRoutedEventArgs e)
        {
            var p = DataGridColumnWidthsMarkerParameter.GetMarkerChangeParameter();

            // MarkerChangeCommand receives the literal Reset!!! for unmarking. CanExecute uses the
            // same literal, so both must change together.
            this.ViewModelCommandExecute(vm1 => vm1.MarkerChangeCommand, "Reset!!!");
        }

        void UnselectAllCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (!ViewModelCommandCanExecute(vm1 => vm1.MarkerChangeCommand, "Reset!!!"))
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
            return;
        }

        #endregion // UnselectAllCommand
        #region DataGridColumnWidthsCommand

        /// <summary>
        /// Устанавливает свойство маркеров (цветов строк) объектов в соответствии с параметром комманды
        /// </summary>
        public static RoutedUICommand DataGridColumnWidths
        {
            get { return s_DataGridColumnWidthsCommand;}
        }

        void DataGridColumnWidthsExecute(object sender, ExecutedRoutedEventArgs e)
        {

            // The sender must be a ComboBox. Any other sender throws NullReferenceException on the
            // next line before any work is done.
            var cb = sender as ComboBox;
            var elem = cb as UIElement ?? throw new NullReferenceException();

            // Все команды должны обрабатываться только если нет вариантов, если команда еще не была поставлена в очередь и кнопки не заблокированны

            if (!VM_ColorAssigner.IsExecution
               )
            {
                // While the static VM_ColorAssigner reports IsExecution, the click is dropped and
                // no history entry is written. b stays true when the assigner was already set up;
                // only a first run reports its own result.
                var b = true;
                // Если выбраны объекты, то обрабатываем только их, иначе - все объекты
                var items = this.DataGridSelectedItems == null || this.DataGridSelectedItems.Count < 1
                          ? this.Container.ItemsRange
                          : this.DataGridSelectedItems.OfType<IVM_SimpleItem_View>().ToList();

                // With a selection, only the selected IVM_SimpleItem_View rows are passed; without
                // one, the container's whole ItemsRange is passed. The root view model branch also
                // passes its ViewAggregationBox and is guarded by
                // IsAggregationSupplyerInitialized; the other branch is guarded by IsInitialized.
                if (DataGridCore is CVM_Root)
                {
                    if (!VM_ColorAssigner.IsAggregationSupplyerInitialized)
                        b = VM_ColorAssigner.M_RunColorAssignerVQ((this.DataGridCore as CVM_Root).ViewAggregationBox,
                                this.Container.ItemsView, items, elem);
                }

                else
                {
                    if (!VM_ColorAssigner.IsInitialized)
                        b = VM_ColorAssigner.M_RunColorAssignerVQ(
                                this.Container.ItemsView, items, elem);
                }

                // Every click that gets past the IsExecution check is pooled into
                // ColorAssignerCodeClickHistory. The entry holds the combo box's selected index
                // and text, the text of the event's original and routed sources, and the assigner
                // result b.
                var arg1 = cb == null ? 0 : cb.SelectedIndex;
                var arg2 = cb == null ? string.Empty : cb.Text;
                var arg3 = e == null ? string.Empty : e.OriginalSource.ToString();
                var arg4 = e == null ? string.Empty : e.Source.ToString();
                var arg5 = b;
                ColorAssignerCodeClickHistory.Pooling(cb, arg1, arg2, arg3, arg4, arg5);
            }
            }
        void DataGridColumnWidthsCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // While DataGridColumnWidthsMarker.NotFilled holds, the command is enabled at once and
            // none of the setup below runs.
            if (DataGridColumnWidthsMarker.NotFilled)
            {
                e.CanExecute = true;
                return;
            }






            // CanExecute runs on every requery, so this block also does lazy setup. It assigns the
            // aggregation box only once, and it casts DataGridCore to CVM_Root to get that box.
            if (!VM_ColorAssigner.HasViewAggregationSupplyer)
                VM_ColorAssigner.HasViewAggregationSupplyerAssign((this.DataGridCore as CVM_Root).ViewAggregationBox);

            // A new supplier is created from Factory on every query that reaches this point. It is
            // used only while no supplier has been assigned yet.
            ViewAggregationSupplyer viewAggregationSupplyer = ViewAggregationSupplyer.Factory();

            if (!ViewAggregationSupplyer.Assigned)
                ViewAggregationSupplyer.ViewAggregationSupplyerAssign(viewAggregationSupplyer.ViewModelObjectView);

            // Disabled until the assigner's method has started.
            if (!VM_ColorAssigner.IsMethodStarted)
            {
                e.CanExecute = false;
                return;
            }

            // Also disabled while the assigner is running or queued, so a second request cannot be
            // stacked onto the first.
            if (VM_ColorAssigner.IsExecution || VM_ColorAssigner.IsQueued)
            {
                e.CanExecute = false;
                return;
            }


            // Все команды должны обрабатываться только если нет вариантов, если команда еще не была поставлена в очередь и кнопки не заблокированны

            var items = this.DataGridSelectedItems == null || this.DataGridSelectedItems.Count < 1
            ? this.Container.ItemsRange
            : this.DataGridSelectedItems.OfType<IVM_SimpleItem_View>().ToList();

            // PreOclick is called on every query that reaches this point, using the same items
            // rule as Execute. Its result does not change availability, which is true from here
            // on. It only decides whether e.Parameter is wrapped in a
            // CommandParameterBreakerForDataGridColumnWidths.
            var b = VM_ColorAssigner.PreOclick(this.Container.ItemsView, items, sender as UIElement);

            e.CanExecute = true;
            if (b)
            {
                var parameter = e.Parameter;

                var paramProducer = new CommandParameterBreakerForDataGridColumnWidths(parameter);
            }

        }
        #endregion // DataGridColumnWidthsCommand

        #region CloseCommand

        /// <summary>
        /// Закрывает данный контейнер
        /// </summary>
        public static RoutedUICommand Close
        {
            get { return s_CloseCommand; }
        }

        void CloseExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // The data context of the event source must carry an IsCanBeClosed object that has a
            // boolean Value. A missing source, data context or flag makes the command do nothing.
            var FlagName = "IsCanBeClosed";

            var o = (e.Source as FrameworkElement)?.DataContext.GetPropertyValue(FlagName);

            if (o == null)
                return;

            // Clearing Value makes CloseCanExecute report false, which blocks a second close for
            // the next second. The handler itself only toggles this flag.
            o.SetPropertyValue("Value", false);

            // A one-shot timer: with AutoReset false, Elapsed fires once after 1000 ms. No
            // SynchronizingObject is set, so Elapsed runs on a thread-pool thread and Value is
            // restored off the UI thread.
            System.Timers.Timer tm = new System.Timers.Timer(1000) { AutoReset = false, Enabled = true };
            tm.Elapsed += (o1, e1) =>
            {
                o.SetPropertyValue("Value", true);
                tm.Stop();
            };
        }

        void CloseCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var FlagName = "IsCanBeClosed";

            var o = (e.Source as FrameworkElement)?.DataContext.GetPropertyValue(FlagName);

            // Enabled only when the flag object exists and its Value is true.
            if (o == null)
            {
                e.CanExecute = false;
                return;
            }

            // The unboxing cast needs Value to be a non-null bool, or it throws.
            var b = (bool)o.GetPropertyValue("Value");
            if (!b)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
        }

        #endregion // CloseCommand

        #region AdminPrefixCommand
        public static RoutedUICommand AdminPrefix
        {
            get { return s_AdminPrefixCommand; }
        }

        object AdminPrefixParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                              ((dynamic)this.AdminPrefixCommand(vm))
                                  .CommandParameter;
            }
        }

        ICommand AdminPrefixCommand(IVM_Root_Commands vm)
        {
            return vm.SetAdminPrefixCommand;
        }

        void AdminPrefixExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // PrefixItem.SelectedItem holds the chosen prefix text. An empty choice ends the
            // command without calling the view model.
            var s = PrefixItem.SelectedItem;
            if (string.IsNullOrEmpty(s)) 
            {
                return;
            }
            // The Item2 value read from the event source must be a PropertyInfo. The cast throws
            // for any other type, and reading Name throws when it is null.
            var ss = ((System.Reflection.PropertyInfo)e.Source.GetPropertyValue("Item2")).Name;
            // The parameter is the property name, a pipe, then the value. For example, property
            // Code with prefix AB gives Code|AB. AdminCopyName builds its parameter the same way.
            var parameter = ss + "|" +s;
            ViewModelCommandExecute(vm1 => vm1.SetAdminPrefixCommand, parameter);
        }

        void AdminPrefixCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled only for a TreeViewItem source that has child items and whose Item2 is a
            // PropertyInfo marked with IsCamponentAttribute. Execute builds its parameter from
            // that same property.
            var a = (e.Source as TreeViewItem);
            if (a == null)
            {
                e.CanExecute = false;
                return;
            }
            // Items.Count is read through the reflection helper and unboxed to int.
            var itemCount = (int)a.GetPropertyValue("Items.Count");
            if (itemCount == 0)
            {
                e.CanExecute = false;
                return;
            }

            var pv = ((System.Reflection.PropertyInfo)e.Source.GetPropertyValue("Item2"));
            if (pv == null)
            {
                e.CanExecute = false;
                return;
            }

            // Only properties that carry IsCamponentAttribute can receive a prefix.
            if(pv.GetAttribute<IsCamponentAttribute>()==null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
        }
        #endregion

        #region AdminCopyNameCommand
        public static RoutedUICommand AdminCopyName
        {
            get { return s_AdminCopyNameCommand; }
        }

        object AdminCopyNameParameter
        {
            get
            {
                var vm = this.ViewModelCommands;
                return vm == null ? null :
                              ((dynamic)this.AdminCopyNameCommand(vm))
                                  .CommandParameter;
            }
        }

        ICommand AdminCopyNameCommand(IVM_Root_Commands vm)
        {
            return vm.SetAdminCopyNameCommand;
        }

        void AdminCopyNameExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // The clipboard text supplies the value. Empty or missing text ends the command before
            // the view model is called.
            var s = Clipboard.GetText();
            if (string.IsNullOrEmpty(s))
            {
                return;
            }
            var ss = ((System.Reflection.PropertyInfo)e.Source.GetPropertyValue("Item2")).Name;
            var parameter = ss + "|" + s;
            ViewModelCommandExecute(vm1 => vm1.SetAdminCopyNameCommand, parameter);
        }

        void AdminCopyNameCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var a = (e.Source as TreeViewItem);
            if (a == null)
            {
                e.CanExecute = false;
                return;
            }
            var itemCount = (int)a.GetPropertyValue("Items.Count");
            if (itemCount == 0)
            {
                e.CanExecute = false;
                return;
            }

            var pv = ((System.Reflection.PropertyInfo)e.Source.GetPropertyValue("Item2"));
            if (pv == null)
            {
                e.CanExecute = false;
                return;
            }

            if (pv.GetAttribute<IsCamponentAttribute>() == null)
            {
                e.CanExecute = false;
                return;
            }
            // isText is true when the clipboard holds no text. The command is therefore enabled
            // only when there is text to copy, which matches the early return in Execute.
            var isText = string.IsNullOrEmpty(System.Windows.Clipboard.GetText());

            e.CanExecute = !isText;
        }
        #endregion
    }
}
