/*
 * Ties a Container control to its view model, its commands and its tree and grid cores. Assigning
 * Container makes the tree and grid cores and subscribes to that control's Loaded event, and that
 * handler takes the control's view model and subscribes to FormClosed on the control's Owner form
 * when it has one. The tracked
 * IVmCodificatorReference is watched for its Disposing event, and when the view model raises it,
 * this behavior disposes itself. Its own OnDisposing detaches that handler so the view model no
 * longer holds a reference back to the behavior.
 */
using EvtaVo.Rb.Public;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using xArosLib.Serialization;
using xArosLib.Wpf.Vm;
using Codificator13.ViewModel;
using Control = System.Windows.Forms.Control;
using ZalviRix;
using ArosCommon.Commands;

namespace Codificator13.View
{
    public class ContainerBehavior
    : CVM_InterfaceProvider_0,
      IContainerBehavior,
      IContainerBehavior_View,
      IContainerBehavior_Commands
    {
        /// <summary>
        /// It is set only through the Container property, which also hooks its Loaded event.
        /// </summary>
        private Container m_Owner; //Отображаемый объект управляемый собственно этим классом
        private ISerializer m_Serializer;
        private IContainerCommands m_Commands;
        private ITreeViewCore m_TreeViewCore;
        /// <summary>
        /// This is the backing field of HideShowTreeCommand, which anyone may replace through its
        /// public setter.
        /// </summary>
        private ICommand _HideShowTreeCommand;
        private IDataGridCore m_DataGridCore;
        private IVmCodificatorReference _codificatorReference;

        public ContainerBehavior()
        {
            _HideShowTreeCommand = new DelegateCommand(ExecuteHideShowTreeCommand, CanExecuteHideShowTreeCommand);
        }

        #region Commands

        #region Insert Method

        #region InsertRecordFromDragArrayCommand

        private bool CanExecuteInsertRecordFromDragArrayCommand()
        {
            // The insert-by-drag command is always enabled.
            return true;
        }

        /// <summary>
        /// Выполнить вставку записи методом перетаскивания
        /// </summary>
        private void ExecuteInsertRecordFromDragArrayCommand()
        {
        }

        /// <summary>
        /// Выполнить подготовку нового массива Drag and Drop
        /// </summary>
        private void PrepareDragArray()
        {
        }
        #endregion

        protected override void OnDisposing()
        {
            // The base cleanup runs first, then the handler attached in the CodificatorReference
            // setter is removed.
            base.OnDisposing();

            (m_TreeViewCore as IDisposable)?.Dispose();
            (m_DataGridCore as IDisposable)?.Dispose();
            if (CodificatorReference != null)
                CodificatorReference.Disposing -= this.CodificatorReferenceOnDisposing;
        }

        #endregion

        public Container Container
        {
            get { return m_Owner; }
            set
            {
                // Assigning the same instance again returns early, so container_Loaded is never
                // subscribed twice to one control.
                if (ReferenceEquals(m_Owner, value))
                    return;

                m_Owner = value;
                // The value must not be null, because its Loaded event is subscribed right away.
                m_Owner.Loaded += container_Loaded;
                InitTreeViewCore();
                InitDataGridCore();
            }
        }

        /// <summary>
        /// This ties the behavior's lifetime to the view model: disposing the view model disposes
        /// this object.
        /// </summary>
        private void CodificatorReferenceOnDisposing(ZalviRix.IxCaltabexUndoRedoControl sender, EventArgs eventArgs) => this.Dispose();
        
        private IVmCodificatorReference CodificatorReference
        {
            get
            {
                return _codificatorReference;
            }
            set
            {
                // Because these are interface types, == compares references, so reassigning the
                // same view model keeps a single subscription.
                if (_codificatorReference == value)
                {
                    return;
                }
                if (_codificatorReference != null)
                {
                    // The old view model is unhooked first, so it can no longer dispose this
                    // behavior.
                    _codificatorReference.Disposing -= CodificatorReferenceOnDisposing;
                }
                _codificatorReference = value;
                // A null value only detaches, which leaves no view model tracked.
                if (_codificatorReference != null)
                {
                    _codificatorReference.Disposing += CodificatorReferenceOnDisposing;
                }
            }
        }

        private ISerializer Serializer
        {
            get
            {
                return m_Serializer;
            }
        }
        #endregion

        #region Container View
        
        /// <summary>
        /// Обработчик события "Загрузка пользовательского элемента управления"
        /// Регистрирует необходимые слушатели и настраивает представление
        /// </summary>
        /// <param name="sender"> отправитель</param>
        /// <param name="e"> параметры события</param>
        private void container_Loaded(object sender, RoutedEventArgs e)
        {
            // The view model in the control's data context ties its end to this behaviour.
            CodificatorReference = Container.DataContext as IVmCodificatorReference;
            //Регистрация событий в Окне
            // A control made from XAML has no owner form.
            if (Container.Owner != null)
            {
                Container.Owner.FormClosed -= Owner_FormClosed;
                Container.Owner.FormClosed += Owner_FormClosed;
            }
        }

        /// <summary>
        ///     Обработчик события закрытия отображаемого контейнера
        /// </summary>
        private void Owner_FormClosed(object sender, FormClosedEventArgs e)
        {
            Container.Owner.FormClosed -= Owner_FormClosed;
            this.Dispose();
        }

        #endregion

        #region кнопки расширения окна

        /// <summary>
        /// Only a getter is exposed, so m_Commands can be replaced only inside this class.
        /// </summary>
        public IContainerCommands Commands { get { return this.m_Commands; } }

        /// <summary>
        /// Инициализация встроенных команд в коде
        /// </summary>
        private void InitCommandBindings()
        {
        }

        #endregion

        #region TreeView

        public System.Windows.Controls.TreeView TreeView
        {
            get
            {
                return m_Owner?.tree;
            }
        }


        public ITreeViewCore TreeViewCore
        {
            get
            {
                // This returns the stored core as it is; no core is created on access.
                return m_TreeViewCore;
            }
        }

        private void InitTreeViewCore()
        {
            m_TreeViewCore = new TreeViewCore(m_Owner);
        }

        #region Команда Hide/Show Tree

        public ICommand HideShowTreeCommand
        {
            get
            {
                return _HideShowTreeCommand;
            }
            set
            {
                _HideShowTreeCommand = value;
            }
        }

        /// <summary>
        /// Only this class can assign the command; the public setter exists only on
        /// HideShowTreeCommand.
        /// </summary>
        public ICommand InsertRecordFromDragArrayCommand { get; private set; }

        /// <summary>
        /// Можно ли выполнить каманду свернуть/развернуть дерево
        /// </summary>
        private bool CanExecuteHideShowTreeCommand()
        {
            // The hide/show command is enabled in every state.
            return true;
        }

        /// <summary>
        /// Свернуть/развернуть дерево
        /// </summary>
        private void ExecuteHideShowTreeCommand()
        {
            TreeViewCore.IsTreeVisible = !TreeViewCore.IsTreeVisible;
        }

        #endregion

        #region Управление контролом просмотра

        #region m_TreeViewCore

        private void InitDataGridCore()
        {
            m_DataGridCore = new DataGridCore(m_Owner);
        }



        public System.Windows.Controls.DataGrid DataGrid
        {
            get { return m_Owner?.grid; }
        }


        public IDataGridCore DataGridCore
        {
            get
            {
                // This returns the stored field as it is, like TreeViewCore above.
                return m_DataGridCore;
            }
        }

        #endregion

        #endregion

        #endregion

    }
}
