using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;

namespace Jalvanor.SRM3006.Configuration.BaseViews
{
    /// <summary>
    /// Base of the category list views: an AdvTree with one node per library item. The derived
    /// views add their columns and nodes; the base keeps the library of the shown items, sorts the
    /// nodes with the actual comparer and hands every selection change to the presenter.
    /// </summary>
    public partial class CategoryBaseListView : UserControl, ICategoryBaseListView
    {
        /// <summary>
        /// presenter of the derived view, set by its [CreateNew] Presenter property
        /// </summary>
        protected CategoryBaseListViewPresenter _presenter;

        /// <summary>
        /// comparer the list is sorted with; the derived views switch it on header clicks
        /// </summary>
        protected TextNodeComparer _actualComparer;

        /// <summary>
        /// library of the shown items
        /// </summary>
        private ILibraryBase _libraryBase;

        /// <summary>
        /// Constructor
        /// </summary>
        public CategoryBaseListView()
        {
            InitializeComponent();
            // The columns exist from the start, so the list can be localized and filled before it
            // is shown.
            InitializeList();
        }

        #region Selection

        /// <summary>
        /// arguments of the selection topics of the categories
        /// </summary>
        public class ItemSelectionChangedEventArgs : EventArgs
        {
            private List<IItemLongNameBase> _items;
            private ILibraryBase _selectedLibraryBase;

            /// <param name="items">the selected items, in the order of the selection</param>
            /// <param name="selectedLibraryBase">the library the items belong to</param>
            public ItemSelectionChangedEventArgs(List<IItemLongNameBase> items, ILibraryBase selectedLibraryBase)
            {
                _items = items;
                _selectedLibraryBase = selectedLibraryBase;
            }

            public List<IItemLongNameBase> Items
            {
                get { return _items; }
            }

            public ILibraryBase SelectedLibraryBase
            {
                get { return _selectedLibraryBase; }
            }
        }

        /// <summary>
        /// The items of the selected nodes go to the presenter, which publishes them. A list
        /// without presenter publishes nothing.
        /// </summary>
        private void itemList_SelectionChanged(object sender, EventArgs e)
        {
            if (_presenter == null)
            {
                return;
            }
            List<IItemLongNameBase> items = new List<IItemLongNameBase>();
            foreach (Node node in _itemList.SelectedNodes)
            {
                IItemLongNameBase item = node.Tag as IItemLongNameBase;
                if (item != null)
                {
                    items.Add(item);
                }
            }
            _presenter.OnItemSelectionChanged(new ItemSelectionChangedEventArgs(items, _libraryBase));
        }

        /// <summary>
        /// A Jalvanor standard can be converted into a user standard when it is the only selected
        /// item.
        /// </summary>
        protected bool IsConvertJalvanorToUserStandardPossible()
        {
            if (_itemList.SelectedNodes.Count != 1)
            {
                return false;
            }
            IStandard standard = _itemList.SelectedNode.Tag as IStandard;
            return standard != null && !(standard is UserStandard);
        }

        #endregion

        #region List

        /// <summary>
        /// Sets the list up before the derived views add their columns: no columns, no nodes.
        /// </summary>
        protected virtual void InitializeList()
        {
            _itemList.Columns.Clear();
            _itemList.Nodes.Clear();
        }

        /// <summary>
        /// The base list has no texts of its own.
        /// </summary>
        protected virtual void LocalizeList()
        {
        }

        /// <summary>
        /// Prepares the list for the items of the collection: the old nodes go and the library of
        /// the collection is kept for the selection. The derived views add the nodes.
        /// </summary>
        /// <typeparam name="T">type of the item</typeparam>
        /// <param name="coll">collection of all items</param>
        public virtual void FillItemList<T>(IItemLongNameBaseCollection<T> coll)
        {
            _libraryBase = coll.Parent as ILibraryBase;
            _itemList.Nodes.Clear();
        }

        /// <summary>
        /// Fills a list whose view adds no nodes of its own: a node per item with its long name,
        /// sorted by name.
        /// </summary>
        public void FillItemListWithLongNames<T>(IItemLongNameBaseCollection<T> coll)
        {
            FillItemList(coll);
            foreach (IItemLongNameBase item in coll)
            {
                _itemList.Nodes.Add(new Node { Text = item.LongName, Tag = item });
            }
            _itemList.Nodes.Sort(new TextNodeComparer("Name"));
        }

        /// <summary>
        /// The base list sizes no columns; the derived views size theirs.
        /// </summary>
        public virtual void AdjustColumn()
        {
        }

        /// <summary>
        /// Gets the table name for the bitmap export
        /// </summary>
        /// <returns>string with the name</returns>
        protected virtual string GetTableName()
        {
            return String.Empty;
        }

        /// <summary>
        /// Sorts the nodes with the actual comparer; true (a header click) first turns its
        /// direction round.
        /// </summary>
        protected void SortList(bool changeSortDirection)
        {
            if (_actualComparer == null)
            {
                return;
            }
            if (changeSortDirection)
            {
                _actualComparer.AtoZ = !_actualComparer.AtoZ;
            }
            _itemList.BeginUpdate();
            _itemList.Nodes.Sort(_actualComparer);
            _itemList.EndUpdate();
        }

        #endregion

        #region ICategoryBaseListView Members

        public void LocalizeView()
        {
            LocalizeList();
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_presenter != null)
            {
                _presenter.OnViewReady();
            }
        }
    }
}
