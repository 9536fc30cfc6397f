/*
 * Tracks whether a list control still shows a baseline selection. WinFormsSelectedItemState
 * compares the selected item of a ComboBox or ListBox, and WinFormsSelectedValueState compares
 * ListControl.SelectedValue. Each keeps its baseline in CleanContent and seeds IsEnabledInternal
 * from InternalState in its constructor. When the control's change event fires, each calls
 * CheckStateChange, and DisplayedContent lets the base class read and write the current selection.
 */
using System;
using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms
{
    #region WinFormsSelectedItemState

    public class WinFormsSelectedItemState : AbstractWinFormsChangeState<object>
    {
        /// <summary>
        /// Records which concrete control sits behind _listControl. SelectedItem is declared
        /// separately on ComboBox and ListBox rather than on ListControl, so every switch below
        /// casts according to this value.
        /// </summary>
        protected enum ControlType
        {
            Combobox,
            Listbox,
        }

        #region Private members
        private readonly ListControl _listControl;
        private readonly ControlType _controlType;
        #endregion Private members

        #region Constructors

        public WinFormsSelectedItemState(ComboBox control, object selectedItem)
            : this((ListControl)control, selectedItem, ControlType.Combobox)
        {

        }

        public WinFormsSelectedItemState(ListBox control, object selectedItem)
            : this((ListControl)control, selectedItem, ControlType.Listbox)
        {

        }
        
        /// <summary>
        /// _controlType, _listControl and CleanContent must all be set before InternalState is
        /// read, because its getter switches on the type, casts the control and compares against
        /// the baseline. If a derived class passes any other ControlType, InternalState throws.
        /// </summary>
        protected WinFormsSelectedItemState(ListControl control, object selectedItem, ControlType t)
            : base(control)
        {
            _controlType = t;
            _listControl = control;
            CleanContent = selectedItem;
            IsEnabledInternal = InternalState;

            SubscribeToEvent(control, "SelectedIndexChanged", new EventHandler(HandleSelectedIndexChange));
        }

        #endregion Constructors

        #region Base overrides

        public override Control WatchedControl { get { return _listControl; } }

        /// <summary>
        /// For an unlisted ControlType the getter yields null and the setter does nothing.
        /// </summary>
        protected override object DisplayedContent
        {
            get
            {
                switch (_controlType)
                {
                    case ControlType.Combobox:
                        return ((ComboBox) _listControl).SelectedItem;
                    case ControlType.Listbox:
                        return ((ListBox) _listControl).SelectedItem;
                    default:
                        return null;
                }
            }
            set
            {
                switch (_controlType)
                {
                    case ControlType.Combobox:
                        ((ComboBox)_listControl).SelectedItem = value;
                        break;
                    case ControlType.Listbox:
                        ((ListBox)_listControl).SelectedItem = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Uses static object.Equals, so a null baseline with nothing selected counts as enabled;
        /// otherwise the item's own Equals decides. The property is sealed, so derived classes
        /// cannot change the comparison the constructor relies on.
        /// </summary>
        protected sealed override bool InternalState
        {
            get
            {
                switch (_controlType)
                {
                    case ControlType.Combobox:
                        return Equals(CleanContent, ((ComboBox)_listControl).SelectedItem);
                    case ControlType.Listbox:
                        return Equals(CleanContent, ((ListBox)_listControl).SelectedItem);
                    default:
                        throw new InvalidOperationException("Shouldn't be here!");
                }
            }
        }

        /// <summary>
        /// The list control itself becomes the change reason.
        /// </summary>
        protected override void SetReason()
        {
            ChangeReasonInternal = _listControl;
        }

        #endregion Base overrides

        #region Event handlers

        private void HandleSelectedIndexChange(object sender, EventArgs args)
        {
            CheckStateChange();
        }

        #endregion Event handlers
    }

    #endregion WinFormsSelectedItemState

    #region WinFormsSelectedValueState

    public class WinFormsSelectedValueState : AbstractWinFormsChangeState<object>
    {

        #region Private members
        private readonly ListControl _listControl;

        #endregion Private members

        #region Constructors

        /// <summary>
        /// Passes a null baseline, so the state is enabled only while SelectedValue is null.
        /// </summary>
        public WinFormsSelectedValueState(ListControl control)
            : this(control, null)
        {
            
        }

        public WinFormsSelectedValueState(ListControl control, object selectedValue)
            : base(control)
        {
            _listControl = control;
            CleanContent = selectedValue;

            // The baseline is assigned first, so this reflects the control at construction. For
            // example, a baseline of 3 with SelectedValue 3 starts enabled, because boxed Int32
            // values compare equal.
            IsEnabledInternal = InternalState;

            SubscribeToEvent(_listControl, "SelectedValueChanged", new EventHandler(HandleSelectedValueChange));
        }

        #endregion Constructors

        #region Base overrides

        public override Control WatchedControl { get { return _listControl; } }

        /// <summary>
        /// SelectedValue is declared on ListControl, so no control-type switch is needed here.
        /// </summary>
        protected override object DisplayedContent
        {
            get { return _listControl.SelectedValue; }
            set { _listControl.SelectedValue = value; }
        }

        protected override bool InternalState
        {
            get { return Equals(CleanContent, _listControl.SelectedValue); }
        }

        protected override void SetReason()
        {
            ChangeReasonInternal = _listControl;
        }

        #endregion Base Overrides

        #region Event handlers

        /// <summary>
        /// Virtual, so an override must still reach CheckStateChange, or the state stops following
        /// the control.
        /// </summary>
        protected virtual void HandleSelectedValueChange(object sender, EventArgs args)
        {
            CheckStateChange();
        }

        #endregion Event handlers
    }

    #endregion WinFormsSelectedValueState
}
