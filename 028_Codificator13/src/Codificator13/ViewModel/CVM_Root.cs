/*
 * Serves as the root of the item tree. It exposes the top-level children, the database connection
 * and the undo-redo owner, and holds the editor's commands as ICommand properties for binding. The
 * connection is not stored here but read through Owner, so Owner must be set before Connection is
 * used. DragArrayCreated subscribers are notified only when OnDragArrayCreated is called.
 */
using EvtaVo.Rb.Public;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using System.Windows.Threading;


using ZalviRix;




using xArosLib.Db;
using ArosCommon;
using ArosCommon.Commands;
using Codificator13.Services;
using Codificator13.ViewModel.Commands;
using Codificator13.ViewModel.Commands.Logic;

namespace Codificator13.ViewModel
{
    public class CVM_Root : CvmSimpleGroup, IVM_Root
    {
        /// <summary>
        /// The root of the form's tree: its children are the regions, and it has its own registry
        /// and manager. The commands act on SelectedItem.
        /// </summary>
        public CVM_Root(IxCaltabexUndoRedoControl owner)
        {
            Owner = owner;
            Root = this;
            Type = EnumItemType.itRootHeader;
            AllItems = new AllItems { BaseAll = owner as IVmCodificatorReference };
            Manager = new DataManager();
            DeleteItem = new DelegateCommand(() => SelectedItem.Delete(Owner), () => SelectedItem != null && SelectedItem.Type > EnumItemType.itRootHeader);
            EditItem = new EditCodificatorItem();
            Up = new UpCommand();
            Import = new ImportCodificatorCommand();
            Export = new ExportCodificatorCommand();
            Undo = new UndoCodificatorCommand(this);
            AddCodificatorGroup = new DelegateCommand(() => (SelectedItem.Type == EnumItemType.itYear ? (Commands.Logic.AddCodificatorItem)new AddHeader((IVM_ComplexityElement)SelectedItem) : new AddOne((IVM_ComplexityElement)SelectedItem)).Add(),
                                                      () => SelectedItem is IVM_Codificator && SelectedItem.Type >= EnumItemType.itYear);
            AddCodificatorItem = new DelegateCommand(() => new AddItem((IVM_ComplexityElement)SelectedItem).Add(), () => SelectedItem is IVM_Codificator && SelectedItem.Type >= EnumItemType.itHeader);
        }

        protected override void OnDisposing()
        {
            #region DraggedItem is RbJsonSimple
            #endregion
            base.OnDisposing();
            AllItems.Dispose();
        }

        #region IVM_Root
        /// <summary>
        /// Reads through Owner every time; while Owner is null this throws NullReferenceException.
        /// </summary>
        public IConnection_Executing_Background Connection
        {
            get { return ((IVmCodificatorReference)Owner).Connection; }
        }

        /// <summary>
        /// Wraps the inherited Items in a ReadOnlyCollection, which blocks adding or removing items
        /// through this property.
        /// </summary>
        public ReadOnlyCollection<IVM_SimpleItem> FirstGeneration
        {
            get { return new ReadOnlyCollection<IVM_SimpleItem>(Items); }
        }

        #region IRbRootInitiate
        #endregion

        #region IxArosReceiver
        /// <summary>
        /// The public setter performs no check, and Connection depends on this value.
        /// </summary>
        public IxCaltabexUndoRedoControl Owner { get; set; }
        #endregion

        #region IVclRoot
        /// <summary>
        /// The setter is public, so the list can be replaced or set to null from outside; readers
        /// should not assume it is present.
        /// </summary>
        public List<Guid> Cash { get; set; }
        #endregion


        #region Режимы разработчика
        /// <summary>
        /// При добавлении элемента и группы указывается Parent группы, либо id подсвеченного item
        /// При добавлении в Т1 id подсвеченного item нишкольно элемента не действует, в Т2 вытаскивается из Dragged
        /// </summary>
        public bool IsAdministrator
        {
            get
            {
                // Always true, so every check on this property passes.
                return true;
            }
        }

        /// <summary>
        /// Открывает КонсульНих для заполнения
        /// </summary>
        public Action<string, IRbRoot> OpenTechBook { get; set; }
        #endregion

        #region Форматирование кода

        #endregion

        #endregion

        #region Commands

        #region Commands_Base
        /// <summary>
        /// Переименование группы или элемента
        /// Вызывается из программы
        /// </summary>
        public ICommand TechBook { get; private set; }

        /// <summary>
        /// close-drop item
        /// </summary>
        public ICommand DeleteItem { get; private set; }

        /// <summary>
        /// Переименование группы или элемента
        /// </summary>
        public ICommand EditItem { get; private set; }

