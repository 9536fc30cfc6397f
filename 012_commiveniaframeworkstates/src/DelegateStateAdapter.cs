using System.Windows.Forms;

namespace com.mivenia.framework.states
{
    /// <summary>
    /// Target-<see cref="IState"/>-adapter that maintains a list of arbitrary objects, whose
    /// <see cref="IStateChangeSink.NotifyState"/> methods are invoked when the observed state changes.
    /// </summary>
    /// <remarks>Created on 03.08.2004</remarks>
    public class DelegateStateAdapter : AbstractStateAdapter<IStateChangeSink>
    {
        public DelegateStateAdapter(IState state) : base(state)
        {
        }

        /// <summary>
        /// Initial adjustment and later changes both call NotifyState the same way.
        /// </summary>
        protected override void AdjustInitialState(IStateChangeSink target, bool enabled)
        {
            ProcessStateChange(target, enabled);
        }

        protected override void ProcessStateChange(IStateChangeSink target, bool enabled)
        {
            // The sink's NotifyState is called synchronously inside the state's event.
            target.NotifyState(enabled);
        }
    }
}
