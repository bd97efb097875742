// Stand-in for the DevExpress WinForms control suite: the tree list on a Windows Forms TreeView,
// bound to a flat list whose records link by ID and ParentID.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>
    /// One node per record of DataSource, under the record whose ID equals its ParentID (the
    /// DevExpress default key fields; a ParentID matching no ID makes a root). A node shows the
    /// first visible column's value; editing its label (click or F2) writes that value back.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        object dataSource;
        Type itemType;
        List<TreeListNode> all = new List<TreeListNode>();
        TreeListNode focused;
        TreeNode editing;
        bool building;

        public TreeList()
        {
            LabelEdit = true;
            HideSelection = false;
        }

        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
        public new TreeListNodes Nodes => new TreeListNodes(base.Nodes);

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public TreeListNode FocusedNode
        {
            get => focused;
            set
            {
                SelectedNode = value;
                SyncFocus();
            }
        }

        /// <summary>Setting it rebuilds the nodes, keeping the focused record focused and expanded records expanded.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                IList list = value as IList;
                Type type = list == null ? null : ListBindingHelper.GetListItemType(list);
                if (type != itemType)
                {
                    itemType = type;
                    Columns.Clear();
                    if (type != null)
                    {
                        foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(type))
                        {
                            Columns.Add(new TreeListColumn(this, p.Name));
                        }
                    }
                }

                object record = focused?.Tag;
                HashSet<object> expanded = new HashSet<object>(all.Where(n => n.IsExpanded).Select(n => n.Tag));
                building = true;
                BeginUpdate();
                base.Nodes.Clear();
                focused = null;
                all = new List<TreeListNode>();
                Dictionary<decimal, TreeListNode> byId = new Dictionary<decimal, TreeListNode>();
                foreach (object item in list ?? new object[0])
                {
                    TreeListNode node = new TreeListNode { Tag = item };
                    all.Add(node);
                    decimal? id = GetKey(item, "ID");
                    if (id.HasValue && !byId.ContainsKey(id.Value)) byId.Add(id.Value, node);
                    if (item == record) focused = node;
                }
                foreach (TreeListNode node in all)
                {
                    decimal? parentId = GetKey(node.Tag, "ParentID");
                    TreeListNode parent;
                    if (parentId.HasValue && byId.TryGetValue(parentId.Value, out parent) && parent != node)
                        parent.ChildNodes.Add(node);
                    else
                        base.Nodes.Add(node);
                }
                foreach (TreeListNode node in all.Where(n => expanded.Contains(n.Tag)))
                {
                    node.Expand();
                }
                ShowTexts();
                EndUpdate();
                SelectedNode = focused;
                building = false;
            }
        }

        public object GetDataRecordByNode(TreeListNode node) => node?.Tag;

        /// <summary>Removes the node and its record from the bound list.</summary>
        public void DeleteNode(TreeListNode node)
        {
            ((IList)dataSource).Remove(node.Tag);
            all.Remove(node);
            node.Remove();
            SyncFocus();
        }

        /// <summary>Ends a label edit, writing the text to the record.</summary>
        public void PostEditor() => editing?.EndEdit(false);

        /// <summary>Shows the first visible column's value in every node.</summary>
        internal void ShowTexts()
        {
            TreeListColumn column = Columns.Find(c => c.Visible);
            foreach (TreeListNode node in all)
            {
                node.Text = column == null ? "" : Convert.ToString(TypeDescriptor.GetProperties(node.Tag)[column.FieldName].GetValue(node.Tag));
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SyncFocus();
        }

        /// <summary>F2 edits the focused node's text.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2) SelectedNode?.BeginEdit();
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            editing = e.Node;
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            editing = null;
            TreeListColumn column = Columns.Find(c => c.Visible);
            if (e.Label != null && column != null) TypeDescriptor.GetProperties(e.Node.Tag)[column.FieldName].SetValue(e.Node.Tag, e.Label);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>Raises FocusedNodeChanged when the selected node is no longer the focused one.</summary>
        void SyncFocus()
        {
            if (building || SelectedNode == focused) return;
            TreeListNode old = focused;
            focused = (TreeListNode)SelectedNode;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, focused));
        }

        /// <summary>The key field's value as a number, so nullable long and int keys compare equal.</summary>
        static decimal? GetKey(object item, string fieldName)
        {
            object value = TypeDescriptor.GetProperties(item)[fieldName]?.GetValue(item);
            return value == null ? (decimal?)null : Convert.ToDecimal(value);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        internal TreeNodeCollection ChildNodes => base.Nodes;

        public new TreeListNodes Nodes => new TreeListNodes(base.Nodes);
        public TreeListNode ParentNode => (TreeListNode)Parent;
        public bool HasChildren => base.Nodes.Count > 0;
    }

    public class TreeListNodes : IEnumerable
    {
        readonly TreeNodeCollection nodes;

        internal TreeListNodes(TreeNodeCollection nodes) { this.nodes = nodes; }

        public int Count => nodes.Count;
        public TreeListNode this[int index] => (TreeListNode)nodes[index];
        public TreeListNode FirstNode => Count > 0 ? this[0] : null;

        public IEnumerator GetEnumerator() => nodes.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A field of the records; the first visible one is the node text.</summary>
    public class TreeListColumn
    {
        readonly TreeList tree;
        bool visible = true;

        internal TreeListColumn(TreeList tree, string fieldName)
        {
            this.tree = tree;
            FieldName = fieldName;
            Caption = fieldName;
        }

        public string FieldName { get; }
        public string Caption { get; set; }

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                tree.ShowTexts();
            }
        }
    }
}
