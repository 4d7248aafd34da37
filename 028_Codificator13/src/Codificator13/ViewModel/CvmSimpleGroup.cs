/*
 * A tree node that is both an item and a group: CvmSimpleGroup derives from CVM_SimpleItem, so it
 * keeps the base's identity, name, parent and model, and adds a child list, two collection views,
 * state flags, a Load event and a Manager with a Locker object. Every accessor and method is
 * marked NoInlining, so the JIT keeps each as its own call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Codificator13.Model;
using Codificator13.Properties;
using Codificator13.Services;

namespace Codificator13.ViewModel
{
    public class CvmSimpleGroup : CVM_SimpleItem, IVM_SimpleGroup
    {
        public System.ComponentModel.ICollectionView Groups { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// The full flag is optional and is false when a caller leaves it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitGridItemsView(IEnumerable<IVM_SimpleItem> items, bool full = false)
        {
        }
        public System.ComponentModel.ICollectionView GridItems { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Anyone can read ShowMajor, but only this class or a subclass can replace it.
        /// </summary>
        public CheckClass ShowMajor { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public bool IsExpanded { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool IsSelected { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Nullable, so "no count" can be told apart from a count of zero.
        /// </summary>
        public int? ChildCount { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Callers cannot swap the list itself, but IList still lets them add and remove entries
        /// through it.
        /// </summary>
        public IList<IVM_SimpleItem> Items { [MethodImpl(MethodImplOptions.NoInlining)] get; }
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
        }
        public bool InLoading { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ResetItems()
        {
        }
        /// <summary>
        /// Only this class or a subclass can assign Manager.
        /// </summary>
        public DataManager Manager { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public object Locker { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// onEnd is optional and defaults to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshItems(Action onEnd = null)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InvalidateColections()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateState()
        {
        }
    }
}