        #region View_Up
        public ICommand Up { get; private set; }
        #endregion
        #endregion


        /// <summary>
        /// Открывает диалог выбора файла для импорта. Вызывает DataBase.ImportAsync
        /// </summary>
        public ICommand Import { get; private set; }

        /// <summary>
        /// Открывает диалог выбора файла для экспорта. Вызывает DataBase.ExportAsync
        /// </summary>
        public ICommand Export { get; private set; }

        /// <summary>
        /// Поиск элемента или группы по коду в словосочетании
        /// </summary>
        public ICommand Find { get; private set; }

        /// <summary>
        /// Добавление копии Item и его копий при наличии нескольких ссылок в его Parent
        /// </summary>
        public ICommand Duble { get; private set; }

        /// <summary>
        /// Команды истории
        /// </summary>
        public ICommand Undo { get; set; }
        /// <summary>
        /// Unlike the commands with private setters, the history, creation and copy-paste commands
        /// can be replaced by outside code.
        /// </summary>
        public ICommand Redo { get; set; }
        public ICommand ToNewCodificator { get; set; }

        public ICommand AddCodificatorGroup { get; set; }
        public ICommand AddCodificatorItem { get; set; }

        #region Copy_Past
        public ICommand Copy { get; set; }
        public ICommand Past { get; set; }
        #endregion

        /// <summary>
        /// Сжать папку редактора до элементов, которые присуствуют в указанном справочнике
        /// </summary>
        public ICommand Restract { get; set; }
        #endregion

        #region Commands_Container
        /// <summary>
        /// The container's routed commands (ContainerCommands) forward to these too: the file
        /// folder, the technological columns, the Docok import, the regions of the export, the row
        /// markers and the administrator's prefix and name copy. The codificator has none of them,
        /// so they stay unset and those routed commands report themselves unavailable.
        /// </summary>
        public ICommand OpenFolderCommand { get; private set; }
        public ICommand OpenFolder { get; private set; }
        public Func<bool> CapabilityForChangeEnabled { get; private set; }
        public ICommand ArosTechPartStageDblclck { get; private set; }
        public ICommand ArosTechPartStageDblclckReset { get; private set; }
        public ICommand LoadArosW2kCommand { get; private set; }
        public ICommand ComponentPublishmentAnskCommand { get; private set; }
        public ICommand SetRegionAutoCommand { get; private set; }
        public ICommand MarkerChangeCommand { get; private set; }
        public ICommand SetAdminPrefixCommand { get; private set; }
        public ICommand SetAdminCopyNameCommand { get; private set; }
        #endregion

        #region Commands_Impliment
        /// <summary>
        /// These are plain auto-properties, so setting them raises no change notification by
        /// itself.
        /// </summary>
        public bool HasItems { get; set; }

        public bool IsOnlyBold { get; set; }

        /// <summary>
        /// В этот IU среагировали на CommandExecute
        /// </summary>
        public IVM_SimpleItem CommandResult { get; set; }

        /// <summary>
        /// Дляотображения какой-либо информации, например - Поиска
        /// Отличие от Dragged в том, что имеет место мгновенное выделение
        /// </summary>
        public IVM_SimpleItem SelectedItem { get; set; }

        /// <summary>
        /// The grid's state the routed commands read to put the focus back after a delete, undo or
        /// redo: the selected rows' positions and a copy of them, the rows the clipboard holds, the
        /// row position before and after the command, and the box the row markers group by.
        /// </summary>
        public List<int> Selectionindexes { get; } = new List<int>();
        public List<int> CopyOfSelectionindexes { get; } = new List<int>();
        public List<IVM_SimpleItem_View> ItemsRangeForClipBoard { get; } = new List<IVM_SimpleItem_View>();
        public int UndoCommandBefore { get; set; }
        public int UndoCommandAfter { get; set; }
        public object ViewAggregationBox { get; set; }
        #endregion

        #region INF
        public event EventHandler DragArrayCreated;

        /// <summary>
        /// В массиве перетаскивания есть группы. Видимо, нужно вставлять записи
        /// </summary>
        public bool InsertRecordFromDragArrayVisible { get; set; }
        #endregion


        /// <summary>
        /// Virtual, so a derived root can replace or extend how the event is raised.
        /// </summary>
        public virtual void OnDragArrayCreated()
        {
            // The null check skips raising when there are no subscribers; handlers receive null
            // instead of EventArgs and must not dereference it.
            if (DragArrayCreated != null) DragArrayCreated(this, null);
        }

        private void OnCommandExecuting(IxCaltabexUndoRedoControl sender, EventArgs args)
        {
        }
    }
}
