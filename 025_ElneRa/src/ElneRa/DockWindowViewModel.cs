/*
 * Base for a dockable tab's view model, holding its title, selection, activity, lock and check
 * state plus the root window it belongs to. Closing goes through Close, which asks the overridable
 * BeforeUserCloseTab gate and then calls the OnClose hook. Closed subscribers are kept in a
 * FastSmartWeakEvent and reached through OnCloseEvent. Virtual capability properties let
 * subclasses forbid repositioning, floating or splitting, all of which are allowed by default.
 */
using System;
using System.ComponentModel;
using ArosCommon.Commands;
using ArosCommon;
using ArosCommon.Utility;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;

namespace ElneRa
{
    public abstract class DockWindowViewModel : SimpleVM, ICanRepositionTabItem, IVmDockWindow, INotifyPropertyChanged
    {
        private IVmDockRootWindow _root;
        private Xceed.Wpf.AvalonDock.Layout.LayoutContent _layoutElement;




        /// <summary>
        /// Root can only be set here or inside this class, since its setter is private.
        /// </summary>
        protected DockWindowViewModel(IVmDockRootWindow root)
            : base()
        {
            Root = root;
            InitCommands();

        }

        public IVmDockRootWindow Root
        {
            get { return _root; }
            private set { _root = value; }
        }

        Xceed.Wpf.AvalonDock.Layout.LayoutContent LayoutElement
        {
            get
            {
                return _layoutElement;
            }
        }

        private void InitCommands()
        {
        }


        private bool CanExecuteDockAsDocumentCommand()
        {
            return true;
        }

        private void ExecuteDockAsDocumentCommand()
        {

        }

        private bool CanExecuteFloatCommand()
        {
            return true;
        }

        private void ExecuteFloatCommand()
        {
        }

        private void ExecuteCloseAllButThisCommand()
        {
        }




        public System.Windows.Input.ICommand SplitVerticalCommand { get; set; }

        public System.Windows.Input.ICommand SplitHorizontalCommand { get; set; }

        private bool CanExecuteNewVerticalTabGroupCommand()
        {
            return true;
        }

        private void ExecuteNewVerticalTabGroupCommand()
        {

        }

        private bool CanExecuteSplitVerticalCommand()
        {
            return true;
        }

        private void ExecuteSplitVerticalCommand()
        {

        }

        private bool CanExecuteNewHorizontalTabGroupCommand()
        {
            return true;
        }

        private void ExecuteNewHorizontalTabGroupCommand()
        {
        }

        private Guid _contentId;

        public Guid ContentId
        {
            get { return _contentId; }
            set { _contentId = value; }
        }
        public System.Windows.Input.ICommand CloseCommand { get; private set; }

        public System.Windows.Input.ICommand CloseAllButThisCommand { get; private set; }



        public System.Windows.Input.ICommand FloatCommand { get; private set; }

        public System.Windows.Input.ICommand DockAsDocumentCommand { get; private set; }

        protected virtual void OnClose()
        {
        }

        private bool _isClosed;
        private bool _canClose;
        private string _title;
        private bool _isActive;
        private bool _isSelected;
        private bool _canFloatInternal;
        private readonly FastSmartWeakEvent<EventHandler> _closeEvent = new FastSmartWeakEvent<EventHandler>();

        /// <summary>
        /// The setter raises no PropertyChanged, while DockManagerViewModel removes a document only
        /// on a PropertyChanged named IsClosed with IsClosed true, so an override that raises it is
        /// what lets such a document leave the manager's list.
        /// </summary>
        public virtual bool IsClosed
        {
            get { return _isClosed; }
            set
            {
                _isClosed = value;
            }
        }

        public bool CanClose
        {
            get { return _canClose; }
            set { _canClose = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public virtual bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
            }
        }

        /// <summary>
        /// DockManagerViewModel.AddDocument writes this right after listing the document; the base
        /// setter only stores the value and notifies nothing.
        /// </summary>
        public virtual bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }

        /// <summary>
        /// A false result from BeforeUserCloseTab skips OnClose entirely; Close itself neither sets
        /// IsClosed nor raises Closed.
        /// </summary>
        public void Close()
        {
            if (BeforeUserCloseTab())
                OnClose();
        }

        /// <summary>
        /// Overridable veto for closing; the base version always allows it.
        /// </summary>
        protected virtual bool BeforeUserCloseTab()
        {
            return true;
        }


        /// <summary>
        /// Handlers go into _closeEvent rather than a delegate field; OnCloseEvent invokes them
        /// with this tab as sender and EventArgs.Empty.
        /// </summary>
        public event EventHandler Closed
        {
            add { _closeEvent.Add(value); }
            remove { _closeEvent.Remove(value); }
        }

        private bool _isLocked;
        /// <summary>
        /// CanLock and IsCheckable are virtual with protected setters, so only subclasses decide
        /// them, while IsLocked and IsChecked are freely writable state.
        /// </summary>
        public virtual bool CanLock { get; protected set; }
        public bool IsLocked
        {
            get
            {
                return _isLocked;
            }
            set
            {
                _isLocked = value;

            }
        }

        private bool _isChecked;

        public virtual bool IsCheckable { get; protected set; }

        private void OnCloseEvent()
        {
            _closeEvent.Invoke(this, EventArgs.Empty);
        }




        /// <summary>
        /// Defaults are movable, no fixed position, floatable and splittable both ways; subclasses
        /// override these to restrict a tab.
        /// </summary>
        public virtual bool CanReposition
        {
            get { return true; }
        }

        public virtual int? FixedPosition
        {
            get { return null; }
        }

        public virtual bool CanFloat
        {
            get { return true; }
        }

        public virtual bool CanSplitVertical
        {
            get { return true; }
        }

        public virtual bool CanSplitHorizontal
        {
            get { return true; }
        }

        public bool CanFloatInternal
        {
            get
            {
                return _canFloatInternal;
            }
            set
            {
                _canFloatInternal = value;
            }
        }

        private bool IsInRealRoot()
        {
            return true;
        }
    }
}
