using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Tree view whose check boxes work as a tree: checking a node checks or clears its whole
    /// subtree, and a parent is checked when all its children are. A parent with only some checked
    /// descendants shows a mixed check box.
    /// </summary>
    public class TriStateTreeview : TreeView
    {
        /// <summary>
        /// Set while the checks of subtree and parents are adjusted, so those changes do not
        /// cascade again.
        /// </summary>
        private bool _cascading;

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (!_cascading)
            {
                _cascading = true;
                try
                {
                    CheckSubtree(e.Node, e.Node.Checked);
                    for (var parent = e.Node.Parent; parent != null; parent = parent.Parent)
                    {
                        parent.Checked = parent.Nodes.Cast<TreeNode>().All(n => n.Checked);
                    }
                }
                finally
                {
                    _cascading = false;
                }
                Invalidate();
            }
            base.OnAfterCheck(e);
        }

        private static void CheckSubtree(TreeNode node, bool check)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = check;
                CheckSubtree(child, check);
            }
        }

        private static bool IsMixed(TreeNode node)
        {
            return !node.Checked && node.Nodes.Cast<TreeNode>().Any(n => n.Checked || IsMixed(n));
        }

        /// <summary>
        /// The tree is drawn by the owner (DrawMode OwnerDrawAll): the expand box, the check box in
        /// its three states in front of the text, and the text.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if (e.Bounds.IsEmpty)
            {
                return;
            }

            var selected = (e.State & TreeNodeStates.Selected) != 0;
            var textBounds = e.Node.Bounds;
            var middle = e.Bounds.Top + e.Bounds.Height / 2;
            var left = textBounds.Left;

            using (var background = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(background, e.Bounds);
            }

            if (CheckBoxes)
            {
                var state = e.Node.Checked ? CheckBoxState.CheckedNormal
                    : IsMixed(e.Node) ? CheckBoxState.MixedNormal : CheckBoxState.UncheckedNormal;
                if (!Enabled)
                {
                    // Each ...Normal state is followed by Hot, Pressed and Disabled.
                    state += 3;
                }
                var size = CheckBoxRenderer.GetGlyphSize(e.Graphics, state);
                left -= size.Width + 3;
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(left, middle - size.Height / 2), state);
            }

            if (e.Node.Nodes.Count > 0)
            {
                var box = new Rectangle(left - Indent / 2 - 4, middle - 4, 8, 8);
                e.Graphics.FillRectangle(SystemBrushes.Window, box);
                e.Graphics.DrawRectangle(SystemPens.GrayText, box);
                e.Graphics.DrawLine(SystemPens.WindowText, box.Left + 2, middle, box.Right - 2, middle);
                if (!e.Node.IsExpanded)
                {
                    e.Graphics.DrawLine(SystemPens.WindowText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
                }
            }

            if (selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, textBounds);
            }
            TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? Font, textBounds,
                                  selected ? SystemColors.HighlightText : (Enabled ? ForeColor : SystemColors.GrayText),
                                  TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            base.OnDrawNode(e);
        }
    }
}
