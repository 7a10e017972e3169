// Stand-in for the Composite UI Application Block's UI extension sites (UIExtensionSite, the site
// collection) and UI element adapters (IUIElementAdapter, IUIElementAdapterFactory, the factory
// catalog service): a site adds elements to the shell element it was registered with.
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.UIElements;

namespace Microsoft.Practices.CompositeUI.UIElements
{
    /// <summary>
    /// Adds elements to one UI element of the shell (a bar, a menu, a button's sub-items).
    /// </summary>
    public interface IUIElementAdapter
    {
        object Add(object uiElement);
    }

    public interface IUIElementAdapterFactory
    {
        bool Supports(object uiElement);

        IUIElementAdapter GetAdapter(object uiElement);
    }

    public interface IUIElementAdapterFactoryCatalog
    {
        void RegisterFactory(IUIElementAdapterFactory factory);

        IUIElementAdapterFactory GetFactory(object uiElement);
    }

    /// <summary>
    /// The factories in the order registered; the last one that supports an element wins.
    /// </summary>
    public class UIElementAdapterFactoryCatalog : IUIElementAdapterFactoryCatalog
    {
        private readonly List<IUIElementAdapterFactory> _factories = new List<IUIElementAdapterFactory>();

        public void RegisterFactory(IUIElementAdapterFactory factory)
        {
            _factories.Add(factory);
        }

        public IUIElementAdapterFactory GetFactory(object uiElement)
        {
            IUIElementAdapterFactory factory = _factories.FindLast(f => f.Supports(uiElement));
            if (factory == null)
            {
                throw new ArgumentException("No UI element adapter factory supports " + uiElement.GetType() + ".", "uiElement");
            }
            return factory;
        }
    }
}

namespace Microsoft.Practices.CompositeUI
{
    public class UIExtensionSite
    {
        private readonly IUIElementAdapter _adapter;

        internal UIExtensionSite(IUIElementAdapter adapter)
        {
            _adapter = adapter;
        }

        public TElement Add<TElement>(TElement uiElement)
        {
            return (TElement)_adapter.Add(uiElement);
        }
    }

    /// <summary>
    /// The sites by name; a child WorkItem sees its parents' sites, an unknown name throws.
    /// </summary>
    public class UIExtensionSiteCollection
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<string, UIExtensionSite> _sites = new Dictionary<string, UIExtensionSite>();

        internal UIExtensionSiteCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public UIExtensionSite this[string siteName]
        {
            get
            {
                for (WorkItem workItem = _workItem; workItem != null; workItem = workItem.Parent)
                {
                    UIExtensionSite site;
                    if (workItem.UIExtensionSites._sites.TryGetValue(siteName, out site))
                    {
                        return site;
                    }
                }
                throw new ArgumentException("No UI extension site '" + siteName + "' is registered.", "siteName");
            }
        }

        /// <summary>
        /// Registers the element through the adapter that the catalog's factories give for it.
        /// </summary>
        public void RegisterSite(string siteName, object uiElement)
        {
            IUIElementAdapterFactoryCatalog catalog = (IUIElementAdapterFactoryCatalog)_workItem.Services.Get(typeof(IUIElementAdapterFactoryCatalog), true);
            RegisterSite(siteName, catalog.GetFactory(uiElement).GetAdapter(uiElement));
        }

        public void RegisterSite(string siteName, IUIElementAdapter adapter)
        {
            _sites.Add(siteName, new UIExtensionSite(adapter));
        }
    }
}
