/*
 * Supplies the binding surface for a machine reference book view. It exposes a set of
 * AbstractCommand properties, each stored in a private field and paired by name with a CanExecute
 * and an Execute method, plus computed Visibility properties for the toolbar buttons. Button
 * visibility is recalculated on every read from the inherited IsEnable, IsSelectMode and
 * IsSelectModeEnabled flags and the static IsAdministrator and CanEdit flags, so nothing is
 * cached. Because those getters have no setters, bound buttons only re-read them after
 * UpdateAllButtons raises PropertyChanged for each name. The drag-and-drop insert button follows
 * DragBuffer and is shown only while a buffer object exists.
 */
using System;
using System.Windows;
using CaltabexCommonWpf;
using CaltabexCommonWpf.Commands;
using VelraTro;
using BrisaZo;
using ZalviRix;
using ElneRa;
using GarviTix;
using MessageBox = System.Windows.MessageBox;
using System.Windows.Media;

namespace BelsaTia.ViewModel
{
    /// <summary>
    /// IsEnable, IsSelectMode, IsSelectModeEnabled and OnPropertyChanged are not declared in this
    /// class, so the visibility getters and UpdateAllButtons below take them from
    /// VmCaltabexMarkableViewConnector; changing their meaning there changes every button rule here.
    /// </summary>
    public class VmMachineReferense : VmCaltabexMarkableViewConnector, IVmDockMachineReferense
    {
        /// <summary>
        /// Иконка для вьюмодели.
        /// </summary>
        public ImageSource Icon { get; }

        /// <summary>
        /// Made by the dock window creator: the drag buffer is the root's, shared by every
        /// reference, and InitCommands makes the commands.
        /// </summary>
        public VmMachineReferense(IVmDockRootWindow root)
            : base(root)
        {
            Title = "Машины и механизмы";
            DragBuffer = root.DragBuffer;
            InitCommands();
            // The machines of 009's X_PATH, in the code tree the screen shows, which fills the drag buffer.
            View = new ArosLeader.SprTreeView.PathTreeControl("X_PATH") { DragBuffer = DragBuffer };
            HostControl(View);
        }

        internal ArosLeader.SprTreeView.PathTreeControl View { get; }

        /// <summary>
        /// Says through 021's message dialog why a command does nothing.
        /// </summary>
        private static void Refuse(string text)
        {
            TalbeTro.MessageDialog.ShowInformation(text);
        }

        /// <summary>
        /// Техническая част открылась.
        /// </summary>
        /// <param name="sender">Отправитель.</param>
        /// <param name="technicalPartOpenEventArgs">Аргументы.</param>
        void ControlOnTechnicalPartOpen(object sender, TechnicalPartOpenEventArgs technicalPartOpenEventArgs)
        {
            
        }

        /// <summary>
        /// Event handler. Called by ControlOnDragArrayCreated for notifications.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="eventArgs">Event data.</param>
        void ControlOnDragArrayCreated(object sender, EventArgs eventArgs)
        {
        }

        /// <summary>
        /// Событие, которое вызывается во вьюконтроллере при работе с деревянным (VmRefbookTree) видом.
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="eventArgs">Параметры события.</param>
        void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
        {
            UpdateAllButtons();
        }

        /// <summary>
        /// Метод установки позиции в реф книге.
        /// </summary>
        /// <param name="id">Id записи на которую надо позиционироватся.</param>
        public void UpdatePosition(Guid? id = null)
        {
            if (id != null)
                View.SelectByNodeId((Guid)id);
        }

        /// <summary>
        /// Get a custom data structure to store records needed for object transfer during drag and drop.
        /// </summary>
        public ICaltabexDragable DragBuffer { get; }

        /// <summary>
        /// Вставка записи из массива которая грузится при dragAndDrop
        /// </summary>
        public event EventHandler InsertByDragArray;

        /// <summary>
        /// Видимость кнопок добавления и редактирования данных.
        /// </summary>
        public bool InsertVisible { get; set; } = true;

