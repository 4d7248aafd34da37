/*
 * Base for a dockable tab's view model, holding its title, selection, activity, lock and check
 * state plus the root window it belongs to. Closing goes through Close, which asks the overridable
 * BeforeUserCloseTab gate, calls the OnClose hook, sets IsClosed and raises Closed. Closed
 * subscribers are kept in a FastSmartWeakEvent and reached through OnCloseEvent. Virtual capability
 * properties let subclasses forbid repositioning, floating or splitting, all of which are allowed
 * by default.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ArosCommon.Commands;
using ArosCommon;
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

        /// <summary>
        /// The document of the dock host that shows this window; the root sets it when it adds the
        /// window. Closing the document (its tab) asks this window to close instead.
        /// </summary>
        public Xceed.Wpf.AvalonDock.Layout.LayoutContent LayoutElement
        {
            get
            {
                return _layoutElement;
            }
            set
            {
                _layoutElement = value;
                _layoutElement.Closing += (sender, e) =>
                {
                    if (IsClosed)
                        return;
                    e.Cancel = true;
                    Close();
                };
            }
        }

        private void InitCommands()
        {
            CloseCommand = new DelegateCommand(Close);
            CloseAllButThisCommand = new DelegateCommand(ExecuteCloseAllButThisCommand);
            FloatCommand = new DelegateCommand(ExecuteFloatCommand, CanExecuteFloatCommand);
            DockAsDocumentCommand = new DelegateCommand(ExecuteDockAsDocumentCommand, CanExecuteDockAsDocumentCommand);
            SplitVerticalCommand = new DelegateCommand(ExecuteSplitVerticalCommand, CanExecuteSplitVerticalCommand);
            SplitHorizontalCommand = new DelegateCommand(ExecuteNewHorizontalTabGroupCommand, CanExecuteNewHorizontalTabGroupCommand);
        }


        private bool CanExecuteDockAsDocumentCommand()
        {
            return LayoutElement != null && LayoutElement.IsFloating;
        }

        private void ExecuteDockAsDocumentCommand()
        {
            LayoutElement.DockAsDocument();
        }

        private bool CanExecuteFloatCommand()
        {
            return LayoutElement != null && !LayoutElement.IsFloating && CanFloat && Root.CanUserFloatCommand && IsInRealRoot();
        }

        private void ExecuteFloatCommand()
        {
            LayoutElement.Float();
        }

        private void ExecuteCloseAllButThisCommand()
        {
            foreach (IVmDockWindow document in Root.Documents.ToList())
                if (document != this)
                    document.Close();
        }




        public System.Windows.Input.ICommand SplitVerticalCommand { get; set; }

        public System.Windows.Input.ICommand SplitHorizontalCommand { get; set; }

        /// <summary>
        /// A new tab group takes this document out of a pane that holds others, into a new pane
        /// beside it: side by side (vertical) or one above the other (horizontal).
        /// </summary>
        private bool CanExecuteNewVerticalTabGroupCommand()
        {
            return CanMoveToNewTabGroup() && CanSplitVertical && Root.CanUserSplitVertical;
        }

        private void ExecuteNewVerticalTabGroupCommand()
        {
            LayoutElement.MoveToNewTabGroup(Xceed.Wpf.AvalonDock.Layout.LayoutOrientation.Horizontal);
        }

        private bool CanExecuteSplitVerticalCommand()
        {
            return CanExecuteNewVerticalTabGroupCommand();
        }

        private void ExecuteSplitVerticalCommand()
        {
            ExecuteNewVerticalTabGroupCommand();
        }

        private bool CanExecuteNewHorizontalTabGroupCommand()
        {
            return CanMoveToNewTabGroup() && CanSplitHorizontal && Root.CanUserSplitHorizontal;
        }

        private void ExecuteNewHorizontalTabGroupCommand()
        {
            LayoutElement.MoveToNewTabGroup(Xceed.Wpf.AvalonDock.Layout.LayoutOrientation.Vertical);
        }

        private bool CanMoveToNewTabGroup()
        {
            var pane = LayoutElement == null ? null : LayoutElement.Parent as Xceed.Wpf.AvalonDock.Layout.LayoutDocumentPane;
            return pane != null && pane.Children.Count > 1;
        }

        private Guid _contentId;

        public Guid ContentId
        {
            get { return _contentId; }
            set { _contentId = value; OnPropertyChanged("ContentId"); }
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
        /// DockManagerViewModel removes a document on the PropertyChanged named IsClosed that this
        /// setter raises, once IsClosed is true.
        /// </summary>
        public virtual bool IsClosed
        {
            get { return _isClosed; }
            set
            {
                _isClosed = value;
                OnPropertyChanged("IsClosed");
            }
        }

        public bool CanClose
        {
            get { return _canClose; }
            set { _canClose = value; OnPropertyChanged("CanClose"); }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; OnPropertyChanged("Title"); }
        }

        public virtual bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                OnPropertyChanged("IsActive");
            }
        }

        /// <summary>
        /// DockManagerViewModel.AddDocument writes this right after listing the document.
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
                OnPropertyChanged("IsSelected");
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; OnPropertyChanged("IsChecked"); }
        }

        /// <summary>
        /// A false result from BeforeUserCloseTab leaves the tab open; otherwise OnClose runs, IsClosed
        /// is set and Closed is raised.
        /// </summary>
        public void Close()
        {
            if (BeforeUserCloseTab())
            {
                OnClose();
                IsClosed = true;
                OnCloseEvent();
            }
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
                OnPropertyChanged("IsLocked");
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
                OnPropertyChanged("CanFloatInternal");
            }
        }

        private bool IsInRealRoot()
        {
            return true;
        }
    }
}
