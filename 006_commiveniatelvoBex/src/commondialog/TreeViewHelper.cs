using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.commondialog
{
    /// <summary>
    /// Fills tree views with the term trees of the database.
    /// </summary>
    public static class TreeViewHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(TreeViewHelper));

        /// <summary>
        /// Adds the node as a new top-level entry of the tree, with all its subnodes below it.
        /// </summary>
        public static void FillTree(ref TreeView tree, Node<string> node)
        {
            using (LogManager.GetTracer(Logger))
            {
                Add(tree.Nodes, node);
            }
        }

        /// <summary>
        /// Keywords, locations and categories: the roots of the term tree become the top-level
        /// entries. Other types add nothing.
        /// </summary>
        public static void FillTree(ref TreeView tree, Core.ItemType type)
        {
            using (LogManager.GetTracer(Logger))
            {
                Node<string> root;
                switch (type)
                {
                    case Core.ItemType.Schlagwort:
                        root = Core.GetKeywordTree();
                        break;
                    case Core.ItemType.Ort:
                        root = Core.GetLocationTree();
                        break;
                    case Core.ItemType.Kategorie:
                        root = Core.GetCategoryTree();
                        break;
                    default:
                        Logger.Error("Kein Baum für " + type);
                        return;
                }
                tree.BeginUpdate();
                foreach (Node<string> node in root.SubNodes)
                {
                    Add(tree.Nodes, node);
                }
                tree.EndUpdate();
            }
        }

        private static void Add(TreeNodeCollection nodes, Node<string> node)
        {
            TreeNode treeNode = nodes.Add(node.Data);
            foreach (Node<string> child in node.SubNodes)
            {
                Add(treeNode.Nodes, child);
            }
        }
    }
}
