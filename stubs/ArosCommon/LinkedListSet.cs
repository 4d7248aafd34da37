// Stands in for the missing ArosCommon library: a set that keeps its items in the order added.
using System.Collections;
using System.Collections.Generic;

namespace ArosCommon
{
    public class LinkedListSet<T> : IEnumerable<T>
    {
        readonly LinkedList<T> _list = new LinkedList<T>();
        readonly Dictionary<T, LinkedListNode<T>> _nodes = new Dictionary<T, LinkedListNode<T>>();

        public int Count => _list.Count;

        /// <summary>False when the item is there already.</summary>
        public bool Add(T item)
        {
            if (_nodes.ContainsKey(item)) return false;
            _nodes.Add(item, _list.AddLast(item));
            return true;
        }

        public bool Remove(T item)
        {
            if (!_nodes.TryGetValue(item, out var node)) return false;
            _list.Remove(node);
            return _nodes.Remove(item);
        }

        public bool Contains(T item) => _nodes.ContainsKey(item);

        public void Clear()
        {
            _list.Clear();
            _nodes.Clear();
        }

        public IEnumerator<T> GetEnumerator() => _list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
