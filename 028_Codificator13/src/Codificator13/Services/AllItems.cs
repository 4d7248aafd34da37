/*
 * Keeps a registry of tree item view models keyed by Guid, with lookup, selection, refresh,
 * removal and child queries over one instance's dictionary. Every instance also registers that
 * dictionary in a static list shared by all registries. GetElementsFromAll is static, so it has
 * that shared list in reach rather than any single instance. Instances are disposable and
 * enumerate as IDisposable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Codificator13.Annotations;
using Codificator13.ViewModel;

namespace Codificator13.Services
{
    public class AllItems : IEnumerable<IDisposable>, IDisposable
    {
        /// <summary>
        /// Per-instance map from item ID to view model. An ID maps to at most one item in a given
        /// registry, but the same ID may sit in several registries.
        /// </summary>
        private readonly Dictionary<Guid, IVM_SimpleItem> Vms;
        /// <summary>
        /// Shared by every AllItems instance. It holds the very dictionary objects the instances
        /// use, not copies, so later changes to an instance's map show through it.
        /// </summary>
        private static readonly List<Dictionary<Guid, IVM_SimpleItem>> allDict = new List<Dictionary<Guid, IVM_SimpleItem>>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<IVM_SimpleItem> GetElementsFromAll(Guid _id)
        {
            lock (allDict)
                return allDict.Where(d => d.ContainsKey(_id)).Select(d => d[_id]).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AllItems()
        {
            Vms = new Dictionary<Guid, IVM_SimpleItem>();
            // List<T> is not safe for concurrent writes, so registration locks on the list itself.
            // Any code reading allDict from other threads needs the same lock.
            lock (allDict)
                allDict.Add(Vms);
        }

        /// <summary>
        /// A copy kept out of the shared list, over the same base: a deletion works on the items as
        /// they were when it began.
        /// </summary>
        public AllItems Clone()
        {
            return new AllItems(new Dictionary<Guid, IVM_SimpleItem>(Vms)) { BaseAll = BaseAll };
        }

        private AllItems(Dictionary<Guid, IVM_SimpleItem> _vms)
        {
            Vms = _vms;
        }

        /// <summary>
        /// The form whose base the items are read from.
        /// </summary>
        public IVmCodificatorReference BaseAll { get; set; }

        /// <summary>
        /// The ids of the headers held here, in each of the five databases.
        /// </summary>
        public IEnumerable<Guid> RegionHeaders_IDs => RegionHeaders.Select(x => x.ID_Int());
        public IEnumerable<Guid> RegionHeaders_IDs_Med => RegionHeaders.Select(x => x.ID_Med());
        public IEnumerable<Guid> RegionHeaders_IDs_Pens => RegionHeaders.Select(x => x.ID_Pens());
        public IEnumerable<Guid> RegionHeaders_IDs_DD_1 => RegionHeaders.Select(x => x.ID_DD_1());
        public IEnumerable<Guid> RegionHeaders_IDs_DD_2 => RegionHeaders.Select(x => x.ID_DD_2());

        private IEnumerable<IVM_Codificator> RegionHeaders => Vms.Values.OfType<IVM_Codificator>().Where(x => x.Type == EnumItemType.itHeader);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(IVM_SimpleItem _vm)
        {
            Vms[_vm.ID] = _vm;
        }

        public int Count { [MethodImpl(MethodImplOptions.NoInlining)]get { return Vms.Count;}}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(
            IVM_SimpleItem _vm
            )
        {
            return Vms.ContainsValue(_vm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(Guid _id)
        {
            return Vms.ContainsKey(_id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Refresh(
            Guid _id, Action _onEnd = null)
        {
            (GetById(_id) as IVM_SimpleGroup)?.RefreshItems(_onEnd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IVM_ComplexityElement GetSelected()
        {
            return Vms.Values.OfType<IVM_ComplexityElement>().FirstOrDefault(x => x.Selected);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Remove(Guid _id)
        {
            Vms.Remove(_id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Select(Guid _guid, object _o)
        {
            IVM_SimpleItem vm = GetById(_guid);
            if (vm != null)
                vm.Selected = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IVM_SimpleItem GetById(Guid _id)
        {
            IVM_SimpleItem vm;
            return Vms.TryGetValue(_id, out vm) ? vm : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<IDisposable> GetEnumerator()
        {
            return Vms.Values.OfType<IDisposable>().GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IVM_SimpleItem[] GetAllChildren(Guid _id)
        {
            // Children whose parent chain reaches the item, so a group's grandchildren count too.
            return Vms.Values.Where(x => x.ID != _id && HasAncestor(x, _id)).ToArray();
        }

        private static bool HasAncestor(IVM_SimpleItem _vm, Guid _id)
        {
            for (IVM_SimpleGroup p = _vm.Parent; p != null; p = p.Parent)
                if (p.ID == _id)
                    return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            lock (allDict)
                allDict.Remove(Vms);
            Vms.Clear();
        }

    }
}
