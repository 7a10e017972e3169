using Microsoft.Practices.CompositeUI;

namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// A WorkItem that builds its controller as one of its items once it is built up itself.
    /// </summary>
    /// <typeparam name="TController">The module's controller.</typeparam>
    public sealed class ControlledWorkItem<TController> : WorkItem
    {
        private TController _controller;

        public TController Controller
        {
            get { return _controller; }
        }

        protected override void OnBuiltUp(string id)
        {
            base.OnBuiltUp(id);
            _controller = Items.AddNew<TController>();
        }
    }
}
