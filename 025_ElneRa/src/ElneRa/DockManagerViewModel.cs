/*
 * Keeps the list of document view models shown in an AvalonDock DockingManager and follows their
 * lifetime. AddDocument subscribes to each document's PropertyChanged before listing it, and the
 * handler removes and unsubscribes a document once it reports IsClosed as true. CloseAllCommand
 * and Dispose both ask every document to close, newest first, while GetDocuments and GetTree read
 * the live collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using ArosCommon.Commands;
using CaltabexCommonWpf.BaseViewModel;
using Xceed.Wpf.AvalonDock;

namespace ElneRa
{
    public class DockManagerViewModel : SimpleVM, IDisposable
    {
        private bool _canAddItem;

        public DockManagerViewModel(DockingManager manager)
        {
            Documents = new ObservableCollection<IVmDockWindow>();
            Anchorables = new ObservableCollection<object>();
            Manager = manager;

            CloseAllCommand = new DelegateCommand(ExecuteCloseAllCommand);
        }

        private ObservableCollection<IVmDockWindow> _documents;
        private DockingManager _manager;
        private ObservableCollection<object> _anchorables;

        public ObservableCollection<IVmDockWindow> Documents
        {
            get { return _documents; }
            private set { _documents = value; }
        }

        public DockingManager Manager
        {
            get { return _manager; }
            set { _manager = value; }
        }

        public ObservableCollection<object> Anchorables
        {
            get { return _anchorables; }
            private set { _anchorables = value; }
        }


        /// <summary>
        /// Walks from the end, so if a Close call removes its document from Documents, the indices
        /// still to be visited stay valid.
        /// </summary>
        private void ExecuteCloseAllCommand()
        {
            for (int i = Documents.Count - 1; i >= 0; --i)
                Documents[i].Close();
        }

        /// <summary>
        /// Subscribing before Add puts the IsClosed handler in place as soon as the document is
        /// listed; IsSelected is written last, once it is in the collection.
        /// </summary>
        public void AddDocument(IVmDockWindow document, bool isSelected = true)
        {
            document.PropertyChanged += DockWindowViewModel_PropertyChanged;
            Documents.Add(document);

            document.IsSelected = isSelected;
        }

        /// <summary>
        /// Acts only on a change named IsClosed whose value is now true; unsubscribing afterwards
        /// drops the manager's last link to the removed window.
        /// </summary>
        void DockWindowViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IVmDockWindow window = (IVmDockWindow)sender;
            if (e.PropertyName == "IsClosed")
            {
                if (window.IsClosed)
                {
                    Documents.Remove(window);
                    window.PropertyChanged -= DockWindowViewModel_PropertyChanged;
                    // Forces a full collection and blocks until pending finalizers have run before
                    // the handler returns.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        public ICommand CloseAllCommand { get; private set; }

        public bool CanAddItem
        {
            get { return _canAddItem; }
            set { _canAddItem = value; OnPropertyChanged("CanAddItem"); }
        }

        public void Dispose()
        {
            for (int i = Documents.Count - 1; i >= 0; --i)
                Documents[i].Close();
        }


        /// <summary>
        /// Lazy: the type test and cast run on each enumeration, over Documents as it stands at
        /// that moment.
        /// </summary>
        public IEnumerable<T> GetDocuments<T>()
        {
            return Documents.Where(i => { return i is T; }).Select(i => { return (T)i; });
        }

        /// <summary>
        /// A null filter yields every document of type T, the same result as the overload without a
        /// filter.
        /// </summary>
        public IEnumerable<T> GetDocuments<T>(Func<T, bool> filter)
        {
            IEnumerable<T> documents = Documents.Where(i => { return i is T; }).Select(i => { return (T)i; });
            return filter == null ? documents : documents.Where(filter);
        }

        public IEnumerable<IVmDockWindow> GetTree {
            get { return Documents; }
        }
    }
}
