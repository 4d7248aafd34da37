/*
 * A tree node that is both an item and a group: CvmSimpleGroup derives from CVM_SimpleItem, so it
 * keeps the base's identity, name, parent and model, and adds a child list, two collection views,
 * state flags, a Load event and a Manager with a Locker object. Every accessor and method is
 * marked NoInlining, so the JIT keeps each as its own call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Runtime.CompilerServices;
using Codificator13.Model;
using Codificator13.Properties;
using Codificator13.Services;

namespace Codificator13.ViewModel
{
    public class CvmSimpleGroup : CVM_SimpleItem, IVM_SimpleGroup
    {
        private System.ComponentModel.ICollectionView groups;
        private System.ComponentModel.ICollectionView gridItems;
        private bool isExpanded;
        private bool isSelected;

        protected CvmSimpleGroup()
        {
        }

        /// <summary>
        /// A group below the given one, loaded by the same manager.
        /// </summary>
        public CvmSimpleGroup(Guid id, IVM_SimpleGroup parent)
            : base(id, parent)
        {
            Manager = parent.Manager;
        }

        /// <summary>
        /// The tree shows the groups among the children.
        /// </summary>
        public System.ComponentModel.ICollectionView Groups { [MethodImpl(MethodImplOptions.NoInlining)] get { return groups ?? (groups = DataManager.GetWithoutItem(Items)); } }
        /// <summary>
        /// The full flag is optional and is false when a caller leaves it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitGridItemsView(IEnumerable<IVM_SimpleItem> items, bool full = false)
        {
            // All the children when full, else only the items without groups.
            gridItems = new ListCollectionView(items as IList ?? items.ToList());
            if (!full)
                gridItems.Filter = x => !(x is IVM_SimpleGroup);
        }
        public System.ComponentModel.ICollectionView GridItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (gridItems == null)
                    InitGridItemsView(Items, true);
                return gridItems;
            }
        }
        /// <summary>
        /// Anyone can read ShowMajor, but only this class or a subclass can replace it.
        /// </summary>
        public CheckClass ShowMajor { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; } = new CheckClass();
        /// <summary>
        /// Expanding a group loads its children the first time.
        /// </summary>
        public bool IsExpanded
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return isExpanded; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { isExpanded = value; if (value) JustLoad(); OnPropertyChanged(nameof(IsExpanded)); }
        }
        public bool IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return isSelected; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { isSelected = value; if (value) HierarchyHelper.SetSelectedItem(this); OnPropertyChanged(nameof(IsSelected)); }
        }
        /// <summary>
        /// Nullable, so "no count" can be told apart from a count of zero.
        /// </summary>
        public int? ChildCount { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Callers cannot swap the list itself, but IList still lets them add and remove entries
        /// through it.
        /// </summary>
        public IList<IVM_SimpleItem> Items { [MethodImpl(MethodImplOptions.NoInlining)] get; } = new ObservableCollection<IVM_SimpleItem>();
        /// <summary>
        /// The signature matches NotifyCollectionChangedEventHandler, so this method can be
        /// attached to an observable collection's CollectionChanged event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CVM_SimpleGroup_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }
        public bool HasItems { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The setter is public and, unlike the getter, carries no NoInlining mark.
        /// </summary>
        public bool Loaded { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JustLoad()
        {
            if (!Loaded && !InLoading)
                RefreshItems();
        }
        /// <summary>
        /// Subscribers receive the group itself as an IVM_SimpleGroup.
        /// </summary>
        public event Action<IVM_SimpleGroup> Load;
        /// <summary>
        /// Subclasses may override this. NotNull is an annotation only and is not checked at run
        /// time, so callers must pass a real group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnLoad([Annotations.NotNull] IVM_SimpleGroup group)
        {
            Load?.Invoke(group);
        }
        public bool InLoading { [MethodImpl(MethodImplOptions.NoInlining)] get { return Manager != null && Manager.InLoading(this); } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ResetItems()
        {
        }
        /// <summary>
        /// Only this class or a subclass can assign Manager.
        /// </summary>
        public DataManager Manager { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public object Locker { [MethodImpl(MethodImplOptions.NoInlining)] get; } = new object();
        /// <summary>
        /// onEnd is optional and defaults to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshItems(Action onEnd = null)
        {
            Manager.LoadData(this);
            OnLoad(this);
            onEnd?.Invoke();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InvalidateColections()
        {
            groups?.Refresh();
            gridItems?.Refresh();
        }

        /// <summary>
        /// The children go with the group.
        /// </summary>
        protected override void OnDisposing()
        {
            foreach (IDisposable item in Items.OfType<IDisposable>().ToArray())
                item.Dispose();
            base.OnDisposing();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateState()
        {
        }
    }
}
