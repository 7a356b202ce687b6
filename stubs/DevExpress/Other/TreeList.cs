// Stand-in for DevExpress.XtraTreeList (tree list, its nodes and columns), written for this program.
// The nodes show in a TreeView under a header that names the visible columns; each node keeps one
// value per column and shows the values of the visible columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum TreeListState { Regular, Editing, ColumnDragging, ColumnSizing, NodePressed }

    public enum HitInfoType { None, Cell, Button, Column, Empty }

    public class TreeListHitInfo
    {
        public TreeListHitInfo(HitInfoType hitInfoType, TreeListNode node)
        {
            HitInfoType = hitInfoType;
            Node = node;
        }

        public HitInfoType HitInfoType { get; }
        public TreeListNode Node { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point)
        {
            Point = point;
        }

        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class TreeList : Control, ISupportInitialize
    {
        private readonly TreeView view;
        private readonly Panel header;
        private TreeListNode focusedNode;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            view = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
            header = new Panel { Dock = DockStyle.Top, Height = 20 };
            header.Paint += PaintHeader;
            Appearance.HeaderPanel.Changed += (s, e) => header.Invalidate();
            Controls.Add(view);
            Controls.Add(header);
            view.AfterSelect += (s, e) => SetFocusedNode(e.Node?.Tag as TreeListNode);
            view.MouseUp += (s, e) => OnMouseUp(Translate(e));
            view.MouseDown += (s, e) => OnMouseDown(Translate(e));
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListState State => TreeListState.Regular;
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set { SetFocusedNode(value); }
        }

        public int TopVisibleNodeIndex
        {
            get
            {
                TreeNode top = view.TopNode;
                int index = 0;
                for (TreeNode n = view.Nodes.Count > 0 ? view.Nodes[0] : null; n != null && n != top; n = n.NextVisibleNode)
                {
                    index++;
                }
                return top == null ? 0 : index;
            }
        }

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public void BeginInit() { }

        public void EndInit()
        {
            RefreshNodes();
        }

        public void BeginUnboundLoad()
        {
            view.BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            view.EndUpdate();
        }

        /// <summary>Adds a node whose values follow the order of Columns, under parent (or at the root).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            object[] values = nodeData as object[] ?? new[] { nodeData };
            TreeListNodes owner = parentNode == null ? Nodes : parentNode.Nodes;
            TreeListNode node = new TreeListNode(this, parentNode, values);
            owner.Add(node);
            return node;
        }

        public void SetFocusedNode(TreeListNode node)
        {
            if (node == focusedNode)
            {
                return;
            }
            focusedNode = node;
            view.SelectedNode = node?.ViewNode;
        }

        public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
        {
            return AllNodes(Nodes).FirstOrDefault(n => Equals(n.GetValue(fieldName), cellValue));
        }

        public void ExpandAll()
        {
            view.ExpandAll();
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            Point inView = view.PointToClient(PointToScreen(pt));
            TreeViewHitTestInfo hit = view.HitTest(inView);
            TreeListNode node = hit.Node?.Tag as TreeListNode;
            if (node == null)
            {
                return new TreeListHitInfo(header.Bounds.Contains(pt) ? HitInfoType.Column : HitInfoType.Empty, null);
            }
            HitInfoType type = hit.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button : HitInfoType.Cell;
            return new TreeListHitInfo(type, node);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            view.Focus();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                // No menu of its own: the program is told and may show its own.
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(e.Location));
            }
        }

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            Point pt = PointToClient(view.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
        }

        private static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                foreach (TreeListNode child in AllNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        internal IEnumerable<TreeListColumn> ShownColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

        internal void OnNodesChanged(TreeListNodes nodes, TreeListNode added, TreeListNode removed, bool cleared)
        {
            TreeNodeCollection target = nodes.Parent == null ? view.Nodes : nodes.Parent.ViewNode.Nodes;
            if (cleared)
            {
                target.Clear();
                if (focusedNode != null && !AllNodes(Nodes).Contains(focusedNode))
                {
                    SetFocusedNode(null);
                }
            }
            if (added != null)
            {
                target.Add(added.ViewNode);
            }
            if (removed != null)
            {
                target.Remove(removed.ViewNode);
                if (focusedNode == removed)
                {
                    SetFocusedNode(view.SelectedNode?.Tag as TreeListNode);
                }
            }
        }

        /// <summary>Shows the columns again after their captions, order or visibility changed.</summary>
        internal void RefreshNodes()
        {
            header.Invalidate();
            foreach (TreeListNode node in AllNodes(Nodes))
            {
                node.UpdateText();
            }
        }

        private void PaintHeader(object sender, PaintEventArgs e)
        {
            int x = view.Indent + 4;
            foreach (TreeListColumn column in ShownColumns)
            {
                TextRenderer.DrawText(e.Graphics, column.Caption ?? column.FieldName, Appearance.HeaderPanel.Font ?? Font, new Rectangle(x, 0, column.Width, header.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += column.Width;
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly object[] values;

        internal TreeListNode(TreeList treeList, TreeListNode parentNode, object[] values)
        {
            TreeList = treeList;
            ParentNode = parentNode;
            this.values = values;
            Nodes = new TreeListNodes(treeList, this);
            ViewNode = new TreeNode { Tag = this };
            UpdateText();
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        internal TreeNode ViewNode { get; }

        public TreeListNode PrevNode => ViewNode.PrevNode?.Tag as TreeListNode;

        public object GetValue(object column)
        {
            int index = IndexOf(column);
            return index >= 0 && index < values.Length ? values[index] : null;
        }

        public string GetDisplayText(object column)
        {
            return Convert.ToString(GetValue(column)) ?? string.Empty;
        }

        private int IndexOf(object column)
        {
            TreeListColumn col = column as TreeListColumn;
            if (col == null && column is string fieldName)
            {
                col = TreeList.Columns[fieldName];
            }
            if (col == null && column is int absoluteIndex)
            {
                return absoluteIndex;
            }
            return col == null ? -1 : TreeList.Columns.IndexOf(col);
        }

        internal void UpdateText()
        {
            ViewNode.Text = string.Join("    ", TreeList.ShownColumns.Select(c => GetDisplayText(c)));
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> list = new List<TreeListNode>();
        private readonly TreeList treeList;

        internal TreeListNodes(TreeList treeList, TreeListNode parent)
        {
            this.treeList = treeList;
            Parent = parent;
        }

        public TreeListNode Parent { get; }
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];

        internal void Add(TreeListNode node)
        {
            list.Add(node);
            treeList.OnNodesChanged(this, node, null, false);
        }

        public void Remove(TreeListNode node)
        {
            if (list.Remove(node))
            {
                treeList.OnNodesChanged(this, null, node, false);
            }
        }

        public void Clear()
        {
            list.Clear();
            treeList.OnNodesChanged(this, null, null, true);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class TreeListColumn
    {
        private string caption;
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;

        public TreeListColumn()
        {
            OptionsColumn = new TreeListOptionsColumn();
        }

        internal TreeList TreeList { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; TreeList?.RefreshNodes(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; TreeList?.RefreshNodes(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; TreeList?.RefreshNodes(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; TreeList?.RefreshNodes(); }
        }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> list = new List<TreeListColumn>();
        private readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public int Count => list.Count;
        public TreeListColumn this[int index] => list[index];
        public TreeListColumn this[string fieldName] => list.FirstOrDefault(c => c.FieldName == fieldName);

        public int IndexOf(TreeListColumn column) => list.IndexOf(column);

        public void Add(TreeListColumn column)
        {
            list.Add(column);
            column.TreeList = treeList;
            treeList.RefreshNodes();
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                Add(column);
            }
        }

        public IEnumerator<TreeListColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
