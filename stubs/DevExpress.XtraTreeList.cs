// Stand-in for DevExpress XtraTreeList, which no registry serves: a TreeView showing each node's
// first value. AfterCheckNode comes only when the user ticks or unticks a node (a tick set in code
// raises nothing); AfterFocusNode comes on every focus change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class TreeListHitInfo
    {
        public TreeListHitInfo(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class TreeListOptions
    {
        readonly TreeView owner;
        public TreeListOptions(TreeView owner) { this.owner = owner; }
        public bool Editable { get; set; }
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
        /// <summary>
        /// Like every flag here except ShowCheckBoxes, MultiSelect is only stored and changes
        /// nothing; a DevExpress TreeList with it set lets several nodes be selected.
        /// </summary>
        public bool MultiSelect { get; set; }
        public bool ExpandButtonCentered { get; set; }
        public bool ShowCheckBoxes { get { return owner.CheckBoxes; } set { owner.CheckBoxes = value; } }
    }

    /// <summary>The nodes under a tree or a node. Remove takes out a node of this collection only.</summary>
    public class TreeListNodes : IEnumerable
    {
        readonly TreeNodeCollection nodes;
        public TreeListNodes(TreeNodeCollection nodes) { this.nodes = nodes; }

        public TreeListNode Add(object[] values)
        {
            TreeListNode node = new TreeListNode(values);
            nodes.Add(node);
            if (node.Parent != null) node.Parent.Expand();
            return node;
        }

        public void Remove(TreeListNode node) { if (nodes.Contains(node)) nodes.Remove(node); }
        public void Clear() { nodes.Clear(); }
        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        public TreeList()
        {
            Nodes = new TreeListNodes(base.Nodes);
            HideSelection = false;
            // All four option groups are one shared object here, so a flag set through one group
            // reads back through the others. DevExpress gives each group an object of its own
            // type.
            OptionsBehavior = OptionsMenu = OptionsSelection = OptionsView = new TreeListOptions(this);
        }

        public new TreeListNodes Nodes { get; }
        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
        public TreeListOptions OptionsBehavior { get; }
        public TreeListOptions OptionsMenu { get; }
        public TreeListOptions OptionsSelection { get; }
        public TreeListOptions OptionsView { get; }
        public event NodeEventHandler AfterCheckNode;
        public event NodeEventHandler AfterFocusNode;

        public TreeListNode FocusedNode { get { return (TreeListNode)SelectedNode; } }
        public void SetFocusedNode(TreeListNode node) { SelectedNode = node; }
        public TreeListHitInfo CalcHitInfo(Point point) { return new TreeListHitInfo((TreeListNode)GetNodeAt(point)); }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (e.Action != TreeViewAction.Unknown && AfterCheckNode != null)
                AfterCheckNode(this, new NodeEventArgs((TreeListNode)e.Node));
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (AfterFocusNode != null) AfterFocusNode(this, new NodeEventArgs((TreeListNode)e.Node));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        readonly object[] values;

        public TreeListNode(object[] values) : base(Convert.ToString(values[0]))
        {
            this.values = values;
        }

        public new TreeListNodes Nodes { get { return new TreeListNodes(base.Nodes); } }
        public TreeListNode ParentNode { get { return (TreeListNode)Parent; } }
        public object GetValue(int column) { return values[column]; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool AllowSort { get; set; }
        public bool ReadOnly { get; set; }
    }

    /// <summary>Kept for the designer; the tree shows the first value only.</summary>
    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int MinWidth { get; set; }
        public string Name { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }
}
