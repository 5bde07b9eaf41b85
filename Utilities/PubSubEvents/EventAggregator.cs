using System;
using System.Collections.Generic;
using Vector.ReportViewer.Utilities.Initialize;

namespace Vector.ReportViewer.Utilities.PubSubEvents
{
    /// <summary>
    /// Hands events between components that don't know each other.
    /// </summary>
    public class EventAggregator : InitializableSingleton<EventAggregator>
    {
        private readonly Dictionary<Type, object> mEvents = new Dictionary<Type, object>();

        private EventAggregator()
        {
        }

        /// <summary>
        /// Gets the one event object of the type.
        /// </summary>
        public TEvent GetEvent<TEvent>() where TEvent : new()
        {
            object ev;
            if (!mEvents.TryGetValue(typeof(TEvent), out ev))
            {
                ev = new TEvent();
                mEvents.Add(typeof(TEvent), ev);
            }
            return (TEvent)ev;
        }
    }
}
