/*
 * Shows cables as rows in an AdvTree list with three columns for long name, type number and
 * manufacturer, and re-sorts them when a column header is clicked. The injected presenter is
 * stored in the base class and given this view. FillItemList turns each ICable in a collection
 * into a node, colours it by data validity and sorts it with the comparer chosen last. Each header
 * click replaces the shared _actualComparer before calling the base sort, and column widths are
 * recomputed after resizing, localizing and filling. Dispose detaches the view from the
 * presenter's WorkItem and then disposes the presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.Configuration.Views;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using SRMInterchange.Helper;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    ///view class for the cable listview
    /// </summary>
    [SmartPart]
    public class CableListView : CategoryBaseListView, ICableListView
    {
        /// <summary>
        /// There is one comparer per column, and _actualComparer points at whichever was picked
        /// last, starting with the name comparer set in the constructor.
        /// </summary>
        private TextNodeComparer _nameComparer;
        private TextNodeComparer _typeComparer;
        private TextNodeComparer _manufacturerComparer;

        /// <summary>
        /// Creates an instance of the presenter class for the view
        /// </summary>
        [CreateNew]
        public CableListViewPresenter Presenter
        {
            // This is a write-only injected setter: it keeps the presenter in the base field and
            // hands it this view, so the presenter can call back into it.
            set
            {
                _presenter = value;
                this._presenter.View = this;
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public CableListView()
        {
            InitializeComponent();
            // Column widths are recomputed on every resize of the tree, and again after localizing
            // and after filling.
            this._itemList.SizeChanged +=new EventHandler(_itemList_SizeChanged);
            this._nameComparer = new CableNodeComparer("Name");
            this._typeComparer = new CableNodeComparer("Type");
            // The type and manufacturer comparers get AtoZ set to false, while the name comparer
            // keeps whatever its constructor sets.
            this._typeComparer.AtoZ = false;
            this._manufacturerComparer = new CableNodeComparer("Manufacturer");
            this._manufacturerComparer.AtoZ = false;
            this._actualComparer =this._nameComparer;

        }
        /// <summary>
        /// changes the column sizes in order to display all within the tree
        /// </summary>
        /// <param name="sender">called by the listview</param>
        /// <param name="e">unneeded arguments</param>
        private void _itemList_SizeChanged(object sender, EventArgs e)
        {
            AdvTreeSizeHelper.CalculateColumnSizesCable(this._itemList);
        }
        /// <summary>
        /// initialize the columns
        /// </summary>
        protected override void InitializeList()
        {
            base.InitializeList();

            // Columns are added in the order name, type, manufacturer, and FillItemList relies on
            // it: the long name goes into the node text (first column), then the type and
            // manufacturer cells are added in that same order.
            this.nameColumn = new DevComponents.AdvTree.ColumnHeader();
            this.nameColumn.Editable = false;
            this.nameColumn.Click += new EventHandler(nameColumn_Click);
            base._itemList.Columns.Add(this.nameColumn);

            this.typeColumn = new DevComponents.AdvTree.ColumnHeader();
            this.typeColumn.Editable = false;
            this.typeColumn.Click += new EventHandler(typeColumn_Click);
            base._itemList.Columns.Add(this.typeColumn);

            this.manufacturerColumn = new DevComponents.AdvTree.ColumnHeader();
            this.manufacturerColumn.Editable = false;
            this.manufacturerColumn.Click +=new EventHandler(manufacturerColumn_Click);
            base._itemList.Columns.Add(this.manufacturerColumn);

            
            // This runs after the three columns exist, because LocalizeList writes their Text
            // properties and would fail on null fields.
            this.LocalizeList();
        }

        /// <summary>
        /// sorts the list by the name
        /// </summary>
        /// <param name="sender">callback from the args click</param>
        /// <param name="e">unneeded arguments</param>
        private void nameColumn_Click(object sender, EventArgs e)
        {
            // Each header click swaps the active comparer and re-sorts; the three handlers differ
            // only in which comparer they pick.
            this._actualComparer = this._nameComparer;
            base.SortList(true);
        }
        /// <summary>
        /// sorts the list by the type
        /// </summary>
        /// <param name="sender">callback from the args click</param>
        /// <param name="e">unneeded arguments</param>
        private void typeColumn_Click(object sender, EventArgs e)
        {
            this._actualComparer = this._typeComparer;
            base.SortList(true);
        }
        /// <summary>
        /// sorts the list by the manufacturers
        /// </summary>
        /// <param name="sender">callback from the args click</param>
        /// <param name="e">unneeded arguments</param>
        private void manufacturerColumn_Click(object sender, EventArgs e)
        {
            this._actualComparer = this._manufacturerComparer;
            base.SortList(true);
        }
        
        #region ILocalizable Members
        /// <summary>
        /// localizes the list
        /// </summary>
        protected override void LocalizeList()
        {
            base.LocalizeList();
            // Captions are looked up by LanguagePicker id, so calling this again applies a new
            // language; widths are recalculated afterwards because caption lengths change.
            this.nameColumn.Text = LanguagePicker.Instance.GetValueForID("ID_CableName");
            this.typeColumn.Text = LanguagePicker.Instance.GetValueForID("ID_CableType");
            this.manufacturerColumn.Text = LanguagePicker.Instance.GetValueForID("ID_CableManufacturer");
            AdvTreeSizeHelper.CalculateColumnSizesCable(this._itemList);
        }

        #endregion
        /// <summary>
        /// fills the items in the list
        /// </summary>
        /// <typeparam name="T">type of the item</typeparam>
        /// <param name="coll">collection of all items</param>
        public override void FillItemList<T>(IItemLongNameBaseCollection<T> coll)
        {
            // The base call runs first. Only items that are ICable become rows, and anything else
            // in the collection is skipped without notice.
            base.FillItemList<T>(coll);
            foreach (IItemLongNameBase itemBase in coll)
            {
                ICable item = itemBase as ICable;
                if (item != null)
                {
                    DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                    node.CheckBoxVisible = false;
                    node.Style = new DevComponents.DotNetBar.ElementStyle();
                    // The cable object is kept in the node Tag so code working on a node can reach
                    // the model item.
                    node.Tag = item;
                    node.Text = item.LongName;
                    // Rows whose data is invalid are drawn in red, and valid ones in black.
                    if (item.IsDataValid)
                    {
                        node.Style.TextColor = Color.Black;
                    }else
                    {
                        node.Style.TextColor = Color.Red;
                    }

                    DevComponents.AdvTree.Cell typeCell = new DevComponents.AdvTree.Cell(item.TypeNumber);
                    node.Cells.Add(typeCell);

                    DevComponents.AdvTree.Cell manufacturerCell = new DevComponents.AdvTree.Cell(item.Manufacturer);
                    node.Cells.Add(manufacturerCell);

                    this._itemList.Nodes.Add(node);
                }
            }
            // The sort uses the comparer currently active, so a refill keeps the column the user
            // last chose; false is passed here, unlike the true passed by the header clicks.
            this.SortList(false);
            AdvTreeSizeHelper.CalculateColumnSizesCable(this._itemList);
        }

        /// <summary>
        /// adjust the column sizes due the dynamic length of the name string
        /// </summary>
        public override void AdjustColumn()
        {
            // This only delegates to the base; this list's widths are set by
            // CalculateColumnSizesCable elsewhere in the class.
            base.AdjustColumn();
        }

        /// <summary>
        /// Gets the table name for the bitmap export
        /// </summary>
        /// <returns>string with the name</returns>
        protected override string GetTableName()
        {
            return LanguagePicker.Instance.GetValueForID("ID_Cables");
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view is removed from the presenter's WorkItem before the presenter is
                // disposed, because that WorkItem is reached through the presenter.
                if (this._presenter != null && this._presenter.WorkItem != null)
                {
                    this._presenter.WorkItem.Items.Remove(this);
                }
                if (this._presenter != null)
                {
                    this._presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// These headers are created in InitializeList, not in InitializeComponent, so they stay
        /// null until that method runs.
        /// </summary>
        private DevComponents.AdvTree.ColumnHeader nameColumn;
        private DevComponents.AdvTree.ColumnHeader typeColumn;
        private DevComponents.AdvTree.ColumnHeader manufacturerColumn;

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CableListView";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
