using System;
using DevComponents.DotNetBar;
using Microsoft.Practices.CompositeUI.UIElements;

namespace Jalvanor.SRM3006.Infrastructure.Library
{
    /// <summary>
    /// Lets DotNetBar elements serve as UI extension sites: items added to a site on a bar go into
    /// the bar's items, items added to a site on an item (a drop-down button) go into its sub-items.
    /// </summary>
    public class DevComponentsUIElementAdapterFactory : IUIElementAdapterFactory
    {
        public bool Supports(object uiElement)
        {
            return uiElement is Bar || uiElement is BaseItem;
        }

        public IUIElementAdapter GetAdapter(object uiElement)
        {
            Bar bar = uiElement as Bar;
            if (bar != null)
            {
                return new SubItemsAdapter(bar.Items);
            }
            BaseItem item = uiElement as BaseItem;
            if (item != null)
            {
                return new SubItemsAdapter(item.SubItems);
            }
            throw new ArgumentException("No adapter for " + uiElement.GetType() + ".", "uiElement");
        }

        /// <summary>
        /// Adds DotNetBar items to an item collection.
        /// </summary>
        private class SubItemsAdapter : IUIElementAdapter
        {
            private readonly SubItemsCollection _items;

            public SubItemsAdapter(SubItemsCollection items)
            {
                _items = items;
            }

            public object Add(object uiElement)
            {
                _items.Add((BaseItem)uiElement);
                return uiElement;
            }
        }
    }
}
