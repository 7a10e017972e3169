/*
 * Shows standards as nodes of an AdvTree with one Name column, sorted by name. The object builder
 * injects a StandardListViewPresenter through the Presenter setter, which also links the presenter
 * back to this view. FillItemList adds one node for each IStandard in a collection, sorts the
 * nodes and recalculates column widths. Each change of selection tells the presenter whether to
 * enable the create-user-standard toolbar button. GetSelectedStandard reads the standard back from
 * the selected node's Tag. Dispose removes the view from the presenter's WorkItem before disposing
 * the presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.Windows.Forms.Interchange.Views;
using Jalvanor.SRM3006.Configuration.Views;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.CategoryConfigPartsPresenter;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine;
using Jalvanor.SRM3006.Configuration.Helper;
using Jalvanor.SRM3006.Configuration.Calculation;
using Jalvanor.SRM3006.Infrastructure.Library;

namespace Jalvanor.SRM3006.Configuration
{
    [SmartPart]
    public class StandardListView : CategoryBaseListView, IStandardListView
    {

        /// <summary>
        /// Built in InitializeList rather than in the designer code; clicking its header re-sorts
        /// the list by name.
        /// </summary>
        private DevComponents.AdvTree.ColumnHeader _nameColumn;
        /// <summary>
        /// Created once in the constructor and reused, both as the starting comparer and on every
        /// click of the Name header.
        /// </summary>
        private readonly TextNodeComparer _nameComparer;

        #region IDspAutomaticLevelControlListView Members


        /// <summary>
        /// Write-only injection point. Storing the presenter and setting its View to this instance
        /// must happen before _itemList_SelectionChanged or Dispose use _presenter.
        /// </summary>
        [CreateNew]
        public StandardListViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion


        public StandardListView()
        {

            InitializeComponent();

            // Column widths are recalculated on every resize of the tree, in addition to after
            // InitializeList and FillItemList.
            _itemList.SizeChanged += _itemList_SizeChanged;
            _nameComparer = new TextNodeComparer("Name");
            // Makes name order the starting sort, so the first SortList call in FillItemList sorts
            // by name before any header has been clicked.
            _actualComparer = _nameComparer;
        }

        void _itemList_SizeChanged(object sender, EventArgs e)
        {
            SRMInterchange.Helper.AdvTreeSizeHelper.CalculateColumnSizesStandard(_itemList);
        }

        protected override void InitializeList()
        {
            base.InitializeList();
            
			
            // The header text "Name" is a fixed string, while the table title comes from a
            // localized lookup in GetTableName.
            _nameColumn = new DevComponents.AdvTree.ColumnHeader("Name");
            _nameColumn.Width.AutoSize = false;
            _nameColumn.Editable = false;
            _nameColumn.Click += _nameColumn_Click;

            _itemList.Columns.Add(_nameColumn);

            SRMInterchange.Helper.AdvTreeSizeHelper.CalculateColumnSizesStandard(_itemList);
        }

        void _nameColumn_Click(object sender, EventArgs e)
        {
            // Selects the name comparer again before sorting, because _actualComparer may have
            // been set to another comparer since the constructor ran.
            _actualComparer = _nameComparer;
            SortList(true);
        }       
        

        public override void FillItemList<T>(IItemLongNameBaseCollection<T> coll)
        {
            // The base class handles the collection first; the loop below then appends one node
            // for each standard.
            base.FillItemList(coll);

            IStandard standard;
            DevComponents.AdvTree.Node node;

            foreach (var item in coll)
            {
                // Items that are not IStandard are skipped without notice, so the tree can hold
                // fewer nodes than the collection has items.
                standard = item as IStandard;
                if (standard == null)
                {
                    continue;
                }
                node = new DevComponents.AdvTree.Node();
                node.CheckBoxVisible = false;
                node.Style = new DevComponents.DotNetBar.ElementStyle();
                node.Style.TextColor = Color.Black;
                // The standard itself is kept in Tag, which is where GetSelectedStandard reads it
                // back.
                node.Tag = standard;
                node.Text = standard.LongName;
                _itemList.Nodes.Add(node);
            }
            
            // Sorts only after every node has been added, and then fits the columns to the new
            // contents.
            SortList(false);
            SRMInterchange.Helper.AdvTreeSizeHelper.CalculateColumnSizesStandard(_itemList);

        }

        public override void AdjustColumn()
        {
            base.AdjustColumn();
        }
        protected override string GetTableName()
        {
            return LanguagePicker.Instance.GetValueForID("ID_Standards");
        }

        

        /// <summary>
        /// Returns null when the tree does not exist, when no node is selected, or when the
        /// selected node's Tag is not an IStandard.
        /// </summary>
        public IStandard GetSelectedStandard()
        {
            if (_itemList == null)
            {
                return null;
            }
            if (_itemList.SelectedNode == null)
            {
                return null;
            }
            return _itemList.SelectedNode.Tag as IStandard;
        }

        /// <summary>
        /// Runs on every change of selection. It casts _presenter to StandardListViewPresenter, so
        /// it depends on the presenter having been injected through the Presenter setter.
        /// </summary>
        private void _itemList_SelectionChanged(object sender, EventArgs e)
        {
            ((StandardListViewPresenter)_presenter).EnableCreateUserStandardToolbarButton(IsConvertJalvanorToUserStandardPossible());
        }


        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup happens here, in a fixed order: first detach from the
            // WorkItem's items, then dispose the presenter, then dispose the designer components.
            if (disposing)
            {
                if (_presenter != null && _presenter.WorkItem != null)
                {
                    _presenter.WorkItem.Items.Remove(this);
                }
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Erforderliche Methode fï¿½r die Designerunterstï¿½tzung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geï¿½ndert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this._itemList)).BeginInit();
            this.SuspendLayout();
            // 
            // _itemList
            // 
            this._itemList.BackgroundStyle.Class = "TreeBorderKey";
            this._itemList.SelectionChanged += new System.EventHandler(this._itemList_SelectionChanged);
            // 
            // StandardListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StandardListView";
            ((System.ComponentModel.ISupportInitialize)(this._itemList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
