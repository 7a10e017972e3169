using System;
using System.Threading;

namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// Filters a burst of events down to one: FilteredEventRaised is raised once with the last
    /// sender and arguments after no further event came in for the quiet time. It is raised on the
    /// thread whose synchronization context was current when the filter was made or last fed (the
    /// UI thread for the presenters), else on a pool thread.
    /// </summary>
    /// <typeparam name="TArgs">The arguments of the filtered event.</typeparam>
    public class EventFilter<TArgs>
    {
        /// <summary>
        /// Quiet time in milliseconds when none is given.
        /// </summary>
        private const int DefaultQuietTime = 100;

        private readonly int _quietTime;
        private readonly Timer _timer;
        private readonly object _lock = new object();
        private SynchronizationContext _context;
        private object _sender;
        private TArgs _args;

        public event EventHandler<TArgs> FilteredEventRaised;

        public EventFilter()
            : this(DefaultQuietTime)
        {
        }

        /// <param name="quietTime">Milliseconds without a new event before the last one is raised.</param>
        public EventFilter(int quietTime)
        {
            _quietTime = quietTime;
            _context = SynchronizationContext.Current;
            _timer = new Timer(OnQuietTimeElapsed, null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Takes one original event and restarts the quiet time.
        /// </summary>
        public void HandleOriginalEvent(object sender, TArgs e)
        {
            lock (_lock)
            {
                _sender = sender;
                _args = e;
                if (SynchronizationContext.Current != null)
                {
                    _context = SynchronizationContext.Current;
                }
                _timer.Change(_quietTime, Timeout.Infinite);
            }
        }

        private void OnQuietTimeElapsed(object state)
        {
            SynchronizationContext context;
            lock (_lock)
            {
                context = _context;
            }
            if (context != null)
            {
                context.Post(delegate { Raise(); }, null);
            }
            else
            {
                Raise();
            }
        }

        private void Raise()
        {
            object sender;
            TArgs args;
            lock (_lock)
            {
                sender = _sender;
                args = _args;
            }
            EventHandler<TArgs> handler = FilteredEventRaised;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
    }
}
