// Stand-in for Infragistics NetAdvantage (Infragistics.Win, UltraWinTree, UltraWinScrollBar; commercial, Windows
// only): the tree frmMain shows its sections and forms in, on WinForms' TreeView, and the appearance types its
// designer sets (applied where a TreeView has the like). Only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised }
    public enum BackHatchStyle { Default, None, Percent50 }

    public class FontData
    {
        public string BoldAsString { get; set; }
    }

    public class Appearance
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public Alpha BorderAlpha { get; set; }
        public BackHatchStyle BackHatchStyle { get; set; }
        public FontData FontData { get; } = new FontData();
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public class ScrollBarLook
    {
        public Appearance Appearance { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTree
{
    public enum UltraTreeDisplayStyle { Standard, WindowsVista, Office2007 }
    public enum Scrollbar { Default, None, Horizontal, Vertical, Both }

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; }
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public class SelectedNodesCollection : List<UltraTreeNode> { }

    // The node's Key is the TreeNode's Name, so TreeNodeCollection.Find finds it.
    public class UltraTreeNode : TreeNode
    {
        public string Key { get => Name; set => Name = value; }
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        private Appearance m_Appearance;

        public new event AfterNodeSelectEventHandler AfterSelect;

        public UltraTree() { HideSelection = false; }

        public Appearance Appearance
        {
            get => m_Appearance;
            set
            {
                m_Appearance = value;
                if (value == null) return;
                if (!value.BackColor.IsEmpty) BackColor = value.BackColor;
                if (!value.ForeColor.IsEmpty) ForeColor = value.ForeColor;
                if (string.Equals(value.FontData.BoldAsString, "True", StringComparison.OrdinalIgnoreCase)) Font = new Font(Font, FontStyle.Bold);
            }
        }

        public DefaultableBoolean AutoScrollHorizontal { get; set; }
        public new UIElementBorderStyle BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid;
            set => base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
        public UltraTreeDisplayStyle DisplayStyle { get; set; }
        public new Scrollbar Scrollable
        {
            get => base.Scrollable ? Scrollbar.Default : Scrollbar.None;
            set => base.Scrollable = value != Scrollbar.None;
        }
        public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }

        public SelectedNodesCollection SelectedNodes
        {
            get
            {
                var nodes = new SelectedNodesCollection();
                if (SelectedNode is UltraTreeNode node) nodes.Add(node);
                return nodes;
            }
        }

        public UltraTreeNode GetNodeByKey(string key)
        {
            TreeNode[] found = Nodes.Find(key, true);
            return found.Length > 0 ? found[0] as UltraTreeNode : null;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
        }

        public void BeginInit() => BeginUpdate();

        public void EndInit() => EndUpdate();
    }
}
