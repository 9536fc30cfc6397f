/*
 * Text box whose double-click depends on its text. If the text contains a non-whitespace
 * Separator, the box, the separator and the element name go to DlgSelectToRemove.SelectToRemove.
 * Otherwise, if the text names an existing folder, or a path whose folder exists, that folder is
 * opened with Process.Start. ToolTipAddition gives a matching German hint. Each change of the
 * separator case raises ElementsCanBeRemovedChanged. While shortcuts are off, ProcessCmdKey
 * swallows a fixed list of key codes.
 */
namespace com.mivenia.framework.common.ui
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    [ProvideProperty("ElementName", typeof (string))]
    [ProvideProperty("Label", typeof(Control))]
    [ProvideProperty("Separator", typeof(char))]
    public class XTextBox : TextBox
    {
        static readonly int _readOnly = BitVector32.CreateMask();
        /// <summary>
        /// This mask is placed after _readOnly. The flag vector starts with only this bit set, so
        /// shortcuts report as enabled by default.
        /// </summary>
        private static readonly int _shortcutsEnabled = BitVector32.CreateMask(_readOnly);

        /// <summary>
        /// Static and shared by all instances. It stays null until some instance's ShortcutsEnabled
        /// setter runs, and until then ProcessCmdKey blocks nothing.
        /// </summary>
        static int[] _shortcutsToDisable;

        BitVector32 _textBoxFlags = new BitVector32(_shortcutsEnabled);
        private bool _canBeRemoved;

        public event EventHandler ElementsCanBeRemovedChanged;

        private void OnElementsCanBeRemovedChanged()
        {
            if (ElementsCanBeRemovedChanged != null)
            {
                ElementsCanBeRemovedChanged(this, EventArgs.Empty);
            }
        }

        public XTextBox()
        {
            Separator = ' ';
            MouseDoubleClick += OnMouseDoubleClick;
            TextChanged += OnTextChanged;
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            // _canBeRemoved holds the state from the previous change, so the event fires only on a
            // transition, e.g. typing the first ';' when Separator is ';'.
            if (_canBeRemoved != CanBeRemoved)
            {
                OnElementsCanBeRemovedChanged();
            }

            _canBeRemoved = CanBeRemoved;
        }

        private bool CanBeRemoved
        {
            get
            {
                if (string.IsNullOrEmpty(Text))
                {
                    return false;
                }

                // The constructor sets a space as separator, so by default this returns false and
                // a double-click takes the folder path.
                if (char.IsWhiteSpace(Separator))
                {
                    return false;
                }

                if (string.IsNullOrEmpty(Separator.ToString()))
                {
                    return false;
                }
            
                return (Text.Contains(Separator.ToString()));
            }
        }

        private bool CanBeExplored
        {
            get
            {
                if (CanBeRemoved)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(Text))
                {
                    return false;
                }

                if (string.IsNullOrEmpty(Text.Trim()))
                {
                    return false;
                }

                try
                {
                    // For C:\data\a.txt this gives C:\data, so a file path whose folder exists
                    // also counts. Any exception from invalid path text ends in false.
                    var fileName = Path.GetDirectoryName(Environment.ExpandEnvironmentVariables(Text));
                    return (System.IO.Directory.Exists(Text) || Directory.Exists(fileName));
                }
                catch (Exception)
                {
                    // May fail due to invalid path's
                    return false;
                }
            }
        }

        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (CanBeRemoved)
            {
                DlgSelectToRemove.SelectToRemove(this, Separator, Element);

                return;
            }

            if (!CanBeExplored)
            {
                return;
            }

            // Opens the expanded text itself when it is a folder, and otherwise falls back to its
            // parent folder.
            if (Directory.Exists(Environment.ExpandEnvironmentVariables(Text)))
            {
                Process.Start(Environment.ExpandEnvironmentVariables(Text));

                return;
            }
            var dir = Path.GetDirectoryName(Environment.ExpandEnvironmentVariables(Text));
            if (System.IO.Directory.Exists(dir))
            {
                Process.Start(dir);
            }
        }

        public Label Label { get; set; }

        public char Separator { get; set; }

        public string ElementName { get; set; }

        private string Element
        {
            get
            {
                // A non-empty ElementName wins. Without one, the label's text is used, or
                // "Element" when no Label is set.
                var lab = Label == null ? "Element" : Label.Text;
                if (!string.IsNullOrEmpty(ElementName))
                {
                    return ElementName;
                }

                return lab;
            }
        }

        public string ToolTipAddition
        {
            get
            {
                // Same precedence as the double-click handler: the removal hint comes before the
                // folder hint, and an empty string means no hint.
                if (CanBeRemoved)
                {
                    return "Doppelklick zum Entfernen einzelner " + Element;
                }
                if (CanBeExplored)
                {
                    return "Doppelklick zum Öffnen im Explorer ";
                }

                return string.Empty;
            }
        }

        public override bool ShortcutsEnabled
        {
            get
            {
                return _textBoxFlags[_shortcutsEnabled];
            }
            set
            {
                if (_shortcutsToDisable == null)
                {
                    _shortcutsToDisable = new[]
                    {
                  131162, 131139, 131160, 131158, 131137, 131148, 131154, 131141, 131161, 131080, 131118,
                  65582, 65581, 131146
              };
                }
                // The flag is stored here as well as in the base, so the getter reads this copy.
                _textBoxFlags[_shortcutsEnabled] = value;
                base.ShortcutsEnabled = value;
            }
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks the key as handled, so a listed code is dropped while shortcuts
            // are off. keyData includes modifier bits, so only exact combinations match.
            if (!ShortcutsEnabled && _shortcutsToDisable != null)
            {
                foreach (int shortcut in _shortcutsToDisable)
                {
                    if ((int)keyData == shortcut)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
