// Stands in for the missing ArosCommon library: an event that does not keep its listeners alive.
// Each handler is kept as its method plus a weak reference to its target; once a target has been
// collected its handler is dropped.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ArosCommon
{
    public class FastSmartWeakEvent<T> where T : class
    {
        private readonly List<KeyValuePair<WeakReference, MethodInfo>> _handlers =
            new List<KeyValuePair<WeakReference, MethodInfo>>();

        public void Add(T handler)
        {
            if (handler == null) return;
            lock (_handlers)
                foreach (var d in ((Delegate)(object)handler).GetInvocationList())
                    _handlers.Add(new KeyValuePair<WeakReference, MethodInfo>(
                        d.Target == null ? null : new WeakReference(d.Target), d.Method));
        }

        public void Remove(T handler)
        {
            if (handler == null) return;
            lock (_handlers)
                foreach (var d in ((Delegate)(object)handler).GetInvocationList())
                {
                    var i = _handlers.FindIndex(h => h.Value == d.Method
                        && (h.Key == null ? d.Target == null : ReferenceEquals(h.Key.Target, d.Target)));
                    if (i >= 0) _handlers.RemoveAt(i);
                }
        }

        /// <summary>The live handlers in the order they were added.</summary>
        public T[] GetInvocationList()
        {
            var list = new List<T>();
            lock (_handlers)
            {
                _handlers.RemoveAll(h => h.Key != null && !h.Key.IsAlive);
                foreach (var h in _handlers)
                {
                    var target = h.Key?.Target;
                    if (h.Key == null || target != null)
                        list.Add((T)(object)Delegate.CreateDelegate(typeof(T), target, h.Value));
                }
            }
            return list.ToArray();
        }

        /// <summary>The live handlers combined into one delegate, or null when there are none.</summary>
        public T Handler => (T)(object)Delegate.Combine(GetInvocationList().Cast<Delegate>().ToArray());

        /// <summary>Calls every live handler with the sender and arguments given.</summary>
        public void Invoke(object sender, EventArgs e)
        {
            foreach (var h in GetInvocationList())
                ((Delegate)(object)h).DynamicInvoke(sender, e);
        }

        /// <summary>The same as Invoke; callers also take it as a delegate (`var h = ev.Raise;`).</summary>
        public void Raise(object sender, EventArgs e = null) => Invoke(sender, e);
    }
}
