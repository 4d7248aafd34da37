/*
 * Holds the marked items of one markable layer as a collection that is itself an IMarkType, so a
 * set of marks can stand where a single mark is expected. Callers mark or unmark a single item, a
 * list, a range between two items or every item of a type. They can ask IsMarked, enumerate the
 * set, clear it and subscribe to MarkChanged. Private helpers cover adding, validating and raising
 * MarkChanged for one item or many. The set holds one kind of mark at a time: marking an item of
 * another kind (MarkKind) starts a new set, and items whose kind is InvisisbleMarkType are never
 * marked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ArosCommon;
using ElneRa;
using ElneRa.Interfaces;

namespace IxleDor
{
	public class MarkedCollection : IMarkType, IEnumerable<IMarkType>, IEnumerable, IMarkedCollection
	{
		/// <summary>
		/// Storage for the marked items; being readonly, the one instance lasts for the
		/// collection's lifetime, so Clear has to empty it rather than replace it.
		/// </summary>
		private readonly LinkedListSet<IMarkType> _marked;

		/// <summary>
		/// Readonly handler store for MarkChanged, typed with the same
		/// EventHandler&lt;MarkChangedEventArgs&gt; as the event itself.
		/// </summary>
		private readonly FastSmartWeakEvent<EventHandler<MarkChangedEventArgs>> _markChangedEvent;

		/// <summary>
		/// Private setter: the kind can only change inside this class, not from callers.
		/// </summary>
		public int MarkType
		{
			get;
			private set;
		}

		/// <summary>
		/// Layer passed to the constructor; callers can read it but not reassign it.
		/// </summary>
		public IMarkableLayer Context
		{
			get;
			private set;
		}

		public bool IsEmpty
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _marked.Count == 0;
			}
		}

		public event EventHandler<MarkChangedEventArgs> MarkChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				_markChangedEvent.Add(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				_markChangedEvent.Remove(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MarkedCollection(IMarkableLayer context)
		{
			Context = context;
			_marked = new LinkedListSet<IMarkType>();
			_markChangedEvent = new FastSmartWeakEvent<EventHandler<MarkChangedEventArgs>>();
			MarkType = MarkTypes.DefaultMarkType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMarkChanged(IMarkType item)
		{
			_markChangedEvent.Raise(this, new MarkChangedEventArgs(item));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMarkChanged(IEnumerable<IMarkType> items)
		{
			_markChangedEvent.Raise(this, new MarkChangedEventArgs(items));
		}

		/// <summary>
		/// An item of another kind than the set's first clears the set, and the item's kind
		/// becomes the set's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Add(IMarkType item)
		{
			if (!IsEmpty && MarkKind(item.MarkType) != MarkKind(MarkType))
				Clear();
			if (IsEmpty)
				MarkType = item.MarkType;
			_marked.Add(item);
		}

		/// <summary>
		/// Adds the valid items not marked yet; true when any was added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool AddRange(IEnumerable<IMarkType> items)
		{
			var added = new List<IMarkType>();
			foreach (var item in items)
			{
				if (IsValid(item) && !IsMarked(item) && (added.Count == 0 || MarkKind(item.MarkType) == MarkKind(MarkType)))
				{
					Add(item);
					added.Add(item);
				}
			}
			if (added.Count > 0)
				OnMarkChanged(added);
			return added.Count > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Mark(IMarkType item)
		{
			if (!IsValid(item) || IsMarked(item))
				return;
			Add(item);
			OnMarkChanged(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnMark(IMarkType item)
		{
			if (item == null || !_marked.Remove(item))
				return;
			if (IsEmpty)
				MarkType = MarkTypes.DefaultMarkType;
			OnMarkChanged(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnMark(ICollection<IMarkType> items)
		{
			var removed = items.Where(i => i != null && _marked.Remove(i)).ToList();
			if (removed.Count == 0)
				return;
			if (IsEmpty)
				MarkType = MarkTypes.DefaultMarkType;
			OnMarkChanged(removed);
		}

		/// <summary>
		/// Range overload taking the two end items, separate from Mark(item) by its second
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Mark(IMarkType from, IMarkType to)
		{
			if (!IsValid(from) || !IsValid(to))
				return;
			if (!IsEmpty && MarkKind(from.MarkType) != MarkKind(MarkType))
				Clear();
			AddRange(Context.GetRangeWithType(from, to, from));
		}

		/// <summary>
		/// Marks every record of the layer of the given item's kind.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MarkAll(IMarkType type)
		{
			if (!IsValid(type))
				return;
			if (!IsEmpty && MarkKind(type.MarkType) != MarkKind(MarkType))
				Clear();
			AddRange(Context.AllRecordsWithType(type));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsMarked(IMarkType item)
		{
			return item != null && _marked.Contains(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			var items = _marked.ToList();
			_marked.Clear();
			MarkType = MarkTypes.DefaultMarkType;
			if (items.Count > 0)
				OnMarkChanged(items);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerator<IMarkType> GetEnumerator()
		{
			return _marked.GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsValid(IMarkType item)
		{
			return item != null && item.MarkType != MarkTypes.InvisisbleMarkType;
		}

		/// <summary>
		/// Kinds that may be marked together: every section kind is one (MinSectionMarkType to
		/// MaxSectionMarkType), kinds below 1000 go by their band of a hundred (materials,
		/// machines, ...), and every other kind stands alone.
		/// </summary>
		private static int MarkKind(int markType)
		{
			if (markType >= MarkTypes.MinSectionMarkType && markType <= MarkTypes.MaxSectionMarkType)
				return MarkTypes.MinSectionMarkType;
			return markType >= 0 && markType < MarkTypes.PriceMarkType ? markType / 100 * 100 : markType;
		}
	}
}
