/*
 * Sets each target control's ForeColor from the adapter's state: the highlight color when the
 * state, after any per-target inversion, is enabled, and the default color otherwise. A target
 * gets its color when it is added or a state is assigned, through AdjustInitialState, and again on
 * every state change. Changing either color applies it again to all targets.
 */
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
    /// Adapter to highlight each <see cref="Control"/> in an easy way. Works with <code>Control</code>s that have
    /// a <see cref="Control.ForeColor"/> property.
    /// 
    /// <p>Note: does not work with
    /// <see cref="T:System.Windows.Forms.CheckBox"/>,<see cref="T:System.Windows.Forms.DateTimePicker"/>.
    /// </p>
	/// </summary>
	/// <remarks>Created on 08.08.2004</remarks>
    public class WinFormsHighlightAdapter: AbstractStateAdapter<Control>
	{
        private Color _defaultColor;
        private Color _highlightColor;

        /// <summary>
        /// With no state, added targets keep their own ForeColor until State is set.
        /// </summary>
        public WinFormsHighlightAdapter() : this(null, Color.Black, Color.Red) {}
        public WinFormsHighlightAdapter(IState state) : this (state, Color.Black, Color.Red) {}
        public WinFormsHighlightAdapter(IState state, Color defaultCol, Color highlightCol) : base(state)
        {
            this._defaultColor = defaultCol;
            this._highlightColor = highlightCol;
        }
        public Color DefaultColor
        {
            get
            {
                return this._defaultColor;
            }
            set
            {
                this._defaultColor = value;
                // HandleStateChange returns early while no state is set, so the new color then
                // shows only after a state is assigned.
                HandleStateChange(null, null);
            }
        }
        public Color HighlightColor
        {
            get
            {
                return this._highlightColor;
            }
            set
            {
                this._highlightColor = value;
                HandleStateChange(null, null);
            }
        }
		/// <seealso cref="AbstractStateAdapter{T}.AdjustInitialState"/>
        protected override void AdjustInitialState(Control target, bool enabled)
        {
            ProcessStateChange(target, enabled);
        }

		/// <seealso cref="AbstractStateAdapter{T}.ProcessStateChange"/>
        protected override void ProcessStateChange(Control target, bool enabled)
        { 
            // enabled already includes inversion, so a target added with AddInvert shows the
            // default color while the state is enabled.
            target.ForeColor = enabled ? _highlightColor : _defaultColor;
        }
    }
}
