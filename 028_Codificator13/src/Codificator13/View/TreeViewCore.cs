/*
 * Implements the tree controller and serialization-client contracts over the container's tree: its
 * visibility and the widths of the tree's and grid's columns, which serialization saves and
 * restores.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Codificator13.Services;
using System.Xml.Serialization;
using xArosLib.Serialization;
using Codificator13.ViewModel;

namespace Codificator13.View
{
    internal class TreeViewCore : VisualCore, ITreeViewCore, ISerializerClient
    {
        private TreeView m_Tree;

        /// <summary>
        /// The core of the container's tree; the tree's column is the first of the container's grid.
        /// </summary>
        public TreeViewCore(Container container)
        {
            ContextObject = container;
            AttachTree(container.tree);
        }

        #region Overrides of VisualCore

        protected override void OnDisposing()
        {
            DetachTree();
        }
        #endregion

        private void DetachTree()
        {
            if (m_Tree == null)
                return;
            m_Tree.DataContextChanged -= Tree_DataContextChanged;
            m_Tree.SelectedItemChanged -= Tree_SelectedItemChanged;
            m_Tree.RemoveHandler(TreeViewItem.ExpandedEvent, (RoutedEventHandler)TreeItem_Expanded);
            m_Tree = null;
        }

        /// <summary>
        /// The tree shows the groups of the form's root, each by its name, loads a group when it
        /// is expanded, and shows the selected group's children in the grid.
        /// </summary>
        private void AttachTree(TreeView tree)
        {
            m_Tree = tree;
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new Binding(nameof(IVM_SimpleItem.Name)));
            m_Tree.ItemTemplate = new HierarchicalDataTemplate { ItemsSource = new Binding(nameof(IVM_SimpleGroup.Groups)), VisualTree = text };
            m_Tree.DataContextChanged += Tree_DataContextChanged;
            m_Tree.SelectedItemChanged += Tree_SelectedItemChanged;
            m_Tree.AddHandler(TreeViewItem.ExpandedEvent, (RoutedEventHandler)TreeItem_Expanded);
        }

        private void Tree_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            IVM_Root root = (e.NewValue as IVmCodificatorReference)?.Data;
            root?.JustLoad();
            m_Tree.ItemsSource = root?.Groups;
        }

        private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            IVM_SimpleItem item = e.NewValue as IVM_SimpleItem;
            if (item == null)
                return;
            HierarchyHelper.SetSelectedItem(item);
            Container.grid.ItemsSource = (item as IVM_SimpleGroup)?.GridItems;
        }

        private void TreeItem_Expanded(object sender, RoutedEventArgs e)
        {
            ((e.OriginalSource as TreeViewItem)?.DataContext as IVM_SimpleGroup)?.JustLoad();
        }

        private ColumnDefinitionCollection Columns
        {
            get { return ((Grid)Container.Content).ColumnDefinitions; }
        }

        #region ISerializerClient
        public uint SerializationVersion
        {
            get
            {
                return SERIALIZATION_VERSION_UNASSIGNED;
            }
        }

        public void Serialize(ISerializationStream stream)
        {
            stream.Write(IsTreeVisible);
            stream.Write(TreeWidth);
        }

        public void Deserialize(ISerializationStream stream)
        {
            IsTreeVisible = (bool)stream.Read();
            TreeWidth = (GridLength)stream.Read();
        }
        #endregion

        /// <summary>
        /// Hiding the tree collapses it, and its column shrinks to nothing.
        /// </summary>
        public bool IsTreeVisible
        {
            get
            {
                return m_Tree.Visibility == Visibility.Visible;
            }
            set
            {
                m_Tree.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The width of the tree's column.
        /// </summary>
        public GridLength TreeWidth
        {
            get
            {
                return Columns[0].Width;
            }
            set
            {
                Columns[0].Width = value;
            }
        }

        /// <summary>
        /// The width of the grid's column.
        /// </summary>
        public GridLength DataGridWidth
        {
            get
            {
                return Columns[1].Width;
            }
            set
            {
                Columns[1].Width = value;
            }
        }
    }
}
