/*
 * Static helpers for WinForms trees: they flatten a tree depth-first into lists of nodes or texts,
 * record check states keyed by node text and compare them later, find nodes by exact text or
 * prefix, set check states, and copy nodes into another tree. The recursive GetList overloads feed
 * GetNodes, GetNodeText, GetDictionary and HasChanged. FindNode is the search behind
 * FindNodeInTree and CheckNode. HasChanged is meant to be given a dictionary such as one filled by
 * GetDictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    public static class TreeViewExtension
    {
        /// <summary>
        /// Roots are visited in collection order. The list is appended to, not cleared, so entries
        /// the caller already had stay in front.
        /// </summary>
        public static void GetList(this TreeView tree, ref List<TreeNode> lst)
        {
            foreach (TreeNode node in tree.Nodes)
            {
                GetList(node, ref lst);
            }
        }

        /// <summary>
        /// The whole list is built when enumeration starts, so tree edits made during the loop
        /// don't change what is yielded.
        /// </summary>
        public static IEnumerable<TreeNode> GetNodes(TreeView tree){
            List<TreeNode> lst = new List<TreeNode>();
            GetList(tree, ref lst);
            foreach (TreeNode n in lst)
                yield return n;
        }

        public static void GetList(TreeNode node, ref List<TreeNode> lst)
        {
            // The parent is added before its children (pre-order). Example: root A with children B
            // and C, where B has child D, gives A, B, D, C.
            lst.Add(node);
            foreach (TreeNode chNode in node.Nodes)
            {
                GetList(chNode, ref lst);
            }
        }

        public static void GetList(this TreeView tree, ref List<string> lst)
        {
            foreach (TreeNode node in tree.Nodes)
            {
                GetList(node, ref lst);
            }
        }

        public static void GetList(TreeNode node, ref List<string> lst)
        {
            // Texts need not be unique, so duplicates appear once per node.
            lst.Add(node.Text);
            foreach (TreeNode chNode in node.Nodes)
            {
                GetList(chNode, ref lst);
            }
        }

        public static IEnumerable<string> GetNodeText(TreeView tree){
            List<string> lst = new List<string>();
            GetList(tree, ref lst);
            foreach (string s in lst)
                yield return s;            
        }

        public static void GetDictionary(this TreeView tree, ref Dictionary<string,bool> checkedMapping)
        {
            // Cleared first, so a tree without checkboxes yields an empty dictionary rather than
            // stale entries.
            checkedMapping.Clear();
            if (!tree.CheckBoxes)
                return;
            List<TreeNode> nodeList = new List<TreeNode>();
            GetList(tree, ref nodeList);
            foreach (TreeNode node in nodeList)
            {
                // Nodes sharing a text overwrite one another, and the last in pre-order wins.
                // Example: two nodes "X", checked then unchecked, leave X mapped to false.
                checkedMapping[node.Text] = node.Checked;
            }
        }

        public static bool HasChanged(this TreeView tree, Dictionary<string,bool> snapShot)
        {
            List<TreeNode> nodeList = new List<TreeNode>();
            GetList(tree, ref nodeList);
            foreach (TreeNode node in nodeList)
            {
                // A node whose text is missing from snapShot counts as a change. This happens
                // after a node is added, or when the snapshot was taken while CheckBoxes was off.
                bool wasChecked;
                if (!snapShot.TryGetValue(node.Text, out wasChecked) || wasChecked != node.Checked)
                    return true;
            }
            // Only nodes still in the tree are compared, so snapshot keys for removed nodes don't
            // count as a change.
            return false;
        }
        
        public static TreeNode FindNode(this TreeNode nStart, string text, bool prefix = false)
        {
            // Prefix mode uses culture-sensitive StartsWith, while exact mode uses ordinal ==.
            if (prefix)
            {
                if (nStart.Text.StartsWith(text))
                {
                    return nStart;
                }
            }
            else if (nStart.Text == text)
            {
                return nStart;
            }
            // Depth-first: the first match in pre-order is returned, or null when the subtree has
            // none.
            foreach (TreeNode nChild in nStart.Nodes)
            {
                TreeNode nResult = FindNode(nChild, text, prefix);
                if (nResult != null)
                {
                    return nResult;
                }
            }
            return null;
        }

        public static TreeNode FindNodeInTree(this string text, TreeView tree)
        {
            return FindNodeInTree(text, tree, false);
        }

        public static TreeNode FindNodeInTree(this string text, TreeView tree, bool prefix)
        {
            foreach (TreeNode node in tree.Nodes)
            {
                // Roots are tried in order, and the first hit wins even if later roots also match.
                TreeNode nResult = FindNode(node, text, prefix);
                if (nResult != null)
                {
                    return nResult;
                }
            }
            return null;
        }

        public static IEnumerable<TreeNode> Children(TreeNode node)
        {
            foreach (TreeNode n in node.Nodes)
                yield return n;
        }

        public static IEnumerable<TreeNode> Siblings(TreeNode node)
        {
            TreeNode prt = node.Parent;
            // A root node has no parent, so it yields no siblings even when other roots exist.
            if (prt == null) yield break;
            foreach (TreeNode n in Children(prt))
            {
                // This is a reference comparison, so a different node with the same text is still
                // yielded.
                if (n == node) continue;
                yield return n;
            }
        }

        /// <summary>
        /// Set all nodes of the enumerated tree nodes to the desired state.
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="checkState"></param>
        public static void Check(IEnumerable<TreeNode> nodes, bool checkState)
        {
            foreach (TreeNode n in nodes)
            {
                n.Checked = checkState;
            }
        }

        /// <summary>
        /// checks if all nodes are checked.
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public static bool AllChecked(IEnumerable<TreeNode> nodes)
        {
            // An empty sequence counts as all checked.
            foreach (TreeNode n in nodes)
                if (!n.Checked) return false;
            return true;
        }

        /// <summary>
        /// Sets a node to desired state.
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="text"></param>
        /// <param name="checkState"></param>
        public static void CheckNode(this TreeView  tree,string text, bool checkState, bool isPrefix=false)
        {
            // Only the first matching node in pre-order is changed. No match is ignored silently.
            TreeNode node = FindNodeInTree(text, tree, isPrefix);
            if (node == null) return;
            node.Checked = checkState;
        }

        public static void CloneTree(this TreeView treeviewSource, TreeView treeviewTarget)
        {
            if (treeviewTarget == null) return;
            if (treeviewSource == null) return;

            // The target is emptied even when the source has no nodes. TreeNode.Clone copies each
            // node's whole subtree, so the target holds separate nodes.
            treeviewTarget.Nodes.Clear();
            foreach (TreeNode node in treeviewSource.Nodes)
                treeviewTarget.Nodes.Add((TreeNode)node.Clone());
        }

    }
}
