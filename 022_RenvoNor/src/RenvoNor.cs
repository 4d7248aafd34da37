using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Threading;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using RenvoNor.Properties;
using MahApps.Metro.Controls;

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
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RenvoNorControl_OnMouseLeave(object sender, MouseEventArgs e)
        {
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
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Window ViewModelToWindow(object vm)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowNewsWindow(bool forceShow = false, ArosCommon.IWaitDialog waitDialog = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RenvoNorOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DlgOnClosed(object sender, EventArgs eventArgs)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool NeedShowNewsWindow(bool forceShow = false)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SetDate(string keyName, string valueName, DateTime dateTime)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DateTime GetDate(string keyName, string valueName)
        {
            return default(DateTime);
        }

        static DateTime NewsLastShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(DateTime);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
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
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExecuteGoToHyperlinkCommand()
        {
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
            var n = Settings.Default.MaxItemsInSlideShow;
            if (n > 1)
                this.MaxItemsInSlideShow = n;
            this.ReloadNews();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetNews(IEnumerable<VmRenvoNor> items)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task ReloadNews()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<VmRenvoNor> DownloadFileList()
        {
            return null;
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
            }
        }

        public bool IsSuccessfullyLoaded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(bool);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void TimerOnTick(object sender, EventArgs eventArgs)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool CanExecuteGoToHyperlinkCommand()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExecuteGoToHyperlinkCommand()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ExecuteGoToAllNewsCommand()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool CanExecuteSelectNewsCommand(int i)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExecuteSelectNewsCommand(int i)
        {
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

        public IEnumerable<VmRenvoNor> News
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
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
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<VmRenvoNor> Deserialise(System.IO.Stream ms)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnNewsLoaded(Task<List<VmRenvoNor>> task)
        {
            IsLoading = false;
            InternetError = Object.ReferenceEquals(task.Result, null);
        }
    }
}
