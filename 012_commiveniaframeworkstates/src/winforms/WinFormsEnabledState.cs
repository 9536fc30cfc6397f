using System;
using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
    /// Specialized mimic <see cref="IState"/> that watches a <see cref="Control"/>'s <code>Enabled</code> property.
    /// </summary>
    /// <remarks>Created on 08.08.2004</remarks>
    public class WinFormsEnabledState : AbstractWinFormsState
    {
        /// <summary> Control which will be watched concerning <code>Enabled</code> property. Never <code>null</code>.</summary>
        private readonly Control _control;

        /// <summary>
        /// Create new state that watches a <see cref="Control"/>'s <code>Enabled</code> property and
        /// fires an event if this changes.
        /// </summary>
        /// <param name="control">watched control</param>
        /// <seealso cref="AbstractWinFormsState(Control)"/>
        public WinFormsEnabledState(Control control): base(control)
        {
            // Assigned after the base constructor has thrown on null, so it is never null here.
            this._control = control;
            // A mirror of Control.Enabled, with no comparison value.
            this.IsEnabledInternal = this.InternalState;

            // EnabledChanged fires when the control's own Enabled flag changes; a change that only
            // comes from the parent may not raise it on this control.
            this.SubscribeToEvent(_control, "EnabledChanged", new EventHandler(this.HandleEnabledChanged));
        }

        /// <returns>Whether its inside or out of state.</returns>
        protected override bool InternalState
        {
            get
            {
                return _control.Enabled;
            }
        }

        /// <seealso cref="AbstractWinFormsState.SetReason()"/>
        protected override void SetReason()
        {
            this.ChangeReasonInternal = _control;
        }

        /// <summary>
        /// Called by the <see cref="Control"/> control itself, checks the state, hands over the duty
        /// to <see cref="AbstractWinFormsState"/>.
        /// </summary>
        /// <param name="sender"><see cref="Control"/> calling this.</param>
        /// <param name="args"><see cref="EventArgs"/>.</param>
        protected virtual void HandleEnabledChanged(object sender, EventArgs args)
        {
            CheckStateChange();
        }
    }
}
