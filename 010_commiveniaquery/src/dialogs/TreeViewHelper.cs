using System;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;

namespace com.mivenia.query.dialogs
{
    /// <summary>
    /// Fills a tree view with one of the term trees of the database.
    /// </summary>
    public static class TreeViewHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(TreeViewHelper));

        /// <summary>
        /// Keywords, locations and categories come as trees (their roots become the top-level
        /// entries), persons as a flat list. Other types add nothing; a tree that can't be read
        /// from the database is logged and stays empty.
        /// </summary>
        public static void FillTree(ref TreeView tree, Core.ItemType type)
        {
            using (LogManager.GetTracer(Logger))
            {
                Node<string> root = new Node<string>(type.ToString());
                try
                {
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
                        case Core.ItemType.Person:
                            foreach (string person in Core.Persons)
                            {
                                root.AddChild(person);
                            }
                            break;
                        default:
                            Logger.Error("Kein Baum für " + type);
                            return;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Der Baum " + type + " konnte nicht gelesen werden: " + ex.Message);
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
