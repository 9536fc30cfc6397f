using System.Windows.Forms;
using com.mivenia.framework.common;

namespace com.mivenia.framework.gui.dialog
{
    /// <summary>
    /// A dialog of the hierarchy. Its Id is its node in the hierarchy, under which commands and
    /// services are registered.
    /// </summary>
    public class DialogBase : UserControl
    {
        public Id Id { get; } = new Id();

        /// <summary>
        /// The dialog this one is a part of: the nearest dialog among its parent controls, or the
        /// dialog itself when it stands alone.
        /// </summary>
        public DialogBase ComplexParent
        {
            get
            {
                for (var parent = Parent; parent != null; parent = parent.Parent)
                {
                    if (parent is DialogBase dialog)
                    {
                        return dialog;
                    }
                }
                return this;
            }
        }
    }
}
