using System;
using System.Collections;
using DevComponents.AdvTree;

namespace Jalvanor.SRM3006.Configuration.BaseViews
{
    /// <summary>
    /// Compares two nodes of a category list by their text, in the current culture and without
    /// regard to case; AtoZ chooses the direction.
    /// </summary>
    public class TextNodeComparer : IComparer
    {
        /// <summary>
        /// name of the compared property, as given by the list view
        /// </summary>
        protected readonly string _property;
        private bool _atoZ = true;

        /// <param name="property">name of the compared property</param>
        public TextNodeComparer(string property)
        {
            _property = property;
        }

        /// <summary>
        /// true sorts from A to Z, false from Z to A
        /// </summary>
        public bool AtoZ
        {
            get { return _atoZ; }
            set { _atoZ = value; }
        }

        public int Compare(object x, object y)
        {
            int result = String.Compare(GetText(x as Node), GetText(y as Node), StringComparison.CurrentCultureIgnoreCase);
            return _atoZ ? result : -result;
        }

        /// <summary>
        /// the compared text of the node: its own text
        /// </summary>
        protected virtual string GetText(Node node)
        {
            if (node == null)
            {
                return String.Empty;
            }
            return node.Text;
        }
    }
}
