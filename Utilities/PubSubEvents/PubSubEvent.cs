using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ReportViewer.Utilities.PubSubEvents
{
    /// <summary>
    /// An event of the EventAggregator: each subscriber is called at once, on the publishing thread.
    /// </summary>
    /// <typeparam name="TPayload">The type of what is published.</typeparam>
    public class PubSubEvent<TPayload>
    {
        private readonly List<Action<TPayload>> mSubscribers = new List<Action<TPayload>>();

        /// <summary>
        /// Adds a subscriber.
        /// </summary>
        public void Subscribe(Action<TPayload> action)
        {
            mSubscribers.Add(action);
        }

        /// <summary>
        /// Calls every subscriber with the payload.
        /// </summary>
        public void Publish(TPayload payload)
        {
            foreach (Action<TPayload> subscriber in mSubscribers.ToList())
            {
                subscriber(payload);
            }
        }
    }
}
