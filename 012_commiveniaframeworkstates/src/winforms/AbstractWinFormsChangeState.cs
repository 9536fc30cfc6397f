using System;
using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
	/// Abstract base class for all <see cref="IState"/>-Implementations dealing with native WinForms events in
	/// .NET. For internal use only.
	/// 
	/// <p>This base class provides the ability to track changes in controls with a associated content. It allows to
	/// store an *original* content in the beginning, modify a control and evaluate the state as soon as the
	/// control looses the focus (WinForms-typical). This state watches the comparison of the clean and the course
	/// content.</p>
	/// 
	/// <p>Subclasses from this should provide simple as <code>Text</code> for <see cref="T:System.Windows.Forms.TextBox"/> or
	/// <code>Checked</code> for <see cref="T:System.Windows.Forms.CheckBox"/>. Subclassing should be easy, two methods are to be overriden
	/// providing (1.) the control which will be watched and which will provide the focus events and (2.) the value of
	/// the current control content and one method which will start the watching. See below for a simple example to
	/// create a *state* for <see cref="T:System.Windows.Forms.TextBox"/>.</p>
	/// </summary>
	/// <example>
	/// <code>
	/// public class WinFormsTextBoxState : AbstractWinFormsChangeState {
	///
	///		/// The `TextBox` which will be watched.
	///		private TextBox watched;
	/// 
	///		public WinFormsTextBoxState(System.Web.UI.WebControls.TextBox watched) {
	///			System.Web.UI.WebControls.TextBox watched = watched;
	///		}
	/// 
	///		public Control getWatchedControl() {
	///			return this.watched;
	///		}
	///		
	///		public Object DisplayedContent {
	///			get {
	///				return this.watched.Text;
	///			}
	///			set {
	///				watched.Text = value;
	///			}
	///		}
	///	}
	/// </code>
	/// </example>
	/// <remarks>Created on 8/3/2004</remarks>
    public abstract class AbstractWinFormsChangeState<T> : AbstractWinFormsState, IWinFormsChangeState
	{
		// overall properties

		/// <returns>
		/// <see cref="IWinFormsChangeState.WatchedControl"/>
		/// </returns>
		public abstract Control WatchedControl
		{
			get;
		}

		// internal properties

		/// <summary>Get or set the currently displayed content in the watched control.</summary>
		/// <returns>Content content from component's model (like a *bean* in JavaBeans).</returns>
		protected abstract T DisplayedContent
		{
			get;
			set;
		}

		/// <summary>
		/// Create new instance with control to watch.
		/// </summary>
		/// <param name="control">To watch control.</param>
		protected AbstractWinFormsChangeState(Control control):base (control)
		{
		}

		/// <returns> The clean content for this control.</returns>
		/// <seealso cref="Begin"/>
		protected T CleanContent
		{
			get;
			set;
		}

		/// <returns> The undone content for this control.</returns>
		/// <seealso cref="Undo"/>
		protected T UndoneContent
		{
			get;
			set;
		}

		#region IWinFormsChangeState

		/// <seealso cref="IWinFormsChangeState.Begin()"/>
		public void Begin()
		{
			// Begin takes the control's present content as the baseline; the state is then true
			// while the control still shows it.
			this.CleanContent = this.DisplayedContent;
			// Redo before any Undo restores the baseline itself.
			this.UndoneContent = this.CleanContent;
			this.CheckStateChange();
		}

		/// <seealso cref="IWinFormsChangeState.Undo()"/>
		public void Undo()
		{
			this.UndoRedo(true);
		}

		/// <seealso cref="IWinFormsChangeState.Redo()"/>
		public void Redo()
		{
			this.UndoRedo(false);
		}

		/// <summary>
		/// Internal helper method to perform ``Undo'' and ``Redo'' commands. Based on the kind of action the fields
		/// <code>cleanContent</code> and <code>undoneContent</code> are exchanged, a new state calculation is triggered
		/// and all assigned <code>Binging</code>s are reset to their value (in the case the content has been changed
		/// after Do/Undo).
		/// </summary>
		/// <param name="isUndo">if <code>true</code> the isUdo will be performed, otherwise isDo.</param>
		/// <seealso cref="IWinFormsChangeState.Undo()"/>
		/// <seealso cref="IWinFormsChangeState.Redo()"/>
		private void UndoRedo(bool isUndo) 
		{
			if (isUndo)
			{
				// Only Undo captures the current content; Redo reuses the last captured value. For
				// example, baseline 5, edit to 8, Undo shows 5 and keeps 8, and Redo shows 8
				// again.
				this.UndoneContent = this.DisplayedContent;
			}

			// Setting the control usually fires its own change event too; CheckStateChange below
			// covers controls whose events do not fire on a programmatic set.
			this.DisplayedContent = isUndo ? this.CleanContent : this.UndoneContent;
	
			// update bindings, as ``data-change'' is not registered automagically, because textbox itself
			// is not modified.
			foreach (Binding binding in this.WatchedControl.DataBindings)
			{
				// Pushes the restored value into bound data sources, since a programmatic set does
				// not do so by itself.
				binding.WriteValue();
			}

			this.CheckStateChange();
		}

		#endregion
	}
}
