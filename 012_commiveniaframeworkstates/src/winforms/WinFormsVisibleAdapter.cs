/*
 * Drives the Visible property of target controls from a state's enabled value.
 */
using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
    /// State adapter that controls the Visible property of a control.
    /// </summary>
    public class WinFormsVisibleAdapter : AbstractStateAdapter<Control>
    {
        public WinFormsVisibleAdapter()
        {            
        }

        public WinFormsVisibleAdapter(IState state)
            :base(state)
        {
            
        }


        /// <summary>
        /// Initial adjustment and later changes share one path, so a target gets Visible set to the
        /// passed value as soon as it is adjusted.
        /// </summary>
        protected override void AdjustInitialState(Control target, bool enabled)
        {
            ProcessStateChange(target,enabled);
        }

        protected override void ProcessStateChange(Control target, bool visible)
        {
            target.Visible = visible;
        }
    }
}