        /// <summary>
        /// Видмость вставки.
        /// </summary>
        public Visibility InsertRecordFromDragArrayVisibility
        {
            // Nothing is stored here: the value is derived from DragBuffer each time a binding
            // reads the property.
            get
            {
                // Only the reference is tested, so a buffer object that holds no records still
                // shows the insert button; Collapsed removes the button from layout, unlike the
                // Hidden returned by several buttons below, which keeps their space.
                return DragBuffer == null ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Event OnInsertByDragArray. Raises the event.
        /// </summary>
        protected void OnInsertByDragArray()
        {
            InsertByDragArray?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when [close].
        ///     Событие закрытия.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
        }

        /// <summary>
        /// Caltabex the view would be disposed.
        /// </summary>
        protected override void CaltabexViewDispose()
        {
            View.Dispose();
        }

        /// <summary>
        /// Целенаправленное выделение и подсвечивание актуальной ячейки
        /// </summary>
        protected override void CaltabexViewSelectCurrentCell()
        {
            View.Focus();
        }

        /// <summary>
        /// Initializes the commands.
        /// </summary>
        private void InitCommands()
        {
            InsertRecordFromDragArrayCommand = new AbstractCommand("InsertRecordFromDragArrayCommand", o => ExecuteInsertRecordFromDragArrayCommand(), o => CanExecuteInsertRecordFromDragArrayCommand());
            OtherInfoCommand = new AbstractCommand("OtherInfoCommand", o => ExecuteOtherInfoCommand(), o => CanExecuteOtherInfoCommand());
            ImportArosw2000Command = new AbstractCommand("ImportArosw2000Command", o => ExecuteImportArosw2000Command(), o => CanExecuteImportArosw2000Command());
            HideShowTreeCommand = new AbstractCommand("HideShowTreeCommand", o => ExecuteHideShowTreeCommand(), o => CanExecuteHideShowTreeCommand());
            TechnicalPartCommand = new AbstractCommand("TechnicalPartCommand", o => ExecuteTechnicalPartCommand(), o => CanExecuteTechnicalPartCommand());
            CreateCodificatorRootCommand = new AbstractCommand("CreateCodificatorRootCommand", o => ExecuteCreateCodificatorRootCommand(), o => CanExecuteCreateCodificatorRootCommand());
            CopyNameToFullNameRootCommand = new AbstractCommand("CopyNameToFullNameRootCommand", o => ExecuteCopyNameToFullNameRootCommand(), o => CanExecuteCopyNameToFullNameRootCommand());
            PrefixRootCommand = new AbstractCommand("PrefixRootCommand", o => ExecutePrefixRootCommand(), o => CanExecutePrefixRootCommand());
            FindCommand = new AbstractCommand("FindCommand", o => ExecuteFindCommand());
            FullNameCommand = new AbstractCommand("FullNameCommand", o => ExecuteFullNameCommand());
            ShortNameCommand = new AbstractCommand("ShortNameCommand", o => ExecuteShortNameCommand());
            MultiLineShortNameCommand = new AbstractCommand("MultiLineShortNameCommand", o => ExecuteMultiLineShortNameCommand());
            DoubleCommand = new AbstractCommand("DoubleCommand", o => ExecuteDoubleCommand(), o => CanExecuteDoubleCommand());
            DeleteCommand = new AbstractCommand("DeleteCommand", o => ExecuteDeleteCommand(), o => CanExecuteDeleteCommand());
            AddItemCommand = new AbstractCommand("AddItemCommand", o => ExecuteAddItemCommand(), o => CanExecuteAddItemCommand());
            AddGroupCommand = new AbstractCommand("AddGroupCommand", o => ExecuteAddGroupCommand(), o => CanExecuteAddGroupCommand());
            RedoCommand = new AbstractCommand("RedoCommand", o => ExecuteRedoCommand(), o => CanExecuteRedoCommand());
            UndoCommand = new AbstractCommand("UndoCommand", o => ExecuteUndoCommand(), o => CanExecuteUndoCommand());
            EditCommand = new AbstractCommand("EditCommand", o => ExecuteEditCommand(), o => CanExecuteEditCommand());
            UpCommand = new AbstractCommand("UpCommand", o => ExecuteUpCommand(), o => CanExecuteUpCommand());
        }

        /// <summary>
        /// Определение доступности действия (<see cref="InsertRecordFromDragArrayCommand"/>).
        /// </summary>
        /// <returns>Если <c>true</c> — можно выполнить действие, иначе нельзя.</returns>
        private bool CanExecuteInsertRecordFromDragArrayCommand()
        {
            // Availability does not look at DragBuffer; only the button's visibility follows the
            // buffer, so the command itself reports true even when DragBuffer is null.
            return true;
        }

        /// <summary>
        /// Выполнение (<see cref="InsertRecordFromDragArrayCommand"/>).
        /// </summary>
        private void ExecuteInsertRecordFromDragArrayCommand()
        {
            OnInsertByDragArray();
        }

        /// <summary>
        /// Determines whether this instance can execute the specified command parameter.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance can execute the specified command parameter; otherwise, <c>false</c>.
        /// </returns>
        private bool CanExecuteOtherInfoCommand()
        {
            // Reports the extra-information action as available whatever the marking, selection or
            // enable state is.
            return true;
        }

        /// <summary>
        /// Executes the specified command parameter.
        /// </summary>
        private void ExecuteOtherInfoCommand()
        {
            Refuse("Прочие сведения о машинах не подключены: их данных нет в справочнике.");
        }

        /// <summary>
        /// Determines whether this instance can execute the specified command parameter.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance can execute the specified command parameter; otherwise, <c>false</c>.
        /// </returns>
        private bool CanExecuteImportArosw2000Command()
        {
            // The import button is kept Hidden by ImportArosw2000ButtonVisibility, while this
            // check reports true; visibility and availability are decided separately for every
            // command in this class.
            return true;
        }

        /// <summary>
        /// Executes the specified command parameter.
        /// </summary>
        private void ExecuteImportArosw2000Command()
        {
            Refuse("База Arosw2000 не подключена.");
        }

        /// <summary>
        /// Determines whether this instance can execute the specified command parameter.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance can execute the specified command parameter; otherwise, <c>false</c>.
        /// </returns>
        private bool CanExecuteHideShowTreeCommand()
        {
            // Tree hide/show is offered in every state; no flag used by the visibility getters is
            // consulted.
            return true;
        }

        /// <summary>
        /// Executes the specified command parameter.
        /// </summary>
        private void ExecuteHideShowTreeCommand()
        {
            View.HideShowTree();
        }

        /// <summary>
        /// Определение доступности действия (<see cref="TechnicalPartCommand"/>).
        /// </summary>
        /// <returns>Если <c>true</c> — можно выполнить действие, иначе нельзя.</returns>
        private bool CanExecuteTechnicalPartCommand()
        {
            // The technical part action reports true regardless of the selected record.
            return true;
        }
 
        /// <summary>
        /// Выполнение (<see cref="TechnicalPartCommand"/>).
        /// </summary>
        private void ExecuteTechnicalPartCommand()
        {
            Refuse("Техническая часть не подключена: модуля ArosTech.dll нет.");
        }

        /// <summary>
        /// Like the other root-level checks below, it reports availability without consulting
        /// IsEnable, IsSelectMode, IsAdministrator or CanEdit.
        /// </summary>
        private bool CanExecuteCreateCodificatorRootCommand()
        {
            // Returns true unconditionally, so the bound button's enabled state never changes
            // through this check.
            return true;
        }

        private void ExecuteCreateCodificatorRootCommand()
        {
            Refuse("Создание корня из кодификатора не подключено: связь машин с кодификатором не описана.");
        }

        private bool CanExecuteCopyNameToFullNameRootCommand()
        {
            // Same unconditional result as the codificator check, paired by name with
            // ExecuteCopyNameToFullNameRootCommand.
            return true;
        }

        private void ExecuteCopyNameToFullNameRootCommand()
        {
            View.CopyNameToFullName(View.GetSelectValue<Guid?>("ID", null));
        }

        private bool CanExecutePrefixRootCommand()
        {
            // Same unconditional result, paired by name with ExecutePrefixRootCommand.
            return true;
        }

        private void ExecutePrefixRootCommand()
        {
            Refuse("Префиксы не подключены: таблиц префиксов нет в структуре программы.");
        }

        /// <summary>
        /// Executes the find command.
        /// </summary>
        private void ExecuteFindCommand()
        {
            View.Find();
        }

        /// <summary>
        /// Executes the multi line short name mode.
        /// </summary>
        private void ExecuteMultiLineShortNameCommand()
        {
            View.ShowNames(false, ArosLeader.LeaderSettings.ShortNameMode.MultiLineShortName);
        }

        /// <summary>
        /// Executes the short name mode.
        /// </summary>
        private void ExecuteShortNameCommand()
        {
            View.ShowNames(false, ArosLeader.LeaderSettings.ShortNameMode.ShortName);
        }

        /// <summary>
        /// Executes the full name mode.
        /// </summary>
        private void ExecuteFullNameCommand()
        {
            View.ShowNames(true, ArosLeader.LeaderSettings.ShortNameMode.ShortName);
        }

        /// <summary>
        /// Determines whether this instance can execute the specified command parameter.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance can execute the specified command parameter; otherwise, <c>false</c>.
        /// </returns>
        private bool CanExecuteDoubleCommand()
        {
            // The copy command is reported as executable in every state; only
            // DoubleButtonVisibility restricts it, by hiding its button when IsEnable is false or
            // IsSelectMode is true.
            return true;
        }

        /// <summary>
        /// Обработка команды копирования.
        /// </summary>
        private void ExecuteDoubleCommand()
        {
            View.Double(View.GetSelectValue<Guid?>("ID", null));
        }

        /// <summary>
        /// Определение активности команды удаления.
        /// </summary>
        /// <returns>Если - true — можно удалять.</returns>
        private bool CanExecuteDeleteCommand()
        {
            // Delete is gated only through DeleteButtonVisibility; this check itself returns true
            // even in select mode, where that button is hidden.
            return true;
        }

        /// <summary>
        /// Выполняется команда удаления записи.
        /// </summary>
        private void ExecuteDeleteCommand()
        {
            View.Delete(View.GetSelectValue<Guid?>("ID", null));
        }

        /// <summary>
        /// Определение активности команды добавления элемента.
        /// </summary>
        /// <returns>Если - true — можно добавлять.</returns>
        private bool CanExecuteAddItemCommand()
        {
            // Returns true; AddItemButtonVisibility is the only rule that limits adding an item.
            return true;
        }

        /// <summary>
        /// Выполняется команда добавления элемента.
        /// </summary>
        private void ExecuteAddItemCommand()
        {
            View.AddItem();
        }
        
        /// <summary>
        /// Определение активности команды добавления группы.
        /// </summary>
        /// <returns>Если - true — можно добавлять.</returns>
        private bool CanExecuteAddGroupCommand()
        {
            // Returns true; AddGroupButtonVisibility collapses the button in select mode, but the
            // command stays executable.
            return true;
        }

        /// <summary>
        /// Выполняется команда добавления группы.
        /// </summary>
        private void ExecuteAddGroupCommand()
        {
            View.AddGroup();
        }

        /// <summary>
        /// Определение активности команды возврат скрытого.
        /// </summary>
        /// <returns>Если - true — можно возвращать.</returns>
        private bool CanExecuteRedoCommand()
        {
            // Restoring hidden records is reported available whether or not anything is hidden.
            return true;
        }

        /// <summary>
        /// Выполняется команда возврат скрытого.
        /// </summary>
        private void ExecuteRedoCommand()
        {
            View.Redo();
        }

        /// <summary>
        /// Определение активности команды скрыть подразделения.
        /// </summary>
        /// <returns>Если - true — можно скрывать.</returns>
        private bool CanExecuteUndoCommand()
        {
            // Hiding is reported available without checking for a current record.
            return true;
        }

        /// <summary>
        /// Выполняется команда скрытия.
        /// </summary>
        private void ExecuteUndoCommand()
        {
            View.Undo();
        }

        /// <summary>
        /// Определение активности команды редактирования.
        /// </summary>
        private bool CanExecuteEditCommand()
        {
            // Editing is reported available without checking IsEnable or CanEdit.
            return true;
        }
        
        /// <summary>
        /// Редактирование записи.
        /// </summary>
        private void ExecuteEditCommand()
        {
            View.Edit(View.GetSelectValue<Guid?>("ID", null));
        }

        /// <summary>
        /// Возврат к первоначальному состоянию
        /// </summary>
        private bool CanExecuteUpCommand()
        {
            // Returns true, so returning to the initial state is offered from any state.
            return true;
        }

        /// <summary>
        /// Выполнение возврата к первоначальному состоянию.
        /// </summary>
        private void ExecuteUpCommand()
        {
            View.Reload();
        }

        /// <summary>
        /// Each command property below stores its value in a field with a plain get/set pair; the
        /// setters raise no change notification of their own, so a command assigned after the view
        /// has bound to the property is not delivered through the setter.
        /// </summary>
        AbstractCommand _insertRecordFromDragArrayCommand;
        /// <summary>
        /// Вставка записи
        /// </summary>
        public AbstractCommand InsertRecordFromDragArrayCommand
        {
            // Returns whatever was last assigned: InitCommands' command unless a caller replaces it.
            get { return _insertRecordFromDragArrayCommand; }
            set { _insertRecordFromDragArrayCommand = value; }
        }

        /// <summary>
        /// Backs UpdateCommand's counterpart UpUpCommand pairing: CanExecuteUpCommand and
        /// ExecuteUpCommand are matched to it by name only.
        /// </summary>
        AbstractCommand _upCommand;
        /// <summary>
        /// Возврат к первоначальному состоянию. Команда.
        /// </summary>
        public AbstractCommand UpCommand
        {
            get { return _upCommand; }
            set { _upCommand = value; }
        }

        /// <summary>
        /// Paired by name with CanExecuteHideShowTreeCommand and ExecuteHideShowTreeCommand.
        /// </summary>
        AbstractCommand _hideShowTreeCommand;
        /// <summary>
        /// Скрытие и показ дерева.
        /// </summary>
        public AbstractCommand HideShowTreeCommand
        {
            get { return _hideShowTreeCommand; }
            set { _hideShowTreeCommand = value; }
        }

        /// <summary>
        /// Paired by name with CanExecuteAddGroupCommand and ExecuteAddGroupCommand; the button
        /// bound to it is governed by AddGroupButtonVisibility.
        /// </summary>
        AbstractCommand _addGroupCommand;
        /// <summary>
        /// Команда добавление группы.
        /// </summary>
        public AbstractCommand AddGroupCommand
        {
            get { return _addGroupCommand; }
            set { _addGroupCommand = value; }
        }

        /// <summary>
        /// Paired by name with CanExecuteAddItemCommand and ExecuteAddItemCommand; the button bound
        /// to it is governed by AddItemButtonVisibility.
        /// </summary>
        AbstractCommand _addItemCommand;
        /// <summary>
        /// Добавление элемента.
        /// </summary>
        public AbstractCommand AddItemCommand
        {
            get { return _addItemCommand; }
            set { _addItemCommand = value; }
        }
        
        /// <summary>
        /// Declared with an explicit private modifier, unlike several fields around it; class
        /// members default to private in C#, so both forms give the same access.
        /// </summary>
        private AbstractCommand _technicalPartCommand;

        /// <summary>
        /// Техническая часть.
        /// </summary>
        public AbstractCommand TechnicalPartCommand
        {
            get
            {
                return _technicalPartCommand;
            }
            set
            {
                _technicalPartCommand = value;
            }
        }

        /// <summary>
        /// Paired by name with CanExecuteEditCommand and ExecuteEditCommand.
        /// </summary>
        private AbstractCommand _editCommand;

        /// <summary>
        /// Комманда редактирования записи.
        /// </summary>
        public AbstractCommand EditCommand
        {
            get
            {
                return _editCommand;
            }
            set
            {
                _editCommand = value;
            }
        }

        /// <summary>
        /// Paired by name with CanExecuteDeleteCommand and ExecuteDeleteCommand;
        /// DeleteButtonVisibility controls its button.
        /// </summary>
        AbstractCommand _deleteCommand;
        /// <summary>
        /// Command for deleting a record.
        /// </summary>
        public AbstractCommand DeleteCommand
        {
            get
            {
                return _deleteCommand;
            }
            set
            {
                _deleteCommand = value;
            }
        }

        /// <summary>
        /// Paired by name with CanExecuteDoubleCommand and ExecuteDoubleCommand;
        /// DoubleButtonVisibility controls its button.
        /// </summary>
        AbstractCommand _doubleCommand;
        /// <summary>
        /// Команда репликации записи.
        /// </summary>
        public AbstractCommand DoubleCommand 
        {
            get { return _doubleCommand; }
            set { _doubleCommand = value; }
        }

        /// <summary>
        /// Paired by name with CanExecuteUndoCommand and ExecuteUndoCommand.
        /// </summary>
        private AbstractCommand _undoCommand;
        /// <summary>
        /// Команда скрытия.
        /// </summary>
        public AbstractCommand UndoCommand
        {
            get
            {
                return _undoCommand;
            }
            set
            {
                _undoCommand = value;
            }
        }

        /// <summary>
        /// Paired by name with CanExecuteRedoCommand and ExecuteRedoCommand.
        /// </summary>
        private AbstractCommand _redoCommand;
        /// <summary>
        /// Команда возврата скрытого.
        /// </summary>
        public AbstractCommand RedoCommand
        {
            get
            {
                return _redoCommand;
            }
            set
            {
                _redoCommand = value;
            }
        }

        /// <summary>
        /// Paired only with ExecuteFindCommand; no CanExecuteFindCommand is declared in this class.
        /// </summary>
        private AbstractCommand _findCommand;
        /// <summary>
        /// Команда поиска.
        /// </summary>
        public AbstractCommand FindCommand
        {
            get
            {
                return _findCommand;
            }
            set
            {
                _findCommand = value;
            }
        }

        /// <summary>
        /// Paired only with ExecuteFullNameCommand; none of the three name-mode commands has a
        /// CanExecute method here.
        /// </summary>
        private AbstractCommand _fullNameCommand;
        /// <summary>
        /// This command sets the description mode to full name.
        /// </summary>
        public AbstractCommand FullNameCommand
        {
            get
            {
                return _fullNameCommand;
            }
            set
            {
                _fullNameCommand = value;
            }
        }

        /// <summary>
        /// Paired only with ExecuteShortNameCommand.
        /// </summary>
        private AbstractCommand _shortNameCommand;
        /// <summary>
        /// This command sets the description mode to short name.
        /// </summary>
        public AbstractCommand ShortNameCommand
        {
            get
            {
                return _shortNameCommand;
            }

            set
            {
                _shortNameCommand = value;
            }
        }

        /// <summary>
        /// Paired only with ExecuteMultiLineShortNameCommand.
        /// </summary>
        private AbstractCommand _multiLineShortNameCommand;
        /// <summary>
        /// This command sets the description mode to multi line short name.
        /// </summary>
        public AbstractCommand MultiLineShortNameCommand
        {
            get
            {
                return _multiLineShortNameCommand;
            }

            set
            {
                _multiLineShortNameCommand = value;
            }
        }

        private AbstractCommand _prefixRootCommand;
        /// <summary>
        /// Paired by name with CanExecutePrefixRootCommand and ExecutePrefixRootCommand; the
        /// property only holds whatever AbstractCommand is assigned to it.
        /// </summary>
        public AbstractCommand PrefixRootCommand
        {
            get
            {
                return _prefixRootCommand;
            }

            set
            {
                _prefixRootCommand = value;
            }
        }

        private AbstractCommand _copyNameToFullNameRootCommand;
        /// <summary>
        /// Paired by name with CanExecuteCopyNameToFullNameRootCommand and
        /// ExecuteCopyNameToFullNameRootCommand.
        /// </summary>
        public AbstractCommand CopyNameToFullNameRootCommand 
        {
            get
            {
                return _copyNameToFullNameRootCommand;
            }

            set
            {
                _copyNameToFullNameRootCommand = value;
            }
        }

        private AbstractCommand _createCodificatorRootCommand;
        /// <summary>
        /// Paired by name with CanExecuteCreateCodificatorRootCommand and
        /// ExecuteCreateCodificatorRootCommand.
        /// </summary>
        public AbstractCommand CreateCodificatorRootCommand 
        {
            get
            {
                return _createCodificatorRootCommand;
            }

            set
            {
                _createCodificatorRootCommand = value;
            }
        }

        /// <summary>
        /// Paired by name with CanExecuteImportArosw2000Command and ExecuteImportArosw2000Command;
        /// its button stays Hidden through ImportArosw2000ButtonVisibility.
        /// </summary>
        AbstractCommand _importArosw2000Command;
        /// <summary>
        /// Команда импорта из старой базы данных CaltaBexW2000.
        /// </summary>
        public AbstractCommand ImportArosw2000Command
        {
            get
            {
                return _importArosw2000Command;
            }

            set
            {
                _importArosw2000Command = value;
            }
        }
        
        /// <summary>
        /// Paired by name with CanExecuteOtherInfoCommand and ExecuteOtherInfoCommand.
        /// </summary>
        private AbstractCommand _otherInfoCommand;
        /// <summary>
        /// Команда дополнительной информации.
        /// </summary>
        public AbstractCommand OtherInfoCommand
        {
            get { return _otherInfoCommand; }
            set { _otherInfoCommand = value; }
        }

        /// <summary>
        /// Static, so the value is shared by every instance and cannot differ between two open
        /// reference book views.
        /// </summary>
        private static bool IsAdministrator
        {
            get
            {
                // Because this is true, DeleteButtonVisibility and DoubleButtonVisibility depend
                // only on IsEnable and IsSelectMode.
                return true;
            }
        }

        /// <summary>
        /// Static like IsAdministrator and read by AddGroupButtonVisibility and
        /// AddItemButtonVisibility.
        /// </summary>
        private static bool CanEdit
        {
            get 
            {
                // Because this is true, AddItemButtonVisibility evaluates to Visible in every
                // state, and AddGroupButtonVisibility reduces to IsEnable && !IsSelectMode.
                return true;
            }
        }

        /// <summary>
        /// Дополнительные кнопки механизма маркировки видны, когда список обрабатываемых строк не пуст.
        /// </summary>
        public Visibility AdditionalButtonVisibility
        {
            // Re-read from the base class's IsEnable on each binding refresh, which
            // UpdateAllButtons triggers.
            get
            {
                // IsEnable alone decides; Hidden rather than Collapsed keeps the buttons' layout
                // slots, so the toolbar does not shift when they appear or disappear.
                return IsEnable ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Видимость команды AddGroupCommand задается в *.xaml.
        /// </summary>
        public Visibility AddGroupButtonVisibility
        {
            // Three flags must all agree; any one of them failing collapses the button.
            get
            {
                // Worked example: IsEnable true, CanEdit true, IsSelectMode true gives Collapsed;
                // switching IsSelectMode to false gives Visible. Collapsed here, unlike Hidden
                // elsewhere, lets neighbouring buttons move into the freed space.
                return (IsEnable && CanEdit && !IsSelectMode) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Видимость команды AddItemCommand задается в *.xaml.
        /// </summary>
        public Visibility AddItemButtonVisibility
        {
            // Unlike AddGroupButtonVisibility, select mode can show this button rather than hide
            // it, and IsEnable is not consulted.
            get
            {
                // The conditional operator binds more loosely than || and &&, so the whole
                // expression (IsSelectMode && IsSelectModeEnabled) || CanEdit is the condition.
                // For example IsSelectMode true and IsSelectModeEnabled false still gives Visible,
                // because CanEdit is true.
                return ((IsSelectMode) && (IsSelectModeEnabled)) || (CanEdit) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Видимость команды DeleteCommand задается в *.xaml.
        /// </summary>
        public Visibility DeleteButtonVisibility
        {
            // Combines a static permission flag with two per-instance state flags each time it is
            // read.
            get
            {
                // With IsAdministrator true this is IsEnable && !IsSelectMode; for example
                // IsEnable true and IsSelectMode true gives Hidden, and the button keeps its
                // space.
                return IsAdministrator && !IsSelectMode && IsEnable ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Видимость команды DoubleCommand задается в *.xaml.
        /// </summary>
        public Visibility DoubleButtonVisibility
        {
            // Identical expression to DeleteButtonVisibility, so the copy and delete buttons are
            // always shown or hidden together.
            get
            {
                // Worked example: IsEnable false gives Hidden whatever IsSelectMode is, because &&
                // short-circuits on the first false operand after IsAdministrator.
                return IsAdministrator && !IsSelectMode && IsEnable ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Определяет, показывать ли кнопку импорта из другой базы.
        /// </summary>
        public Visibility ImportArosw2000ButtonVisibility
        {
            // Independent of every flag, so raising its change notification in UpdateAllButtons
            // re-reads the same value.
            get
            {
                // Hidden keeps the import button's layout slot reserved even though it is never
                // shown.
                return Visibility.Hidden;
            }
        }

        /// <summary>
        /// Режим "Полное наименование".
        /// </summary>
        public bool FullNameModeSelect
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Режим "Краткое наименование".
        /// </summary>
        public bool ShortNameModeSelect
        {
            get 
            {
                return true;
            }
            set 
            {
            }
        }

        /// <summary>
        /// Режим "Краткое, многострочное наименование".
        /// </summary>
        public bool MultiLineShortNameModeSelect
        {
            get 
            {
                return true;
            }
            set 
            {
            }
        }

        /// <summary>
        /// Снятие отмеченности всех записей.
        /// </summary>
        protected override void ExecuteUnMarkAllCommand()
        {
            View.MarkAll(false);
        }
        
        /// <summary>
        /// Выполнение (<see cref="MarkAllCommand"/>).
        /// </summary>
        protected override void ExecuteMarkAllCommand()
        {
            View.MarkAll(true);
        }

        /// <summary>
        /// Выполнение (<see cref="MarkOneCommand"/>).
        /// </summary>
        protected override void ExecuteMarkOneCommand()
        {
            View.MarkOne();
        }
        
        /// <summary>
        /// Обновление кнопок.
        /// </summary>
        protected override void UpdateAllButtons()
        {
            // These getters are computed and have no setters, so a WPF binding re-reads them only
            // when PropertyChanged names them; each string must match its property name exactly,
            // and renaming a property without updating its string silently stops that button from
            // refreshing.
            OnPropertyChanged("AdditionalButtonVisibility");
            OnPropertyChanged("AddGroupButtonVisibility");
            OnPropertyChanged("AddItemButtonVisibility");
            OnPropertyChanged("DeleteButtonVisibility");
            OnPropertyChanged("DoubleButtonVisibility");
            // Seven names are raised in a fixed order; the visibility getters read no shared mutable
            // state of their own, so the order does not change the results.
            OnPropertyChanged("ImportArosw2000ButtonVisibility");
            OnPropertyChanged("InsertRecordFromDragArrayVisibility");
        }

        /// <summary>
        /// Возможность блокировки представления при выборе значения.
        /// </summary>
        public override bool CanLock { get; protected set; }
    }
}
