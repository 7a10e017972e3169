/*
 * Builds a checkable, multi-select tree list with a device filter combo box, hover tooltips and
 * context menu hooks, and acts as the base for the list views built on it. A mouse press starts a
 * 10 ms click timer. Meanwhile the tree's own events only set flags (checkbox checked, expand or
 * collapse, keyboard action source). OnClickDelayElapsed reads those flags to decide whether to
 * recompute check state, start a drag, or route the click through NodeClick into the ActiveNode
 * setter. Keyboard selection is instead debounced by a 500 ms timer that reaches the same
 * NodeClick path. Derived views supply loading, device names, change approval and reactions
 * through the virtual methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Microsoft.Practices.CompositeUI;

namespace Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView
{
   /// <summary>
   /// This is the basis for the DataSet and Location views
   /// </summary>
   public partial class DatabaseListBaseControl : UserControl
   {
      #region TreeView NodeColumNames
      /// <summary>
      /// Column header names; EndOfUpdate names its placeholder column with IndexName when the tree
      /// is empty.
      /// </summary>
      protected const string IndexName                 = "IndexName";
      protected const string SubName                   = "SubName";
      protected const string InfoName                  = "InfoName";
      protected const string VoiceCommentAvailableName = "VoiceCommentAvailableName";
      protected const string ModusName                 = "ModusName";
      protected const string DateName                  = "DateName";
      protected const string SerialNumberName          = "SerialNumberName";
      protected const string CommentName               = "CommentName";
      #endregion

      #region Attributes

      /// <summary>
      /// always displayed tooltip text for Info column, this tooltip is always related to the tree: ItemList
      /// </summary>
      private int _toolTipDisplayColumnIndex = 5;
      /// <summary>
      /// Backing field of FormatProvider, filled on first use by GetNewDateTimeText.
      /// </summary>
      private IFormatProvider _formatProvider;
      /// <summary>
      /// Node whose tooltip is currently shown; the tooltip timer compares it with MouseOverNode so
      /// a tooltip is shown again only when the pointer reaches a different node.
      /// </summary>
      private Node            _lastToolTipNode;
      /// <summary>
      /// Set by AfterCheck and consumed by OnClickDelayElapsed or NodeClick, so that a checkbox
      /// click does not also activate the clicked node.
      /// </summary>
      protected bool          _isLastActionCheckboxCheck;

      /// <summary>
      /// Armed by mouse moves; its Tick handler disables it first, so each arming runs the tooltip
      /// check once.
      /// </summary>
      private readonly Timer _tooltipTimer = new Timer();
      /// <summary>
      /// Set by expand and collapse, cleared at mouse down; a press that only toggled a node
      /// therefore never starts a drag.
      /// </summary>
      private bool           _isLastActionExpandCollapse;
      private Node           _activeNode;
      /// <summary>
      /// These three flags are recomputed by OnCheckedChanged and read through the Has...
      /// properties.
      /// </summary>
      private bool           _hasCheckedNodes;
      private bool           _hasVisibleCheckedNodes;
      private bool           _hasVisibleCheckedDatasetNodes;
      private bool           _deviceFilter;
      /// <summary>
      /// True while code fills or resets the filter combo box, so its SelectedIndexChanged handler
      /// skips the extra filtering call.
      /// </summary>
      private bool           _changedByCode;
      /// <summary>
      /// Data format name for the drag payload; no drag starts while it is null.
      /// </summary>
      protected string       _dragSource;

      /// <summary>
      /// Vertical scroll position taken at mouse down and restored after a checkbox click, so
      /// recomputing the check state leaves the list where it was.
      /// </summary>
      private   int                                                             _currentScrollPositionY;
      /// <summary>
      /// Press position for the drag threshold in _itemList_MouseMove.
      /// </summary>
      private   int                                                             _mouseXatDown;
      private   int                                                             _mouseYatDown;
      private   bool                                                            _isMouseDown;
      private   bool                                                            _hasDragStarted;
      /// <summary>
      /// Keyboard debounce timer, created lazily by DelayedKeyboardNodeClick.
      /// </summary>
      private   Timer                                                           _tKeyboardNodeClick;
      /// <summary>
      /// Result of copy() on the active node's row; reset to null by each ActiveNode assignment
      /// that passes the null guard, including vetoed ones.
      /// </summary>
      protected Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow _databaseIdxRowActive;

      #endregion
      /// <summary>
      /// Last action source reported by AfterNodeSelect; starting at Code keeps early selection
      /// changes from being treated as keyboard input.
      /// </summary>
      private eTreeAction     currentActionSource     = eTreeAction.Code;

      private Node    _afterNodeSelectSelectedNode      = new Node();
      private Node    _beforeNodeSelectSelectedNode     = new Node();
      private Timer _clickTimer = new Timer();


      public DatabaseListBaseControl()
      {
         // Designer setup must run first because the handlers below use the controls it creates.
         InitializeComponent();
         _tooltipTimer.Tick += _tooltipTimer_Tick;
         _clickTimer.Tick   += OnClickDelayElapsed;
         // The short delay lets the tree's expand, select and check events run and set their flags
         // before OnClickDelayElapsed reads them.
         _clickTimer.Interval = 10;
         // Attaches the AfterNodeSelect, AfterCheck and SelectionChanged handlers.
         TreeEventsEnable = true;
      }

      /// <summary>
      /// Empty hook; LoadData calls it before LoadItems.
      /// </summary>
      protected virtual void LoadInfoItems()
      {
      }

      protected virtual void LoadItems()
      {
      }

      public void LoadData()
      {
         // Info items are loaded before the items themselves.
         LoadInfoItems();
         LoadItems();
      }

      #region /// WPF Localization emulation

      /// <summary>
      /// Sets all strings of this view and all controls correspondingly to the actual language setting
      /// </summary>
      protected virtual void LocalizeThis()
      {
         // The first call adds the "All" entry; later calls only replace its text, so a language
         // change never adds a second entry. Index 0 is what the filter code treats as no filter.
         if (comboBoxDeviceFilter.Items.Count == 0)
            {
            comboBoxDeviceFilter.Items.Add(Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_All"));
            }
         else
            {
            // item 0 contains our default setting: All, its text is taken from localized resource
            comboBoxDeviceFilter.Items[0] = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_All");
            }
      }

      #endregion


      /// <summary>
      /// Initializes the nodes with all flags except the expanded states
      /// </summary>
      protected void InitNodes(NodeCollection coll)
      {
         // Walks every level recursively and clears each Tag; afterwards HasNodes reports false
         // and PerformFiltering keeps these nodes visible. Selection events are detached during
         // the walk.
         _itemList.SelectionChanged -= _itemList_SelectionChanged;
         _hasCheckedNodes = false;
         _hasVisibleCheckedNodes = false;
         foreach (Node xNode in coll)
            {
            xNode.Tag = null;

            if (xNode.Nodes.Count > 0)
               {
               InitNodes(xNode.Nodes);
               }
            }
         _itemList.SelectionChanged += _itemList_SelectionChanged;
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
      }
      private void _itemList_MouseMove(object sender, MouseEventArgs e)
      {
         // The user is dragging around
         if (_isMouseDown)
            {
            // Manhattan distance from the press point: down at (10,10) and moving to (13,12) gives
            // 3+2=5, which counts as a drag; (12,11) gives 3 and does not.
            _hasDragStarted = Math.Abs(_mouseXatDown - e.X) + Math.Abs(_mouseYatDown - e.Y) >= 5;
            }

         // Stops Re-enables the ToolTip-Timer
         _tooltipTimer.Interval = 300;
         // The hovered node's tooltip is checked after a 300 ms interval.
         _tooltipTimer.Enabled = true;
      }

      private void _itemList_MouseDown(object sender, MouseEventArgs e)
      {
         // Captures the press state that OnClickDelayElapsed reads when the click timer fires.
         _currentScrollPositionY = _itemList.AutoScrollPosition.Y;
         _mouseXatDown = e.X;
         _mouseYatDown = e.Y;
         _isMouseDown = true;
         _isLastActionExpandCollapse = false;
         _hasDragStarted = false;

         // Layout stays suspended until OnClickDelayElapsed reaches its final ResumeLayout.
         _itemList.SuspendLayout();
         _itemList.SuspendPaint = (ModifierKeys & Keys.Control) != Keys.Control && (ModifierKeys & Keys.Control) == Keys.Shift;

         // To fire processing as delayed event; therefores we can handle the Expand and Node sselect event earlier
         _clickTimer.Start();
      }

      /// <summary>
      /// Ending of mouse actions for DragDrop
      /// </summary>
      private void _itemList_MouseUp(object sender, MouseEventArgs e)
      {
         // Releasing the button ends the re-arming loop in OnClickDelayElapsed.
         _isMouseDown = false;
      }

      private void _itemList_AfterExpand(object sender, AdvTreeNodeEventArgs e)
      {
         // Marks the press as an expand so it is not taken as the start of a drag.
         _isLastActionExpandCollapse = true;
      }

      private void _tooltipTimer_Tick(object sender, EventArgs e)
      {
         _tooltipTimer.Enabled = false;
         if (_itemList == null)
         {
            return;
         }
         // Nothing to show when the pointer is not over a node.
         if (_itemList.MouseOverNode == null)
         {
            return;
         }
         // Check, if there is a ToolTip with number 5
         if (_itemList.MouseOverNode.Cells.Count > ToolTipDisplayColumnIndex)
            {
            // The tooltip needs a cell at ToolTipDisplayColumnIndex: with the default of 5, the
            // node must have at least 6 cells. Hovering the same node leaves the tooltip alone.
            if (_lastToolTipNode != _itemList.MouseOverNode)
               {
               // New Node appeared
               if (_lastToolTipNode != null)
                  {
                  // Any exception from hiding the previous tooltip is ignored so the new one can
                  // still be shown.
                  try
                     {
                     toolTip1.Hide(_itemList);
                     }
                  catch
                     {
                     }
                  }

               toolTip1.Show(_itemList.MouseOverNode.Cells[ToolTipDisplayColumnIndex].Text, _itemList);
               _lastToolTipNode = _itemList.MouseOverNode;
               }
            }
      }


      /// <summary>
      /// Fired from the internal timer to delay the time consuming processing
      /// </summary>
      private void OnClickDelayElapsed(Object sender, EventArgs e)
      {
         ((Timer) sender).Stop();

         // Node checkbox clicked
         if (_isLastActionCheckboxCheck)
            {
            // Checkbox path: selection is put back on the active node, the check flags are
            // recomputed right away, and the scroll position from the mouse press is restored.
            ReActivateNodeSelection();

            // Direct call without waiting for first touching the node
            OnCheckedChanged();


            _itemList.AutoScrollPosition = new Point(_itemList.AutoScrollPosition.X, _currentScrollPositionY);

            _isLastActionCheckboxCheck = false;
            }
         else
            {
            // Painting resumes before the mouse-click path decides what to do.
            _itemList.SuspendPaint = false;

            // While the button is held without crossing the drag threshold, the timer is restarted
            // and checks again every 10 ms. The return skips ResumeLayout, which then runs on the
            // final tick.
            if (_isMouseDown && !_hasDragStarted)
               {
               // Wait until drag was started or mouse was released
               ((Timer)sender).Start();
               return;
               }
            // A drag drop operation is started.
            if (_hasDragStarted && !_isLastActionExpandCollapse && _dragSource != null && HasSelectedNodes)
               {
               // The payload is the selected nodes collection under the _dragSource format and
               // allows copy only; DoDragDrop does not return until the drop ends.
               _itemList.DoDragDrop(new DataObject(_dragSource, SelectedNodes), DragDropEffects.Copy);
               }

            // Validate Selection after change
            if (_activeNode == _itemList.SelectedNode)
               {
               // Both branches pass the current selection to NodeClick. NodeClick itself does
               // nothing unless exactly one node is selected, so a multi-selection never changes
               // ActiveNode.
               NodeClick(_itemList.SelectedNode);
               }else if (_itemList.SelectedNodes.Count == 1)
               {
               NodeClick(_itemList.SelectedNode);
               }
            
            }

      _itemList.ResumeLayout();
      }

      private void _itemList_SizeChanged(object sender, EventArgs e)
      {
         // Column widths follow the tree's size.
         CalculateColumnSizes();
      }

      #region Initializing the Tree events
      /// <summary>
      /// Write-only switch used in false…true pairs around changes made by code, so the tree
      /// handlers neither set flags nor start the keyboard timer during them.
      /// </summary>
      private bool TreeEventsEnable
      {
         set
            {
            if (value)
               {
               _itemList.AfterNodeSelect += _itemList_AfterNodeSelect;
               _itemList.AfterCheck += _itemList_AfterCheck;
               _itemList.SelectionChanged += _itemList_SelectionChanged;
               }
            else
               {
               _itemList.AfterNodeSelect -= _itemList_AfterNodeSelect;
               _itemList.AfterCheck -= _itemList_AfterCheck;
               _itemList.SelectionChanged -= _itemList_SelectionChanged;
               }
            }
      }
      #endregion

      #region Delayed treatment

      /// <summary>
      /// Invokes the delayed message with the cached node
      /// </summary>
      private void tKeyboardNodeClick_Tick(object sender, EventArgs e)
      {
         // Single shot. It uses the node selected when the timer fires, not the one selected at
         // the keypress.
         _tKeyboardNodeClick.Enabled = false;
         node_Click(_itemList.SelectedNode, e);
      }

      private void node_Click(object sender, EventArgs e)
      {
         Console.Out.WriteLine(@"Control: node_Click");
         // Senders that are not nodes, such as a null SelectedNode, are ignored.
         if (!(sender is Node node))
            {
            return; // Case it is the Node drag enter
            }
         NodeClick(node);
      }

      private void _itemList_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
      {
         // Records the action source so SelectionChanged can tell keyboard selection apart from
         // mouse or code selection.
         currentActionSource = e.Action;
      }

      private void _itemList_AfterCheck(object sender, AdvTreeCellEventArgs e)
      {
         // Only sets the flag; the real work waits for the click timer.
         _isLastActionCheckboxCheck = true;
      }

      private void _itemList_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
      {
         _isLastActionExpandCollapse = true;

         // A collapse changes which rows are shown, so column widths are recalculated.
         CalculateColumnSizes();

      }

      protected virtual void _itemList_SelectionChanged(object sender, EventArgs e)
      {
         // Only keyboard-driven changes are debounced here; mouse selection goes through the click
         // timer.
         if (currentActionSource == eTreeAction.Keyboard)
         {
            // Cache and quite current process
            DelayedKeyboardNodeClick();
         }
      }
      #endregion


      #region Selection and ActiveNode Management

      #region Properties

      public AdvTree ItemList => _itemList;

      /// <summary>
      /// Checks a node with tree events detached and then recomputes the flags; a node that is
      /// already checked is left as it is.
      /// </summary>
      public void CheckInPanel(Node aNode)
      {
         if (!aNode.Checked)
            {
            TreeEventsEnable = false;
            aNode.Checked = true;
            _isLastActionCheckboxCheck = false;
            OnCheckedChanged();
            TreeEventsEnable = true;
            }
      }
      #region Checked

      /// <summary>
      /// Looks only at top-level nodes and stops at the first one that is both checked and visible.
      /// </summary>
      public bool CheckForVisibleCheckedNodes()
      {
         _hasVisibleCheckedNodes = false;
         foreach (Node aNode in _itemList.Nodes)
            {
            if (aNode.Checked && aNode.Visible)
               {
               _hasVisibleCheckedNodes = true;
               break;
               }
            }

         return _hasVisibleCheckedNodes;
      }

      /// <summary>
      /// Builds a new list of the top-level nodes that are visible and checked on every read, and
      /// updates _hasVisibleCheckedNodes as a side effect.
      /// </summary>
      public IList<Node> VisibleCheckedNodes 
      {
         get
            {
            IList<Node> aList = new List<Node>();
            foreach (Node aNode in _itemList.Nodes)
               {
               if (aNode.Visible && aNode.Checked)
                  {
                  aList.Add(aNode);
                  }
               }
            _hasVisibleCheckedNodes = aList.Count > 0;

            return aList;            
            }
      }

      /// <summary>
      /// Returns the cached flag; it changes only when CheckForVisibleCheckedNodes,
      /// VisibleCheckedNodes, OnCheckedChanged or InitNodes run.
      /// </summary>
      public bool HasVisibleCheckedNodes => _hasVisibleCheckedNodes;

      /// <summary>
      /// SetTime is disables in DataSetList for all loaded but not saved Dataset measurements
      /// </summary>
      public bool HasVisibleCheckedDatasetNodes => _hasVisibleCheckedDatasetNodes;
      #endregion


      public NodeCollection SelectedNodes => _itemList.SelectedNodes;

      #region Properties

      /// <summary>
      /// True only when the first top-level node carries a Tag, so a tree of placeholder or cleared
      /// nodes counts as empty.
      /// </summary>
      public bool HasNodes => _itemList.Nodes.Count > 0 && _itemList.Nodes[0].Tag != null;

      public bool HasSelectedNodes => _itemList.SelectedNodes.Count > 0 && _itemList.SelectedNodes != null;

      /// <summary>
      /// Handles the root panels active node and the datapanels animation task
      /// </summary>
      public Node ActiveNode
      {
         get
            {
            return _activeNode;
            }

         set
            {
            // Clearing an already empty active node does nothing, so no reselect or notification
            // follows.
            if (ActiveNode == null && value == null)
               {
               return;
               }

            Node currentNode;
            Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow idx              = null;
            // Cleared before approval is asked, so a vetoed change leaves it null.
            _databaseIdxRowActive = null;
            // Derived views can refuse the change; the base version always allows it.
            if (ChangeNodeOK())
               {
               currentNode = value;
               if (currentNode != null && currentNode.Tag is Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow)
                  {
                  // When the Tag is a database row, _databaseIdxRowActive receives the result of
                  // one copy() call and the node's Tag is replaced by the result of a second
                  // copy() call.
                  _databaseIdxRowActive = ((Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow)currentNode.Tag).copy();
                  }

               if (currentNode != null && currentNode.Tag is Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow)
                  {
                  idx = ((Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow)currentNode.Tag).copy();
                  }

               if (idx != null)
                  {
                  currentNode.Tag = idx;
                  }

               // AreEquivalentNodes decides whether _activeNode is replaced; an override that
               // treats two different nodes as equal keeps the old one.
               if (!AreEquivalentNodes(_activeNode, currentNode))
                  {
                  _activeNode = currentNode;
                  }

               // Selection is synchronised without events, the derived reaction runs only while
               // this control has focus, and the check flags are recomputed.
               ReActivateNodeSelection();
               if (ContainsFocus) OnActiveNodeChanged();
               OnCheckedChanged();
               }
            else // Take back active node

               {
               // Refused change: selection jumps back to the previous active node.
               ReActivateNodeSelection();
               }
            }
      }

      #endregion

      /// <summary>
      /// Checks, if it is OK to activate another Node, or if any properties are changed
      /// </summary>
      protected virtual bool ChangeNodeOK()
      {
         return true;
      }

      /// <summary>
      /// Checks the equivalence between the nodes
      /// </summary>
      /// <param name="aNode1">first node</param>
      /// <param name="aNode2">second node</param>
      /// <returns>true if both nodes are equal</returns>
      protected virtual bool AreEquivalentNodes(Node aNode1, Node aNode2)
      {
         // Base rule is reference equality, so two null nodes count as equal.
         return aNode1 == aNode2;
      }

      /// <summary>
      /// Changes active Item and resets Tooltip status
      /// </summary>
      protected virtual void NodeClick(Node aNode)
      {
         // Exits unless exactly one node is selected, the node is not null, and the click did not
         // follow a checkbox check. That last flag is consumed here.
         if (_itemList.SelectedNodes.Count != 1)return;

         if (aNode == null)
            {
            return;
            }

         if (_isLastActionCheckboxCheck)
            {
            _isLastActionCheckboxCheck = false;
            return;
            }

         if (_itemList.SelectedNodes.Count == 1)
            {
            ActiveNode = _itemList.SelectedNode;
            }
      }

      /// <summary>
      /// Overriden in derived classes
      /// </summary>
      protected virtual bool OnActiveNodeChanged()
      {
         return true;
      }

      /// <summary>
      /// Overriden in derived classes
      /// </summary>
      protected virtual bool OnGotFocus()
      {
         return true;
      }

      /// <summary>
      /// Sets the Check flags during the event
      /// </summary>
      protected virtual void OnCheckedChanged()
      {
         // Scans the top-level nodes. Each checked node sets _hasCheckedNodes and overwrites the
         // visible flag with its own visibility; the first checked visible node ends the loop and
         // sets the dataset flag when its FullPath does not end in an apostrophe. Example: A
         // checked but hidden, then B checked, visible, path ending in an apostrophe gives checked
         // true, visible true, dataset false.
         _hasCheckedNodes = false;
         _hasVisibleCheckedNodes = false;
         _hasVisibleCheckedDatasetNodes = false;
         foreach (Node xNode in _itemList.Nodes)
            {
            if (xNode.Checked)
               {
               _hasCheckedNodes = true;
               _hasVisibleCheckedNodes = xNode.Visible;
               if (_hasVisibleCheckedNodes)
                 {
                   _hasVisibleCheckedDatasetNodes = !xNode.FullPath.EndsWith("'");
                   break;
               }
               }
            }
      }

      #endregion

      #region Tree-Manipulation
      private bool AllSelected
      {
         // Compares the selected count with the top-level node count.
         get { return SelectedNodes.Count == _itemList.Nodes.Count; }
      }
      private bool AllChecked
      {
         // True when the visible checked top-level nodes equal the number of top-level nodes.
         get { return VisibleCheckedNodes.Count == _itemList.Nodes.Count; }
      }

      protected bool ToggleCheck(NodeCollection aNodeCollection)
      {
         // First pass: each visible node contributes its own Checked state if it is top-level, or
         // its visible parent's state otherwise, and the first false ends the loop. The result is
         // inverted, so if all contributors are checked everything is unchecked; otherwise
         // everything is checked. Example: A checked and B unchecked gives false at B, then true,
         // so both become checked. An empty collection leaves true and returns false.
         bool aChecked = true;
         // First get anti state
         foreach (Node xNode in aNodeCollection)
            {
            if (xNode.Visible)
               {
               Node xParent = xNode.Parent;
               if (xParent == null)
                  {
                  aChecked = xNode.Checked;
                  }
               else
                  {
                  if (xParent.Visible)
                     {
                     aChecked = xParent.Checked;
                     }
                  }
               if (!aChecked)
                  {
                  break;
                  }
               }
            }

         aChecked = !aChecked;

         // Second pass runs with painting and tree events off: visible top-level nodes take the
         // new state, and for child nodes their visible parent is changed instead.
         _itemList.SuspendLayout();
         _itemList.SuspendPaint = true;
         TreeEventsEnable = false;

         foreach (Node xNode in aNodeCollection)
            {
            if (xNode.Visible)
               {
               Node xParent = xNode.Parent;
               if (xParent == null)
                  {
                  xNode.Checked = aChecked;
                  }
               else
                  {
                  if (xParent.Visible && xParent.Checked != aChecked)
                     {
                     xParent.Checked = aChecked;
                     }
                  }
               }
            }
         TreeEventsEnable = true;
         _itemList.SuspendPaint = false;
         _itemList.ResumeLayout();
         OnCheckedChanged();
         return aChecked;
      }

      #endregion /// Tree-Manipulation

      private void DelayedKeyboardNodeClick()
      {
         // Each keyboard selection change restarts the 500 ms timer, so only the last one counts.
         // Pressing Down three times 200 ms apart activates only the third node, 500 ms after the
         // last press.
         if (_tKeyboardNodeClick == null)
            {
            _tKeyboardNodeClick = new Timer();
            _tKeyboardNodeClick.Interval = 500;
            _tKeyboardNodeClick.Tick += tKeyboardNodeClick_Tick;
            }
         else
            {
            _tKeyboardNodeClick.Enabled = false;
            }
         _tKeyboardNodeClick.Enabled = true;
      }

      public virtual int GetPanelWidth()
      {
         // Base width 0; SetScrollbarSettings uses it as a lower bound for the scroll width.
         return 0;
      }


      private void SetScrollbarSettings(Jalvanor.SRM3006.Infrastructure.Interface.SRMDataGridView dgv)
      {
         // Minimum scroll area: width is the largest of the grid width, the total column width and
         // GetPanelWidth; height is the total row height plus one average row. The average row
         // divides by the tree's top-level node count, or is 1 with no nodes. Example: rows total
         // 200 and 10 nodes give 20, so the height is 220.
         int columnsWidths;

         int dgwWidth  = dgv.Width;

         columnsWidths = dgv.Columns.GetColumnsWidth(DataGridViewElementStates.None);
         columnsWidths = Math.Max(dgwWidth, columnsWidths);

         int dgvHeights = dgv.Rows.GetRowsHeight(DataGridViewElementStates.None);
         int rowHeight = _itemList.Nodes.Count > 0 ? dgvHeights/ _itemList.Nodes.Count : 1;

         var min = new Size();
         min.Height = dgvHeights + rowHeight;
         min.Width = Math.Max(columnsWidths, GetPanelWidth());

         _scrollPanel.AutoScrollMinSize = new Size(min.Width, min.Height);
      }

      public int ToolTipDisplayColumnIndex
      {
         // Not range-checked here; the tooltip timer skips nodes with too few cells.
         set { _toolTipDisplayColumnIndex = value; }
         get { return _toolTipDisplayColumnIndex; }
      }

      /// <summary>
      /// get or set Format Provider for the date and time texts
      /// </summary>
      protected IFormatProvider FormatProvider
      {
         set { _formatProvider = value; }
         get { return _formatProvider; }
      }
      /// <summary>
      /// Fillup the actual times of a subname node (= Measurement)
      /// </summary>
      private void UpdateParentNodeTextAfterSubNodeLoad( Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra selectedSub,
                                                  Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra firstSub, Node node)
      {
         // Cell 5 receives the formatted storing date of firstSub.
         node.Cells[5].Text = GetNewDateTimeText(firstSub);
      }

      protected string GetNewDateTimeText(DateTime aDateTime)
      {
         if (FormatProvider == null)
            {
            // Taken from the user settings on first use and kept afterwards.
            FormatProvider = Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SRMDateTimeFormatProvider;
            }

         // Long date pattern "D" and long time pattern "T" from the same provider, joined by a
         // space.
         string sTextCell = aDateTime.ToString("D", FormatProvider) +
                            " " + aDateTime.ToString("T", FormatProvider);
         
         return sTextCell;
      }

      protected string GetNewDateTimeText(Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces.IInfoBase info)
      {
         return GetNewDateTimeText(info.StoringDate);
      }

      public Form GetShellForm()
      {
         // Null when the control is not hosted on a form.
         return ParentForm;
      }


      protected virtual void CalculateColumnSizes()
      {
         // Column widths are computed by the shared AdvTree size helper.
         SRMInterchange.Helper.AdvTreeSizeHelper.CalculateColumnSizesDeviceMem(_itemList);
      }

      public void EndOfUpdate()
      {
         // For an empty tree with an _index column, all columns are replaced by a single unsized
         // column titled with the localized no-data text. The new column is assigned to _index, so
         // later calls with an empty tree repeat this. Column sizes are recalculated in every
         // case.
         if (_itemList.Nodes.Count == 0 && _index != null)
            {
            // Case the tree is empty
            _itemList.Columns.Clear();
            _index = new DevComponents.AdvTree.ColumnHeader();
            _index.Width.AutoSize = false;
            _index.Name = IndexName;

            _itemList.Columns.Add(_index);
            _index.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
            }

         CalculateColumnSizes();
      }

      public virtual void AddMainNode(Node aNode)
      {
         // Null is ignored. Each device name enters the filter list once, and adding it is marked
         // as a change made by code.
         if (aNode != null)
            {
            _itemList.Nodes.Add(aNode);
            string sDeviceName = GetDeviceName(aNode);

            if (!comboBoxDeviceFilter.Items.Contains(sDeviceName))
               {
               _changedByCode = true;
               comboBoxDeviceFilter.Items.Add(sDeviceName);
               _changedByCode = false;
               }
            }
      }

      public virtual void PrepareToDisplayMeasurements()
      {
         // Tags are cleared before the nodes are removed, then selection and nodes are emptied and
         // the tree refreshed.
         InitNodes(_itemList.Nodes);
         _itemList.SelectedNodes.Clear();
         _itemList.Nodes.Clear();
         _itemList.SelectionBox = false;
         _itemList.RefreshItems();

         _changedByCode = true;
         // Its setter runs PerformFiltering at once, on the now empty tree, whatever
         // _changedByCode says.
         DeviceFilterOn = false;
         comboBoxDeviceFilter.Items.Clear();
         // The list is rebuilt with only the localized "All" entry and index 0 selected.
         comboBoxDeviceFilter.Items.Add(Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_All"));
         comboBoxDeviceFilter.SelectedIndex = 0;
         _changedByCode = false;

         _isLastActionCheckboxCheck = false;

         // The tree is empty at this point, so this resets the checked flag to false.
         bool aChecked = VisibleCheckedNodes.Count > 0;
         if (_hasCheckedNodes != aChecked)
            {
            _hasCheckedNodes = aChecked;
            }
      }

      /// <summary>
      /// Reactivate the Node's selection, that means the multiple Node's selection does not exist at the moment
      /// </summary>
      protected virtual void ReActivateNodeSelection()
      {
         // Skips the reselect when the selection already matches the active node.
         if (AreEquivalentNodes(_itemList.SelectedNode, ActiveNode))
            {
            return;
            }
         ActivateNodeSelection(ActiveNode);
      }

      /// <summary>
      /// Selects the node without firing the tree events
      /// </summary>
      protected void ActivateNodeSelection(Node node)
      {
         // Code selection made with events detached, so it does not re-enter the click or keyboard
         // handling.
         TreeEventsEnable = false;
         _itemList.SelectNode(node, eTreeAction.Code);
         TreeEventsEnable = true;
      }
      #endregion.- Selection

      #region -- EventHandling
      /// <summary>
      /// Empty context menu handlers; derived views override them.
      /// </summary>
      protected virtual void deleteItemToolStripMenuItem_Click(object sender, EventArgs e)
      {
      }

      protected virtual void cutToolStripMenuItem_Click(object sender, EventArgs e)
      {
      }

      protected virtual void copyToolStripMenuItem_Click(object sender, EventArgs e)
      {
      }

      protected virtual void pasteToolStripMenuItem_Click(object sender, EventArgs e)
      {
      }
      #endregion .- EventHandling

      private void bar1_Click(object sender, EventArgs e)
      {
         // A toolbar click puts selection back on the active node, focuses the tree and notifies
         // the derived view.
         ReActivateNodeSelection();
         _itemList.Focus();
         OnGotFocus();

      }

      private void comboBoxDeviceFilter_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Index 0 is "All", so only a later entry turns the filter on. The setter filters
         // already; the next line adds a second run only for changes not made by code.
         DeviceFilterOn = comboBoxDeviceFilter.SelectedIndex > 0;
         if(!_changedByCode)PerformFiltering();
      }

      #region Device Filtering

      public bool DeviceFilterAvailable
      {
         get
            {
            return comboBoxDeviceFilter.Visible;
            }

         // Label and combo box are shown or hidden together; the getter reads only the combo box.
         set
            {
            labelDeviceFilter.Visible = value;
            comboBoxDeviceFilter.Visible = value;
            }
      }

      public bool DeviceFilterOn
      {
         set
            {
            _deviceFilter = value;
            PerformFiltering();
            }

         get
            {
            return _deviceFilter;
            }
      }

      private void PerformFiltering()
      {
         // An empty name stands for the "All" entry at index 0.
         string deviceName = string.Empty;
         if (comboBoxDeviceFilter.SelectedIndex > 0)
            {
            deviceName = comboBoxDeviceFilter.SelectedItem.ToString();
            }
         _itemList.SuspendLayout();
         foreach(Node xNode in _itemList.Nodes)
            {
            // A top-level node stays visible when filtering is off, when it has no Tag, or when
            // its device name equals the selected one exactly.
            xNode.Visible = !_deviceFilter || xNode.Tag == null || GetDeviceName(xNode).Equals(deviceName);
            }
         // Hidden nodes must not stay selected, so selection is cleared, the active node
         // reselected and the view scrolled back to the top.
         _itemList.SelectedNodes.Clear();
         ReActivateNodeSelection();
         _itemList.AutoScrollPosition = new Point(0, 0);
         _itemList.PerformLayout();
      }

      protected virtual string GetDeviceName(Node aNode)
      {
         // Base returns an empty name; derived views supply real device names.
         return string.Empty;
      }
      #endregion
   }
}
