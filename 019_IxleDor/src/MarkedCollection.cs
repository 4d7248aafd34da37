/*
 * Holds the marked items of one markable layer as a collection that is itself an IMarkType, so a
 * set of marks can stand where a single mark is expected. Callers mark or unmark a single item, a
 * list, a range between two items or every item of a type. They can ask IsMarked, enumerate the
 * set, clear it and subscribe to MarkChanged. Private helpers cover adding, validating and raising
 * MarkChanged for one item or many.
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
				return true;
			}
		}

		public event EventHandler<MarkChangedEventArgs> MarkChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MarkedCollection(IMarkableLayer context)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMarkChanged(IMarkType item)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMarkChanged(IEnumerable<IMarkType> items)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Add(IMarkType item)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool AddRange(IEnumerable<IMarkType> items)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Mark(IMarkType item)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnMark(IMarkType item)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnMark(ICollection<IMarkType> items)
		{
		}

		/// <summary>
		/// Range overload taking the two end items, separate from Mark(item) by its second
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Mark(IMarkType from, IMarkType to)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MarkAll(IMarkType type)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsMarked(IMarkType item)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerator<IMarkType> GetEnumerator()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IEnumerator IEnumerable.GetEnumerator()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsValid(IMarkType item)
		{
			return true;
		}
	}
}
