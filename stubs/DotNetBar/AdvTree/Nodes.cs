// Stand-in for the AdvTree model: Node, Cell, CellImages, ColumnHeader, ColumnWidth, their
// collections, ElementStyleCollection, NodeConnector, the event arguments and delegates and the
// enums. A node's first cell holds its text and check box; changes tell the tree that shows them.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>Who made a change: the program, the mouse or the keyboard.</summary>
    public enum eTreeAction { Code, Mouse, Keyboard }

    public enum eExpandButtonType { Rectangle, Triangle }

    public enum eMultiSelectRule { AllNodes }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);

    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);

    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);

    public delegate void AdvTreeCellBeforeCheckEventHandler(object sender, AdvTreeCellBeforeCheckEventArgs e);

    /// <summary>
    /// These arguments carry only the action in this stub, while the library's version also gives
    /// the node the event is about (e.Node), so a handler here cannot tell which node expanded,
    /// collapsed or changed.
    /// </summary>
    public class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(eTreeAction action)
        {
            Action = action;
        }

        public eTreeAction Action { get; }
    }

    public class AdvTreeNodeCancelEventArgs : CancelEventArgs
    {
        public AdvTreeNodeCancelEventArgs(Node node)
        {
            Node = node;
        }

        public Node Node { get; }
    }

    /// <summary>
    /// This stub's cell arguments are empty, while the library's carry the cell that changed
    /// (e.Cell) and the action, so an AfterCheck handler here cannot find the cell or its node.
    /// </summary>
    public class AdvTreeCellEventArgs : EventArgs
    {
    }

    public class AdvTreeCellBeforeCheckEventArgs : CancelEventArgs
    {
        public AdvTreeCellBeforeCheckEventArgs(eTreeAction action)
        {
            Action = action;
        }

        public eTreeAction Action { get; }
    }

    public class CellImages
    {
        private readonly Cell _cell;
        private Image _image;

        internal CellImages(Cell cell)
        {
            _cell = cell;
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; _cell.Changed(); }
        }
    }

    /// <summary>
    /// A cell of a node, shown in the column of the same index; it can carry a check box and an image.
    /// </summary>
    public class Cell
    {
        private string _text;
        private bool _checked;
        private bool _checkBoxVisible;
        private bool _enabled = true;

        public Cell()
            : this("")
        {
        }

        public Cell(string text)
        {
            _text = text ?? "";
            Images = new CellImages(this);
        }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; Changed(); }
        }

        public string Name { get; set; }
        public CellImages Images { get; }

        public bool CheckBoxVisible
        {
            get { return _checkBoxVisible; }
            set { _checkBoxVisible = value; Changed(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Changed(); }
        }

        /// <summary>Setting it raises the tree's BeforeCheck and AfterCheck with eTreeAction.Code.</summary>
        public bool Checked
        {
            get { return _checked; }
            set { SetChecked(value, eTreeAction.Code); }
        }

        public Node Parent { get; internal set; }
        internal AdvTree Tree => Parent != null ? Parent.TreeControl : null;

        internal void SetChecked(bool value, eTreeAction action)
        {
            if (_checked == value)
            {
                return;
            }
            AdvTree tree = Tree;
            if (tree != null && !tree.RaiseBeforeCheck(action))
            {
                return;
            }
            _checked = value;
            if (tree != null)
            {
                tree.InvalidateLayout();
                tree.RaiseAfterCheck();
            }
        }

        internal void Changed()
        {
            AdvTree tree = Tree;
            if (tree != null)
            {
                tree.InvalidateLayout();
            }
        }
    }

    public class CellCollection : CollectionBase
    {
        private readonly Node _owner;

        internal CellCollection(Node owner)
        {
            _owner = owner;
        }

        public Cell this[int index] => (Cell)List[index];

        public int Add(Cell cell)
        {
            return List.Add(cell);
        }

        public int IndexOf(Cell cell)
        {
            return List.IndexOf(cell);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((Cell)value).Parent = _owner;
            _owner.Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((Cell)value).Parent = null;
            _owner.Changed();
        }

        protected override void OnClearComplete()
        {
            _owner.Changed();
        }
    }

    /// <summary>
    /// A row of the tree: its cells (the first holds Text, Checked and CheckBoxVisible), its child
    /// nodes and its state.
    /// </summary>
    public class Node
    {
        private bool _visible = true;
        private bool _expanded;
        private ElementStyle _style;

        public Node()
        {
            Cells = new CellCollection(this);
            Cells.Add(new Cell());
            Nodes = new NodeCollection(this);
        }

        public CellCollection Cells { get; }
        public NodeCollection Nodes { get; }
        public object Tag { get; set; }
        public string Name { get; set; }
        public bool Editable { get; set; } = true;

        public string Text
        {
            get { return Cells.Count > 0 ? Cells[0].Text : ""; }
            set { FirstCell.Text = value; }
        }

        public bool Checked
        {
            get { return Cells.Count > 0 && Cells[0].Checked; }
            set { FirstCell.Checked = value; }
        }

        public bool CheckBoxVisible
        {
            get { return Cells.Count > 0 && Cells[0].CheckBoxVisible; }
            set { FirstCell.CheckBoxVisible = value; }
        }

        /// <summary>Its TextColor colours the node's texts.</summary>
        public ElementStyle Style
        {
            get { return _style; }
            set { _style = value; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        /// <summary>Setting it raises the tree's expand events with eTreeAction.Code.</summary>
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                AdvTree tree = TreeControl;
                if (tree != null)
                {
                    tree.SetExpanded(this, value, eTreeAction.Code);
                }
                else
                {
                    _expanded = value;
                }
            }
        }

        public Node Parent { get; internal set; }

        /// <summary>Visible, with every parent visible and expanded.</summary>
        public bool IsVisible => _visible && (Parent == null || (Parent.IsVisible && Parent.Expanded));

        public bool IsSelected
        {
            get
            {
                AdvTree tree = TreeControl;
                return tree != null && tree.SelectedNodes.Contains(this);
            }
        }

        /// <summary>The texts of the node and its parents, joined by the tree's PathSeparator.</summary>
        public string FullPath
        {
            get
            {
                AdvTree tree = TreeControl;
                string separator = tree != null ? tree.PathSeparator : "\\";
                return Parent == null ? Text : Parent.FullPath + separator + Text;
            }
        }

        internal AdvTree RootTree { get; set; }

        internal AdvTree TreeControl
        {
            get
            {
                Node node = this;
                while (node.Parent != null)
                {
                    node = node.Parent;
                }
                return node.RootTree;
            }
        }

        private Cell FirstCell
        {
            get
            {
                if (Cells.Count == 0)
                {
                    Cells.Add(new Cell());
                }
                return Cells[0];
            }
        }

        internal void SetExpandedState(bool value)
        {
            _expanded = value;
        }

        internal void Changed()
        {
            AdvTree tree = TreeControl;
            if (tree != null)
            {
                tree.InvalidateLayout();
            }
        }

        /// <summary>The texts of all cells.</summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            foreach (Cell cell in Cells)
            {
                if (text.Length > 0)
                {
                    text.Append(", ");
                }
                text.Append(cell.Text);
            }
            return text.ToString();
        }
    }

    /// <summary>
    /// The child nodes of a node or the root nodes of a tree; a collection made with new
    /// NodeCollection() (or a tree's SelectedNodes) only lists nodes and leaves their parents alone.
    /// </summary>
    public class NodeCollection : CollectionBase
    {
        private readonly Node _ownerNode;
        private readonly AdvTree _ownerTree;
        private readonly bool _owning;

        public NodeCollection()
        {
        }

        internal NodeCollection(Node ownerNode)
        {
            _ownerNode = ownerNode;
            _owning = true;
        }

        internal NodeCollection(AdvTree ownerTree, bool owning)
        {
            _ownerTree = ownerTree;
            _owning = owning;
        }

        public Node this[int index] => (Node)List[index];

        public int Add(Node node)
        {
            return List.Add(node);
        }

        public void AddRange(Node[] nodes)
        {
            foreach (Node node in nodes)
            {
                List.Add(node);
            }
        }

        public void Remove(Node node)
        {
            if (List.Contains(node))
            {
                List.Remove(node);
            }
        }

        public bool Contains(Node node)
        {
            return List.Contains(node);
        }

        /// <summary>Orders the nodes with the comparer (it compares two Node objects).</summary>
        public void Sort(IComparer comparer)
        {
            InnerList.Sort(comparer);
            Changed();
        }

        private AdvTree Tree => _ownerTree ?? (_ownerNode != null ? _ownerNode.TreeControl : null);

        protected override void OnInsert(int index, object value)
        {
            Node node = (Node)value;
            if (!_owning)
            {
                return;
            }
            // A node has one place in a tree: it leaves the collection that held it.
            if (node.Parent != null)
            {
                node.Parent.Nodes.Remove(node);
            }
            else if (node.RootTree != null)
            {
                node.RootTree.Nodes.Remove(node);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            if (_owning)
            {
                Node node = (Node)value;
                node.Parent = _ownerNode;
                node.RootTree = _ownerNode == null ? _ownerTree : null;
            }
            Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            AdvTree tree = Tree;
            Detach((Node)value);
            Changed(tree);
        }

        protected override void OnClear()
        {
            foreach (Node node in InnerList)
            {
                Detach(node);
            }
        }

        protected override void OnClearComplete()
        {
            Changed();
        }

        private void Detach(Node node)
        {
            if (_owning)
            {
                node.Parent = null;
                node.RootTree = null;
            }
        }

        private void Changed()
        {
            Changed(Tree);
        }

        private void Changed(AdvTree tree)
        {
            if (tree != null)
            {
                tree.NodesChanged(this);
            }
        }
    }

    /// <summary>The width of a column: automatic (from its texts), a percentage, or pixels.</summary>
    public class ColumnWidth
    {
        private readonly ColumnHeader _column;
        private int _absolute = 100;
        private int _relative;
        private bool _autoSize;

        internal ColumnWidth(ColumnHeader column)
        {
            _column = column;
        }

        public int Absolute
        {
            get { return _absolute; }
            set { _absolute = value; _column.Changed(); }
        }

        public int Relative
        {
            get { return _relative; }
            set { _relative = value; _column.Changed(); }
        }

        public bool AutoSize
        {
            get { return _autoSize; }
            set { _autoSize = value; _column.Changed(); }
        }
    }

    /// <summary>A column of the tree; a click on its header raises Click.</summary>
    public class ColumnHeader
    {
        private string _text = "";
        private bool _visible = true;

        public ColumnHeader()
        {
            Width = new ColumnWidth(this);
        }

        public ColumnHeader(string text)
            : this()
        {
            _text = text ?? "";
        }

        public event EventHandler Click;

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; Changed(); }
        }

        public string Name { get; set; }
        public ColumnWidth Width { get; }
        public bool Editable { get; set; } = true;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        internal AdvTree Tree { get; set; }

        /// <summary>The pixel width of the last layout.</summary>
        internal int ActualWidth { get; set; }

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal void Changed()
        {
            if (Tree != null)
            {
                Tree.InvalidateLayout();
            }
        }
    }

    public class ColumnHeaderCollection : CollectionBase
    {
        private readonly AdvTree _tree;

        internal ColumnHeaderCollection(AdvTree tree)
        {
            _tree = tree;
        }

        public ColumnHeader this[int index] => (ColumnHeader)List[index];

        public int Add(ColumnHeader column)
        {
            return List.Add(column);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((ColumnHeader)value).Tree = _tree;
            _tree.InvalidateLayout();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((ColumnHeader)value).Tree = null;
            _tree.InvalidateLayout();
        }

        protected override void OnClear()
        {
            foreach (ColumnHeader column in InnerList)
            {
                column.Tree = null;
            }
        }

        protected override void OnClearComplete()
        {
            _tree.InvalidateLayout();
        }
    }

    public class ElementStyleCollection : CollectionBase
    {
        public int Add(ElementStyle style)
        {
            return List.Add(style);
        }
    }

    /// <summary>The look of the lines between nodes; this stand-in draws none.</summary>
    public class NodeConnector
    {
        public Color LineColor { get; set; } = SystemColors.ControlText;
    }
}
