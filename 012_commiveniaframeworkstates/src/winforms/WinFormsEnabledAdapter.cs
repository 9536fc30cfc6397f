using System.Windows.Forms;
using System.ComponentModel;
using System;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
	/// Universal <see cref="IState"/> adapter handling enabling/ disabling of all objects inherited from
	/// <see cref="Component"/> that have an <c>Enabled</c> property. Else it will fire an <see cref="ArgumentException"/>.
	/// </summary>
	/// <remarks>Created on 08.08.2004</remarks>
    public class WinFormsEnabledAdapter: AbstractStateAdapter<Component>
	{
        public WinFormsEnabledAdapter() : base() {}

		/// <summary>
		/// Create an state adapter enabling and disableing objects inherited from <see cref="Component"/>.
		/// </summary>
		/// <param name="state">State which is asked for state decision. Can be set to <code>null</code>
		/// remember that then no state change is possible!</param>
		public WinFormsEnabledAdapter(IState state) : base (state) {	}

        /// <seealso cref="AbstractStateAdapter{T}.AdjustInitialState"/>
        protected override void AdjustInitialState(Component target, bool enabled)
        {
            ProcessStateChange(target, enabled);
        }

        /// <seealso cref="AbstractStateAdapter{T}.ProcessStateChange"/>
        protected override void ProcessStateChange(Component target, bool enabled)
        {
            // Controls and MenuItems are set directly; any other Component type throws.
            if (target is Control)
            {
                var control = (Control) target;

                // special treatment for tab control:
                if (control is TabControl)
                {
                    var tabControl = (TabControl) control;

                    // A tab control is never disabled; enabled makes it bold and lets its current
                    // page be left, disabled makes it regular and blocks leaving that page.
                    if (enabled == true)
                    {
                        // bold font
                        var regularFont = tabControl.Font;
                        // A new font is made on every call and the old one is not disposed.
                        tabControl.Font =
                            new System.Drawing.Font(
                                regularFont.FontFamily, regularFont.SizeInPoints, System.Drawing.FontStyle.Bold);
                        // allow to leave the page
                        var currentControl = tabControl.SelectedTab;
                        System.ComponentModel.EventDescriptor evtDesc = System.ComponentModel.TypeDescriptor.GetEvents(currentControl)["Validating"];
                        // Removing works with a new delegate because delegates to the same static
                        // method compare equal.
                        evtDesc.RemoveEventHandler(currentControl, new CancelEventHandler(CancelEvent));
                    }
                    else
                    {
                        // regular font
                        var boldFont = tabControl.Font;
                        tabControl.Font =
                            new System.Drawing.Font(
                                boldFont.FontFamily, boldFont.SizeInPoints, System.Drawing.FontStyle.Regular);
                        // forbid to leave page...
                        var currentTabPage = tabControl.SelectedTab;
                        // The handler goes onto the page that is selected right now; pages
                        // selected later get none.
                        System.ComponentModel.EventDescriptor evtDesc = System.ComponentModel.TypeDescriptor.GetEvents(currentTabPage)["Validating"];
                        // Each call while disabled adds another copy, and one enable removes only
                        // one copy.
                        evtDesc.AddEventHandler(currentTabPage, new CancelEventHandler(CancelEvent));
                    }
                }
                else
                {
                    control.Enabled = enabled;
                }
            }
            else if (target is MenuItem)
            {
                ((MenuItem) target).Enabled = enabled;
            }
            else
            {
                throw new ArgumentException("we can't handle that object: " + target, "target");
            }
        }

        private static void CancelEvent(object sender, CancelEventArgs e)
        {
            // Cancelling Validating keeps focus on the page, so the user cannot leave it.
            e.Cancel = true;
        }
    }
}
