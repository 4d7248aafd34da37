/*
 * The news part: the slideshow control, the item view and the news window with their generated
 * code, the dialog creator that shows the window once a day (or on demand), the web client, one
 * news (a data contract of the product's web service) and the news list. The list downloads the
 * feed (a JSON list of news) from the address in Settings.NewsUrl on a background task, keeps the
 * newest ones for the slideshow and moves the slideshow on every 15 s unless suspended.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Threading;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using CaltabexCommonWpf.Commands;
using RenvoNor.Properties;
using MahApps.Metro.Controls;
using Microsoft.Win32;

namespace RenvoNor
{
    public class RenvoNorControl : UserControl, IComponentConnector
    {
        bool _contentLoaded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RenvoNorControl()
        {
            this.InitializeComponent();

            this.MouseEnter += this.RenvoNorControl_OnMouseEnter;
            this.MouseLeave += this.RenvoNorControl_OnMouseLeave;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RenvoNorControl_OnMouseEnter(object sender, MouseEventArgs e)
        {
            // The slideshow stands still while the pointer is over it.
            var renvoNor = DataContext as VmRenvoNorList;
            if (renvoNor != null)
                renvoNor.IsSuspended = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RenvoNorControl_OnMouseLeave(object sender, MouseEventArgs e)
        {
            var renvoNor = DataContext as VmRenvoNorList;
            if (renvoNor != null)
                renvoNor.IsSuspended = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0"), DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            Uri resourceLocator = new Uri("/RenvoNor;component/renvonorcontrol.xaml", UriKind.Relative);

#line 1 "..\..\RenvoNorControl.xaml"
            Application.LoadComponent(this, resourceLocator);

#line default
#line hidden
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            return;
        }
    }
    public class RenvoNorItem : UserControl, IComponentConnector
    {
        bool _contentLoaded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RenvoNorItem()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0"), DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            Uri resourceLocator = new Uri("/RenvoNor;component/renvonoritem.xaml", UriKind.Relative);

#line 1 "..\..\RenvoNorItem.xaml"
            Application.LoadComponent(this, resourceLocator);

#line default
#line hidden
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            return;
        }
    }
    public class RenvoNorWindow : MetroWindow, IComponentConnector
    {
        internal CheckBox DoNotShow;
        bool _contentLoaded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RenvoNorWindow()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            Settings.Default.DoNotShowRenvoNor = DoNotShow.IsChecked == true;
            Settings.Default.Save();
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnContentRendered(EventArgs e)
        {
            this.DoNotShow.IsChecked = Settings.Default.DoNotShowRenvoNor;

            base.OnContentRendered(e);

            this.HorizontalAlignment = HorizontalAlignment.Center;
            this.VerticalAlignment = VerticalAlignment.Center;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0"), DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            Uri resourceLocator = new Uri("/RenvoNor;component/renvonorwindow.xaml", UriKind.Relative);

#line 1 "..\..\RenvoNorWindow.xaml"
            Application.LoadComponent(this, resourceLocator);

#line default
#line hidden
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.DoNotShow = (CheckBox)target;
                    return;
                case 2:

#line 10 "..\..\RenvoNorWindow.xaml"
                    ((Button)target).Click += this.ButtonBase_OnClick;

#line default
#line hidden
                    return;
            }
            this._contentLoaded = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Refresh()
        {
        }
    }
    public class DialogCreator : AbstractDialogCreator
    {
        static DialogCreator _instance;

        public static DialogCreator Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _instance ?? (_instance = new DialogCreator());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Window Create(object vm)
        {
            return new RenvoNorWindow { DataContext = vm };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Window ViewModelToWindow(object vm)
        {
            return Create(vm);
        }

        /// <summary>
        /// At start-up (forceShow false) the window opens at most once a day, not at all when the
        /// user ticked "do not show", and only once the news have come in; forceShow opens it at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowNewsWindow(bool forceShow = false, ArosCommon.IWaitDialog waitDialog = null)
        {
            if (!NeedShowNewsWindow(forceShow))
                return;
            var renvoNor = VmRenvoNorList.RenvoNor;
            if (!forceShow && !renvoNor.IsSuccessfullyLoaded)
            {
                if (renvoNor.IsLoading)
                    renvoNor.PropertyChanged += RenvoNorOnPropertyChanged;
                return;
            }
            var dlg = ViewModelToWindow(renvoNor);
            dlg.Closed += DlgOnClosed;
            dlg.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RenvoNorOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var renvoNor = (IVmRenvoNorList)sender;
            if (e.PropertyName != nameof(IVmRenvoNorList.IsLoading) || renvoNor.IsLoading)
                return;
            renvoNor.PropertyChanged -= RenvoNorOnPropertyChanged;
            if (renvoNor.IsSuccessfullyLoaded)
                ShowNewsWindow(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DlgOnClosed(object sender, EventArgs eventArgs)
        {
            NewsLastShow = DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool NeedShowNewsWindow(bool forceShow = false)
        {
            if (forceShow)
                return true;
            return !Settings.Default.DoNotShowRenvoNor && DateTime.Now.Date != NewsLastShow.Date;
        }

        /// <summary>
        /// The date goes to HKCU\keyName as invariant round-trip text, which GetDate reads back;
        /// anything else there reads as DateTime.MinValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SetDate(string keyName, string valueName, DateTime dateTime)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
                key?.SetValue(valueName, dateTime.ToString("o", CultureInfo.InvariantCulture));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DateTime GetDate(string keyName, string valueName)
        {
            DateTime result;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
                if (DateTime.TryParse(key?.GetValue(valueName) as string, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out result))
                    return result;
            return DateTime.MinValue;
        }

        static DateTime NewsLastShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetDate(@"Software\RenvoNor", "NewsLastShow");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetDate(@"Software\RenvoNor", "NewsLastShow", value.Date);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogCreator()
        {
        }
    }
    class NewsWebClient : System.Net.WebClient
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            return base.GetWebRequest(uri);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewsWebClient()
        {
        }
    }

    [DataContract(Name="NewsInfo", Namespace="http://xCaltabexWeb.News")]
    public class VmRenvoNor : INotifyPropertyChanged
    {
        Guid _id;
        bool _isSelected;
        DateTime _date;
        string _header;
        string _hyperlink;
        string _hyperlinkHeader;
        string _text;
        PropertyChangedEventHandler _propertyChanged;
        ICommand _goToHyperlinkCommand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VmRenvoNor()
        {
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VmRenvoNor(string title, DateTime date, string text, string hyperlink)
        {
            Id = Guid.NewGuid();
            Date = date;
            Header = title;
            Text = text;
            Hyperlink = hyperlink;
            Init();
        }

        public Guid Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _id = value;
            }
        }

        [DataMember(Order = 0, Name = "Date")]
        public DateTime Date
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _date;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _date = value;
            }
        }

        [DataMember(Order = 1, Name = "Header")]
        public string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _header;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _header = value;
            }
        }
        [DataMember(Order = 2, Name = "Hyperlink")]
        public string Hyperlink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hyperlink;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hyperlink = value;
            }
        }

        [DataMember(Order = 3, Name = "HyperlinkHeader")]
        public string HyperlinkHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hyperlinkHeader;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hyperlinkHeader = value;
            }
        }
        [DataMember(Order = 4, Name = "Text")]
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _text = value;
            }
        }

        public bool IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isSelected;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                _propertyChanged += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                _propertyChanged -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = _propertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [OnDeserialized]
        void SetValuesOnDeserialized(StreamingContext context)
        {
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Init()
        {
            GoToHyperlinkCommand = new RelayCommand(o => ExecuteGoToHyperlinkCommand(), o => !string.IsNullOrEmpty(Hyperlink));
        }

        /// <summary>
        /// Opens the news' link in the default browser; a link that can't be opened is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExecuteGoToHyperlinkCommand()
        {
            try
            {
                Process.Start(Hyperlink);
            }
            catch
            {
            }
        }

        public ICommand GoToHyperlinkCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _goToHyperlinkCommand;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _goToHyperlinkCommand = value;
            }
        }
    }
    public class VmRenvoNorList : SimpleVM, IVmRenvoNorList, INotifyPropertyChanged
    {
        static IVmRenvoNorList _renvoNor;
        int _maxItemsInSlideShow;
        int MaxItemsInSlideShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _maxItemsInSlideShow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _maxItemsInSlideShow = value;
            }
        }

        VmRenvoNor _selectedNews;
        ObservableCollection<VmRenvoNor> _allNews;
        bool _isSuspended;
        DispatcherTimer Timer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _timer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _timer = value;
            }
        }
        bool _internetError;
        volatile bool _isLoading;
        DispatcherTimer _timer;
        ICommand _selectNewsCommand;
        ICommand _goToHyperlinkCommand;
        ICommand _goToAllNewsCommand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static VmRenvoNorList()
        {
            RenvoNor = new VmRenvoNorList();
        }

        public static IVmRenvoNorList RenvoNor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _renvoNor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                _renvoNor = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected VmRenvoNorList()
        {
            this.Timer = new DispatcherTimer();
            this.Timer.Interval = TimeSpan.FromSeconds(15);
            this.Timer.Tick += this.TimerOnTick;
            this.Timer.Start();
            SelectNewsCommand = new RelayCommand(o => ExecuteSelectNewsCommand(System.Convert.ToInt32(o)), o => CanExecuteSelectNewsCommand(System.Convert.ToInt32(o)));
            GoToHyperlinkCommand = new RelayCommand(o => ExecuteGoToHyperlinkCommand(), o => CanExecuteGoToHyperlinkCommand());
            GoToAllNewsCommand = new RelayCommand(o => ExecuteGoToAllNewsCommand());
            var n = Settings.Default.MaxItemsInSlideShow;
            if (n > 1)
                this.MaxItemsInSlideShow = n;
            this.ReloadNews();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetNews(IEnumerable<VmRenvoNor> items)
        {
            AllNews = new ObservableCollection<VmRenvoNor>(items.OrderByDescending(item => item.Date));
            SelectedNews = null;
            if (AllNews.Count > 0)
                ExecuteSelectNewsCommand(0);
        }

        /// <summary>
        /// Downloads on a background task; the result is taken on the caller's synchronization
        /// context (the UI thread) when it has one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task ReloadNews()
        {
            IsLoading = true;
            InternetError = false;
            var scheduler = SynchronizationContext.Current != null
                ? TaskScheduler.FromCurrentSynchronizationContext()
                : TaskScheduler.Default;
            return Task.Factory.StartNew(() => DownloadFileList())
                .ContinueWith(OnNewsLoaded, CancellationToken.None, TaskContinuationOptions.None, scheduler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<VmRenvoNor> DownloadFileList()
        {
            using (var client = new NewsWebClient())
            using (var stream = client.OpenRead(Settings.Default.NewsUrl))
                return Deserialise(stream);
        }

        public bool InternetError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _internetError;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _internetError = value;
                OnPropertyChanged("InternetError");
                OnPropertyChanged("IsSuccessfullyLoaded");
            }
        }

        public bool IsLoading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isLoading;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _isLoading = value;
                OnPropertyChanged("IsLoading");
                OnPropertyChanged("IsSuccessfullyLoaded");
            }
        }

        public bool IsSuccessfullyLoaded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return !IsLoading && !InternetError && AllNews != null;
            }
        }

        /// <summary>
        /// Moves the slideshow on to the next news, back to the first after the last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void TimerOnTick(object sender, EventArgs eventArgs)
        {
            var count = News.Count();
            if (IsSuspended || count == 0)
                return;
            ExecuteSelectNewsCommand((News.ToList().IndexOf(SelectedNews) + 1) % count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool CanExecuteGoToHyperlinkCommand()
        {
            return SelectedNews != null && SelectedNews.GoToHyperlinkCommand.CanExecute(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExecuteGoToHyperlinkCommand()
        {
            SelectedNews.GoToHyperlinkCommand.Execute(null);
        }

        /// <summary>
        /// "All news" is the news window over the whole list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ExecuteGoToAllNewsCommand()
        {
            DialogCreator.Instance.ShowNewsWindow(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool CanExecuteSelectNewsCommand(int i)
        {
            return i >= 0 && i < News.Count();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExecuteSelectNewsCommand(int i)
        {
            if (SelectedNews != null)
                SelectedNews.IsSelected = false;
            SelectedNews = News.ElementAt(i);
            SelectedNews.IsSelected = true;
        }

        public ObservableCollection<VmRenvoNor> AllNews
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _allNews;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _allNews = value;
                OnPropertyChanged("AllNews");
                OnPropertyChanged("News");
            }
        }

        public VmRenvoNor SelectedNews
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _selectedNews;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _selectedNews = value;
                OnPropertyChanged("SelectedNews");
            }
        }

        public ICommand SelectNewsCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _selectNewsCommand;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _selectNewsCommand = value;
            }
        }

        public ICommand GoToHyperlinkCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _goToHyperlinkCommand;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _goToHyperlinkCommand = value;
            }
        }

        /// <summary>
        /// The newest news, as many as the slideshow takes (all of them when that is not set).
        /// </summary>
        public IEnumerable<VmRenvoNor> News
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var all = AllNews ?? Enumerable.Empty<VmRenvoNor>();
                return MaxItemsInSlideShow > 0 ? all.Take(MaxItemsInSlideShow) : all;
            }
        }

        public ICommand GoToAllNewsCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _goToAllNewsCommand;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _goToAllNewsCommand = value;
            }
        }

        public bool IsSuspended
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isSuspended;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isSuspended = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.IO.MemoryStream Serialise(List<VmRenvoNor> records)
        {
            var ms = new MemoryStream();
            new DataContractJsonSerializer(typeof(List<VmRenvoNor>)).WriteObject(ms, records);
            ms.Position = 0;
            return ms;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<VmRenvoNor> Deserialise(System.IO.Stream ms)
        {
            return (List<VmRenvoNor>)new DataContractJsonSerializer(typeof(List<VmRenvoNor>)).ReadObject(ms);
        }

        /// <summary>
        /// The news are in place before IsLoading turns false; a failed download (or an empty
        /// answer) only sets InternetError.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnNewsLoaded(Task<List<VmRenvoNor>> task)
        {
            if (!task.IsFaulted && task.Result != null)
                SetNews(task.Result);
            IsLoading = false;
            InternetError = task.IsFaulted || Object.ReferenceEquals(task.Result, null);
        }
    }
}
