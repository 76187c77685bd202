// Stand-in for the events of the Prism library (Microsoft.Practices.Prism.Events): one event object
// per event type, whose Publish calls its subscribers on the publishing thread. Subscribers are
// kept by strong references, whatever keepSubscriberReferenceAlive says. Only the members that the
// program calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            EventBase existing;
            if (!events.TryGetValue(typeof(TEventType), out existing))
                events.Add(typeof(TEventType), existing = new TEventType());
            return (TEventType)existing;
        }
    }

    public abstract class EventBase
    {
    }

    public class CompositePresentationEvent<TPayload> : EventBase
    {
        private readonly List<Action<TPayload>> subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action)
        {
            Subscribe(action, false);
        }

        public void Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            subscribers.Add(action);
        }

        public void Publish(TPayload payload)
        {
            foreach (Action<TPayload> subscriber in subscribers.ToArray())
                subscriber(payload);
        }
    }
}
