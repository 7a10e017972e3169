// Stand-in for the Composite UI Application Block's event broker (EventTopic, the topic collection,
// EventTopicException): Fire calls every subscriber synchronously, UserInterface subscribers on the
// thread that subscribed; one subscriber's exception does not stop the others.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public class EventTopic
    {
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        internal EventTopic(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// Calls the subscribers in scope one after another and returns when all have run; their
        /// exceptions are thrown afterwards, together, as an EventTopicException.
        /// </summary>
        public void Fire(object sender, EventArgs e, WorkItem workItem, PublicationScope scope)
        {
            Subscription[] subscriptions;
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(s => !s.Target.IsAlive);
                subscriptions = _subscriptions.ToArray();
            }
            List<Exception> errors = new List<Exception>();
            foreach (Subscription subscription in subscriptions)
            {
                if (scope == PublicationScope.WorkItem && subscription.WorkItem != workItem)
                {
                    continue;
                }
                Exception error = subscription.Invoke(sender, e);
                if (error != null)
                {
                    errors.Add(error);
                }
            }
            if (errors.Count > 0)
            {
                throw new EventTopicException(this, errors);
            }
        }

        internal object AddSubscription(object subscriber, MethodInfo method, ThreadOption threadOption, WorkItem workItem)
        {
            Subscription subscription = new Subscription(subscriber, method, threadOption, workItem);
            lock (_subscriptions)
            {
                _subscriptions.Add(subscription);
            }
            return subscription;
        }

        internal void RemoveSubscription(object subscription)
        {
            lock (_subscriptions)
            {
                ((Subscription)subscription).Removed = true;
                _subscriptions.Remove((Subscription)subscription);
            }
        }

        /// <summary>
        /// A handler for a publisher's C# event that fires this topic with the event's arguments.
        /// </summary>
        internal Delegate CreatePublicationHandler(Type handlerType, WorkItem workItem, PublicationScope scope)
        {
            Publication publication = new Publication(this, workItem, scope);
            return Delegate.CreateDelegate(handlerType, publication, typeof(Publication).GetMethod("Fire"));
        }

        private sealed class Publication
        {
            private readonly EventTopic _topic;
            private readonly WorkItem _workItem;
            private readonly PublicationScope _scope;

            public Publication(EventTopic topic, WorkItem workItem, PublicationScope scope)
            {
                _topic = topic;
                _workItem = workItem;
                _scope = scope;
            }

            public void Fire(object sender, EventArgs e)
            {
                _topic.Fire(sender, e, _workItem, _scope);
            }
        }

        /// <summary>
        /// One subscriber method, held weakly, with the thread and synchronization context that
        /// were current when it was wired.
        /// </summary>
        private sealed class Subscription
        {
            private readonly MethodInfo _method;
            private readonly ThreadOption _threadOption;
            private readonly SynchronizationContext _context;
            private readonly Thread _thread;

            public Subscription(object subscriber, MethodInfo method, ThreadOption threadOption, WorkItem workItem)
            {
                Target = new WeakReference(subscriber);
                _method = method;
                _threadOption = threadOption;
                WorkItem = workItem;
                _context = SynchronizationContext.Current;
                _thread = Thread.CurrentThread;
            }

            public WeakReference Target { get; private set; }

            public WorkItem WorkItem { get; private set; }

            public volatile bool Removed;

            public Exception Invoke(object sender, EventArgs e)
            {
                object target = Target.Target;
                if (target == null || Removed)
                {
                    return null;
                }
                if (_threadOption != ThreadOption.UserInterface || _context == null || Thread.CurrentThread == _thread)
                {
                    return Call(target, sender, e);
                }
                Exception error = null;
                try
                {
                    _context.Send(state => error = Call(target, sender, e), null);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                return error;
            }

            private Exception Call(object target, object sender, EventArgs e)
            {
                try
                {
                    _method.Invoke(target, new object[] { sender, e });
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    return ex.InnerException;
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }
        }
    }

    /// <summary>
    /// The topics by name; an unknown name creates the topic.
    /// </summary>
    public class EventTopicCollection
    {
        private readonly Dictionary<string, EventTopic> _topics = new Dictionary<string, EventTopic>();

        internal EventTopicCollection()
        {
        }

        public EventTopic this[string name]
        {
            get
            {
                lock (_topics)
                {
                    EventTopic topic;
                    if (!_topics.TryGetValue(name, out topic))
                    {
                        topic = new EventTopic(name);
                        _topics.Add(name, topic);
                    }
                    return topic;
                }
            }
        }
    }

    /// <summary>
    /// The exceptions that subscribers threw while a topic was fired: it tells their number, and the
    /// first one is its InnerException.
    /// </summary>
    public class EventTopicException : Exception
    {
        public EventTopicException(EventTopic topic, IList<Exception> exceptions)
            : base("Subscribers of the topic '" + topic.Name + "' threw " + exceptions.Count + " exception(s): " + exceptions[0].Message, exceptions[0])
        {
        }
    }
}
