/*
 * Code-behind of the user control whose grid places a tree at automatic width beside a data grid.
 * The two-argument constructor first chains to the parameterless one, which builds the XAML and
 * hooks Loaded; then it stores the Windows Forms owner and drag panel and makes a new view model
 * the control's data context. On each Loaded event, when the stored panel state is Unchecked, the
 * panel height is taken as a share of the owner form's height; a control built from XAML has no
 * panel and no owner, and its Loaded leaves the height alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using ArosCommon.DaAux.Aux;
using ZalviRix;
using Codificator13.ViewModel;
using EvtaVo.Rb.Public;

namespace Codificator13.View
{
	using FindItemPair = Pair<Guid, object>;
	
	public partial class Container
    {
		/// <summary>
		/// The Windows Forms window whose current height scales the drag panel; it is assigned only
		/// by the two-argument constructor.
		/// </summary>
		private readonly Form _owner;
		
        private readonly object _serealizer;

        private readonly VmCodificatorReference _vmCodificatorReference;

        private ContainerBehavior _behavior;

        private bool? needIsCheckedTest;

        /// <summary>
        /// Registered without metadata, so the value defaults to null and a change runs no
        /// callback.
        /// </summary>
        public static readonly DependencyProperty ArosDragableProperty
            =
            DependencyProperty.Register(
                name: "ArosDragable",
                propertyType: typeof(ICaltabexDragable),
                ownerType: typeof(Container));

        public static readonly DependencyProperty OpenTechBookProperty
            =
            DependencyProperty.Register(
                name: "OpenTechBook",
                propertyType: typeof(Action<string, IRbRoot>),
                ownerType: typeof(Container),
                typeMetadata: new PropertyMetadata(propertyChangedCallback: OpenTechBookPropertyChanged));

        /// <summary>
        /// The default value is null, and every change is routed to FindItemPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty FindItemProperty
            =
            DependencyProperty.Register(
                name: "FindItem",
                propertyType: typeof(FindItemPair),
                ownerType: typeof(Container),
                typeMetadata: new FrameworkPropertyMetadata(null, FindItemPropertyChanged));

        private bool NeedFindPositionOnLoaded { get; set; } = true;

        /// <summary>
        /// Hands the pair to the data context's find, which selects the item.
        /// </summary>
        private static void FindItemPropertyChanged(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            Container container = (Container)dependencyObject;
            if (dependencyPropertyChangedEventArgs.NewValue != null)
                (container.DataContext as Codificator13.IFind)?.find_position((FindItemPair)dependencyPropertyChangedEventArgs.NewValue);
        }

		/// <summary>
		/// Gives the tree's root the method that opens a record in the technical book.
		/// </summary>
		private static void OpenTechBookPropertyChanged(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs eventArgs)
        {
			IVM_Root root = (((Container)dependencyObject).DataContext as IVmCodificatorReference)?.Data;
			if (root != null)
				root.OpenTechBook = (Action<string, IRbRoot>)eventArgs.NewValue;
		}

		public Container()
        {
			// This must run first so that the named elements, MainFormContent among them, exist
			// before the other constructor uses them.
			InitializeComponent();

			// Loaded can fire again when the control re-enters the visual tree, so the height is
			// recomputed on every load.
			Loaded += OnLoaded;
			InitBehavior();
		}

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Only the two-argument constructor sets the panel and the owner form; a control made
            // from XAML has neither, and its height is left alone.
            if (ArosDragable == null || Owner == null)
                return;

            // Any other check state leaves CurrentHeight as it was.
            if (ArosDragable.CheckState == CheckState.Unchecked) //Если в базе было запомнено, что настройки не активны
            {
                var heightShare = CommonSetting.dragableHeightPercent;

                // Only a share in [0, 1) is used, and the cast truncates: a height of 701 with a
                // share of 0.3 gives 210.3, so 210. A share of 1, or of -0.1, falls back to a
                // fixed 560.
                ArosDragable.CurrentHeight = (heightShare >= 0 && heightShare < 1)
                    ? (int) (Owner.Size.Height * heightShare)
                    : 560; //Отображать настройки
            }
        }

        public Container(Form owner, ICaltabexDragable arosDragable)
	        : this()
        {
	        _owner = owner;
	        ArosDragable = arosDragable;
            
            _vmCodificatorReference
                = new VmCodificatorReference();
            _vmCodificatorReference.Init();

            // MainFormContent is the x:Name of this UserControl, so this sets the control's own
            // DataContext, which the tree and the grid inherit.
            this.MainFormContent.DataContext = _vmCodificatorReference;
            _serealizer = this.MainFormContent.Serealizer;
        }

        public Form Owner => _owner;

        public object Serealizer => _serealizer;

        /// <summary>
        /// The root view model of the tree in the data context; the routed commands forward to it.
        /// </summary>
        public IVM_Root EventProducer => (DataContext as IVmCodificatorReference)?.Data;

        public IDataGridCore DataGridCore => _behavior?.DataGridCore;

        public System.Windows.Controls.DataGrid DataGrid => grid;

        /// <summary>
        /// The grid's rows as they are shown, and all of them as view items.
        /// </summary>
        public System.Windows.Data.CollectionView ItemsView => grid.Items;

        public List<IVM_SimpleItem_View> ItemsRange => grid.Items.OfType<IVM_SimpleItem_View>().ToList();
        
        public ICaltabexDragable ArosDragable
        {
            get => (ICaltabexDragable) GetValue(ArosDragableProperty);
            set => SetValue(ArosDragableProperty, value);
        }

        /// <summary> Метод открытия записи с ключом id в типовой книге </summary>
        public Action<string, IRbRoot> OpenTechBook
        {
            get => (Action<string, IRbRoot>) GetValue(OpenTechBookProperty);
            set => SetValue(OpenTechBookProperty, value);
        }

        public FindItemPair FindItem
        {
            get => (FindItemPair) GetValue(FindItemProperty);
            set => SetValue(FindItemProperty, value);
        }

        #region CommandResult

        /// <summary>
        /// Its changes are routed to OnCommandResultChanged.
        /// </summary>
        public static readonly DependencyProperty CommandResultProperty
            = DependencyProperty.Register("CommandResult",
                typeof (object),
                typeof (Container),
                new UIPropertyMetadata(OnCommandResultChanged));

        private static void OnCommandResultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public object CommandResult
        {
            get => GetValue(CommandResultProperty);
            set => SetValue(CommandResultProperty, value);
        }

        /// <summary>
        /// A null element is ignored rather than raising an exception.
        /// </summary>
        public static void SetCommandResult(DependencyObject element, object value)
        {
            if (element != null)
                element.SetValue(CommandResultProperty, value);
        }

        /// <summary>
        /// Despite its name, this reads CommandResultProperty, and it returns null for a null
        /// element.
        /// </summary>
        public static object GetBindableColumns(DependencyObject element)
        {
            return (element == null ? null : element.GetValue(CommandResultProperty));
        }

        #endregion


        /// <summary>
        /// Инициализировать поведение tree
        /// </summary>
        private void InitBehavior()
        {
            // The behaviour is kept for its grid core, which the routed commands use.
            _behavior = new ContainerBehavior { Container = this };
        }

        private void Expander_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary> https://stackoverflow.com/questions/3075294/wpf-treeview-scroll-binging-to-selected-item </summary>
        private static TreeViewItem FindTreeViewItemByDataContext(System.Windows.Controls.TreeView tree, object item)
        {
            return null;
        }
    }
}
