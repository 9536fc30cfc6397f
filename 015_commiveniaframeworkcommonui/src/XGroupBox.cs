using System;
using System.Drawing;
using System.Windows.Forms;


namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Because of this:https://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.anchorstyles?redirectedfrom=MSDN&view=netframework-4.8#System_Windows_Forms_AnchorStyles_Left"
    /// *Warning*: Anchoring a control to edges that are opposed on its parent container 
    /// causes the control's size to be locked and unadjustable, even if the minimum and maximum sizes are not the same. 
    /// For example, if you set the right and left anchoring edges on a control, the control can't be resized horizontally.
    /// This control resets the anchors, when necessary.
    /// The default values are BottomRight for the control and None for its parent form.
    /// If the group box is to small:
    ///     - use Top|Left as AnchorStyles
    /// if the window is to small:
    ///     - Bottom|Right+ResetAnchor
    ///     
    /// If the group box is to small and the window is small als use
    ///     - Top|Left+ResetAnchor
    /// </summary>
    public class XGroupBox : GroupBox
    {
        private readonly Object _semaphore = new Object();
        /// <summary>
        /// Stays empty until the first parent resize, so that resize counts as growth in both
        /// directions.
        /// </summary>
        private Size _lastSize = Size.Empty;
        private Form _parentForm;
        private const int RightBorder = 5;
        private const int BottomBorder = 5;

        [System.ComponentModel.Bindable(true),
System.ComponentModel.DefaultValue("")]
        public Form ParentForm
        {
            get { return _parentForm; }
            set
            {
                _parentForm = value;
                ConnectParent(value != null);
            }
        }

        bool WidthIncreases
        {
            get
            {
                if (ParentForm == null)
                    return false;
                return (ParentForm.ClientSize.Width > _lastSize.Width);
            }
        }

        bool WidthDecreases
        {
            get
            {
                if (ParentForm == null)
                    return false;
                return (ParentForm.ClientSize.Width < _lastSize.Width);
            }
        }

        bool HeightIncreases
        {
            get
            {
                if (ParentForm == null)
                    return false;
                return (ParentForm.ClientSize.Height > _lastSize.Height);
            }
        }

        bool HeightDecreases
        {
            get
            {
                if (ParentForm == null)
                    return false;
                return (ParentForm.ClientSize.Height < _lastSize.Height);
            }
        }
        void ConnectParent(bool connect)
        {
            if (_parentForm == null)
                return;
            // Removing first keeps the handler attached at most once, however often the property
            // is set.
            _parentForm.SizeChanged -= ParentSizeChanged;
            if (!connect)
                return;
            _parentForm.SizeChanged += ParentSizeChanged;
        }

        private void DebugAnchor(String change)
        {
            bool pvalid = _parentForm != null;
            bool bt = (this.Anchor & AnchorStyles.Top) != 0;
            bool br = (this.Anchor & AnchorStyles.Right) != 0;
            bool bb = (this.Anchor & AnchorStyles.Bottom) != 0;
            bool bl = (this.Anchor & AnchorStyles.Left) != 0;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (_parentForm == null)
                return;
            // The anchor is forced only when the client area is at or below MinimumSize in some
            // dimension; the resize direction is then ignored.
            if (ParentForm.ClientSize.Width > this.MinimumSize.Width)
                if (ParentForm.ClientSize.Height > this.MinimumSize.Height)
                    return;
            //-----------------Belt und Hosentraeger-------------------------
            UpdateAnchor(true);
            DebugAnchor("Aktuell: ");
        }

        /// <summary>
        /// Control ist wichtiger, als das Fenster:
        /// Gruppenbox: Top + Left
        /// Fenster Right bzw Bottom weg.
        /// 
        /// Fenster ist wichtiger.
        /// Gruppenbox: Bottom + Right
        /// Fenster Left und Top weg
        /// </summary>
        /// <param name="ignoreResize"></param>
        private void UpdateAnchor(bool ignoreResize = false)
        {
            // cb covers width and rl covers height. Each holds when the box is at or under its
            // minimum, the parent shrank (or the call is forced), and the parent is visible.
            bool cb = MinimumSize.Width >= Width && (ignoreResize || WidthDecreases) && _parentForm != null && _parentForm.Visible;
            bool rl = MinimumSize.Height >= Height && (ignoreResize || HeightDecreases) && _parentForm != null && _parentForm.Visible;
            //Wegnehmen von Unten usw... =>Darum mach Up/Left Sinn...
            if ((Anchor & AnchorStyles.Top) == 0)
            {
                Anchor |= AnchorStyles.Top;
                DebugAnchor("+Top");
            }
            if ((Anchor & AnchorStyles.Left) == 0)
            {
                Anchor |= AnchorStyles.Left;
                DebugAnchor("+Left");
            }
            // Dropping Bottom, and Right below, stops the size from following the shrinking
            // parent. Top and Left are always set first, so one pin per axis always remains.
            if (rl && (Anchor & AnchorStyles.Bottom) != 0)
            {
                Anchor &= ~AnchorStyles.Bottom;
                DebugAnchor("Bottom entfernt");
            }
            //Locked wegnehmen:
            if (!cb)
                return;
            if ((Anchor & AnchorStyles.Right) == 0)
                return;
            Anchor &= ~AnchorStyles.Right;
            DebugAnchor("Right entfernt");
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            lock (_semaphore)
            {
                // The parent handler is detached while the box handles its own resize and
                // re-attached afterwards. The lock is reentrant for the same thread, so the lock
                // alone would not keep ParentSizeChanged out on the UI thread.
                ConnectParent(false);
                base.OnSizeChanged(e);
                UpdateAnchor();
                ConnectParent(true);
            }
        }

        void ParentSizeChanged(object sender, EventArgs e)
        {

            // Size des Parent ändert:
            if (ParentForm == null || sender != ParentForm)
                return;
            lock (_semaphore)
            {
                // Right and Bottom are only ever re-added here, and only when the parent grows and
                // leaves more than the border beyond the box.
                if (WidthIncreases)
                {
                    // Example: client width 800, Left 10 and Width 780 leave a 10 px gap, which is
                    // above RightBorder 5, so Right is added.
                    if (ParentForm.ClientSize.Width - Width - Left > RightBorder)
                    {
                        if ((Anchor & AnchorStyles.Right) == 0)
                        {
                            Anchor |= AnchorStyles.Right;
                            DebugAnchor("+Right");
                        }
                    }
                }
                if (HeightIncreases)
                {
                    if (ParentForm.ClientSize.Height - Height - Top > BottomBorder)
                    {
                        if ((Anchor & AnchorStyles.Bottom) == 0)
                        {
                            Anchor |= AnchorStyles.Bottom;
                            DebugAnchor("+Bottom");
                        }
                    }
                }
                // Stored last so the next comparison, here or in UpdateAnchor, is against this
                // client size. Nothing else updates _lastSize.
                _lastSize = ParentForm.ClientSize;
            }
        }
    }
}
