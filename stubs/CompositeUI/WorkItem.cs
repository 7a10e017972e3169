// Stand-in for the Composite UI Application Block: WorkItem and its collections (Items, SmartParts,
// WorkItems, Workspaces, Services). Everything that enters a WorkItem is built up by the container
// (Builder.cs) and torn down again when it leaves.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// A container of objects that share services, workspaces, commands and event topics. Topics
    /// and commands are kept by the root WorkItem and so are shared by all; services, workspaces and
    /// UI extension sites are looked up in the parents too.
    /// </summary>
    public class WorkItem : IDisposable
    {
        private readonly Dictionary<string, object> _items = new Dictionary<string, object>();
        private readonly Dictionary<object, BuiltObject> _built = new Dictionary<object, BuiltObject>(ReferenceComparer.Instance);
        private readonly EventTopicCollection _eventTopics = new EventTopicCollection();
        private readonly CommandCollection _commands = new CommandCollection();
        private WorkItem _parent;
        private bool _terminated;

        public WorkItem()
        {
            Items = new ManagedObjectCollection<object>(this, false);
            SmartParts = new ManagedObjectCollection<object>(this, false);
            WorkItems = new ManagedObjectCollection<WorkItem>(this, false);
            Workspaces = new ManagedObjectCollection<IWorkspace>(this, true);
            Services = new ServiceCollection(this);
            UIExtensionSites = new UIExtensionSiteCollection(this);
        }

        public WorkItem Parent
        {
            get { return _parent; }
        }

        public ManagedObjectCollection<object> Items { get; private set; }

        public ManagedObjectCollection<object> SmartParts { get; private set; }

        public ManagedObjectCollection<WorkItem> WorkItems { get; private set; }

        /// <summary>
        /// Workspace controls inside added controls are registered here under their Name.
        /// </summary>
        public ManagedObjectCollection<IWorkspace> Workspaces { get; private set; }

        public ServiceCollection Services { get; private set; }

        public UIExtensionSiteCollection UIExtensionSites { get; private set; }

        public EventTopicCollection EventTopics
        {
            get { return Root._eventTopics; }
        }

        public CommandCollection Commands
        {
            get { return Root._commands; }
        }

        private WorkItem Root
        {
            get { return _parent == null ? this : _parent.Root; }
        }

        /// <summary>
        /// Called when the container has built this WorkItem up inside its parent.
        /// </summary>
        protected virtual void OnBuiltUp(string id)
        {
        }

        /// <summary>
        /// Tears down every item, service and child WorkItem and leaves the parent.
        /// </summary>
        public void Terminate()
        {
            if (_terminated)
            {
                return;
            }
            _terminated = true;
            foreach (object item in _items.Values.Distinct(ReferenceComparer.Instance).ToList())
            {
                RemoveObject(item);
            }
            Services.Clear();
            if (_parent != null)
            {
                _parent.RemoveObject(this);
            }
        }

        public void Dispose()
        {
            Terminate();
        }

        internal ICollection<T> ObjectsOfType<T>()
        {
            List<T> found = new List<T>();
            foreach (object item in _items.Values)
            {
                if (item is T) found.Add((T)item);
            }
            return found;
        }

        internal object Lookup(string id, bool searchParents)
        {
            object item;
            if (id != null && _items.TryGetValue(id, out item))
            {
                return item;
            }
            return searchParents && _parent != null ? _parent.Lookup(id, true) : null;
        }

        /// <summary>
        /// Builds a new object of the type with injection and adds it under the id (a new one when
        /// null). An owner takes the object with it when it is removed.
        /// </summary>
        internal object AddNew(Type type, string id, object owner)
        {
            object item = Builder.Construct(type, this);
            AddObject(item, id, owner);
            return item;
        }

        internal void AddObject(object item, string id, object owner)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            id = id ?? Guid.NewGuid().ToString();
            if (_items.ContainsKey(id))
            {
                throw new ArgumentException("An object with id '" + id + "' is already in the WorkItem.", "id");
            }
            _items.Add(id, item);
            BuiltObject ownerRecord;
            if (owner != null && _built.TryGetValue(owner, out ownerRecord))
            {
                ownerRecord.Children.Add(item);
            }
            BuildUp(item, id);
        }

        internal void BuildUp(object item, string id)
        {
            if (Builder.IsBuilt(item))
            {
                return;
            }
            WorkItem child = item as WorkItem;
            if (child != null && child != this)
            {
                child._parent = this;
            }
            BuiltObject record = new BuiltObject();
            _built.Add(item, record);
            Builder.BuildUp(item, this, record);
            if (child != null)
            {
                child.OnBuiltUp(id);
            }
        }

        internal void RemoveObject(object item)
        {
            foreach (string id in _items.Where(pair => ReferenceEquals(pair.Value, item)).Select(pair => pair.Key).ToList())
            {
                _items.Remove(id);
            }
            Release(item);
        }

        /// <summary>
        /// Tears the object down (unwires it, removes what it owns) once neither the items nor the
        /// services hold it any more.
        /// </summary>
        internal void Release(object item)
        {
            BuiltObject record;
            if (!_built.TryGetValue(item, out record) || _items.Values.Contains(item, ReferenceComparer.Instance)
                || Services.Holds(item))
            {
                return;
            }
            _built.Remove(item);
            Builder.TearDown(item, record);
            foreach (object child in record.Children)
            {
                RemoveObject(child);
            }
            WorkItem childWorkItem = item as WorkItem;
            if (childWorkItem != null)
            {
                childWorkItem.Terminate();
            }
        }

        /// <summary>
        /// Registers the workspaces and builds up the smart parts among the control's children,
        /// walking down through plain controls.
        /// </summary>
        internal void AddNestedControls(Control parent, object owner)
        {
            foreach (Control child in parent.Controls.Cast<Control>().ToList())
            {
                AddNestedControl(child, owner);
            }
        }

        internal void AddNestedControl(Control control, object owner)
        {
            if (Builder.IsBuilt(control))
            {
                return;
            }
            bool isWorkspace = control is IWorkspace;
            if (isWorkspace || Attribute.IsDefined(control.GetType(), typeof(SmartPartAttribute), true))
            {
                AddObject(control, isWorkspace && !string.IsNullOrEmpty(control.Name) ? control.Name : null, owner);
            }
            else
            {
                AddNestedControls(control, owner);
            }
        }
    }

    /// <summary>
    /// A view on the objects of a WorkItem. Adding builds the object up; removing tears it down.
    /// </summary>
    public class ManagedObjectCollection<TItem>
    {
        private readonly WorkItem _workItem;
        private readonly bool _searchParents;

        internal ManagedObjectCollection(WorkItem workItem, bool searchParents)
        {
            _workItem = workItem;
            _searchParents = searchParents;
        }

        /// <summary>
        /// The object with the id, or null when there is none (workspaces are looked up in the
        /// parent WorkItems too).
        /// </summary>
        public TItem this[string id]
        {
            get { return Get<TItem>(id); }
        }

        public TItem Add(TItem item)
        {
            _workItem.AddObject(item, null, null);
            return item;
        }

        public TTypeToBuild AddNew<TTypeToBuild>() where TTypeToBuild : TItem
        {
            return AddNew<TTypeToBuild>(null);
        }

        public TTypeToBuild AddNew<TTypeToBuild>(string id) where TTypeToBuild : TItem
        {
            return (TTypeToBuild)_workItem.AddNew(typeof(TTypeToBuild), id, null);
        }

        public TTypeToGet Get<TTypeToGet>(string id)
        {
            object item = _workItem.Lookup(id, _searchParents);
            return item is TTypeToGet ? (TTypeToGet)item : default(TTypeToGet);
        }

        public void Remove(TItem item)
        {
            _workItem.RemoveObject(item);
        }

        /// <summary>The objects of this WorkItem that are of the type.</summary>
        public ICollection<TTypeToFind> FindByType<TTypeToFind>()
        {
            return _workItem.ObjectsOfType<TTypeToFind>();
        }
    }

    /// <summary>
    /// Services registered under a type. Lookups search the parent WorkItems.
    /// </summary>
    public class ServiceCollection
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        internal ServiceCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public void Add<TService>(TService service)
        {
            Add(typeof(TService), service);
        }

        public void Add(Type serviceType, object service)
        {
            if (service == null)
            {
                throw new ArgumentNullException("service");
            }
            if (_services.ContainsKey(serviceType))
            {
                throw new ArgumentException("A service of type " + serviceType + " is already registered.", "serviceType");
            }
            _services.Add(serviceType, service);
            _workItem.BuildUp(service, null);
        }

        public TService AddNew<TService, TRegisterAs>() where TService : TRegisterAs
        {
            TService service = (TService)Builder.Construct(typeof(TService), _workItem);
            Add(typeof(TRegisterAs), service);
            return service;
        }

        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService), false);
        }

        public object Get(Type serviceType)
        {
            return Get(serviceType, false);
        }

        /// <summary>
        /// With ensureExists a missing service throws instead of giving null.
        /// </summary>
        public object Get(Type serviceType, bool ensureExists)
        {
            for (WorkItem workItem = _workItem; workItem != null; workItem = workItem.Parent)
            {
                object service;
                if (workItem.Services._services.TryGetValue(serviceType, out service))
                {
                    return service;
                }
            }
            if (ensureExists)
            {
                throw new InvalidOperationException("The service " + serviceType + " is not registered.");
            }
            return null;
        }

        internal bool Holds(object service)
        {
            return _services.Values.Contains(service, ReferenceComparer.Instance);
        }

        internal void Clear()
        {
            foreach (Type serviceType in _services.Keys.ToList())
            {
                object service;
                if (_services.TryGetValue(serviceType, out service))
                {
                    _services.Remove(serviceType);
                    _workItem.Release(service);
                }
            }
        }
    }

    /// <summary>
    /// What the container did to an object, so that it can be undone.
    /// </summary>
    internal sealed class BuiltObject
    {
        public readonly List<object> Children = new List<object>();
        public readonly List<Action> TearDowns = new List<Action>();
    }
}

namespace Microsoft.Practices.CompositeUI.Utility
{
    /// <summary>
    /// Compares objects by reference, whatever their Equals says.
    /// </summary>
    public sealed class ReferenceComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceComparer Instance = new ReferenceComparer();

        public new bool Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(object obj)
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }
}
