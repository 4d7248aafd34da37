/*
 * Program-wide events: each event type with its data type has one list of handlers, which Publish
 * calls in the order they subscribed and UnsubscribeAll empties.
 */
using System;
using System.Collections.Generic;

namespace ArosLeader.Event
{
    public static class EventAggregator
    {
        public static class Event<TEvent, TData>
        {
            private static readonly List<Action<TData>> Handlers = new List<Action<TData>>();

            public static void Subscribe(Action<TData> handler)
            {
                Handlers.Add(handler);
            }

            public static void Publish(TData data)
            {
                foreach (var handler in Handlers.ToArray())
                    handler(data);
            }

            public static void UnsubscribeAll()
            {
                Handlers.Clear();
            }
        }
    }
}
