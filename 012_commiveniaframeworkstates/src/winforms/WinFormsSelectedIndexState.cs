using System.ComponentModel;
using System.Windows.Forms;
using System;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
	/// Specialised <see cref="IState"/> to watch the <see cref="ListControl"/>'s selected index or the current row in a
	/// <see cref="DataGrid"/>.
	/// </summary>
	/// <remarks>Created on 08.08.2004</remarks>
    public class WinFormsSelectedIndexState : AbstractWinFormsChangeState<int>
	{
      #region define control types
        /// <summary>
        /// Chosen by constructor; DisplayedContent and InternalState switch on it.
        /// </summary>
        protected enum ControlType {Combobox, Listbox, Datagrid};
		#endregion
		
		/// <summary>The index on which this state is watching. Initially it is set to <see cref="NoSelection"/>.</summary>
		public const int NoSelection = -1;

		/// <summary> the listControl whose selected index is checked, can be <code>null</code> (= undefined).</summary>
		private readonly ListControl _listControl;
    
		/// <summary> the DataGrid whose selected index is checked, can be <code>null</code> (= undefined).</summary>
		private readonly DataGrid _gridControl;
        
        /// <summary> provides an exact type for further internal use.</summary>
        private readonly ControlType _controlType;
    
		/// <summary> the object to handle selection and positioning in DataGrid.</summary>
		private BindingManagerBase _bindingManager;
        
        #region constructors

		/// <summary> Create a new instance watching a <see cref="ComboBox"/>. Works lightly with delegation to super class.</summary>
		/// <param name="control">[not <code>null</code>] Control to watch.</param>
		/// <exception cref="ArgumentNullException">If <see cref="ComboBox"/> is not set.</exception>
		public WinFormsSelectedIndexState(ComboBox control): this (control, NoSelection) {	}
    
		/// <summary>
		/// Create a new instance watching a <see cref="ComboBox"/> and define index to watch.
		/// Works lightly with delegation to super class. 
		/// </summary>
		/// <param name="control">[not <code>null</code>] Control to watch.</param>
		/// <param name="index">[0..] Watch state on this index.</param>
		/// <exception cref="ArgumentNullException">If <see cref="ComboBox"/> is not set.</exception>
		/// <exception cref="ArgumentException">If index is &lt; <see cref="NoSelection"/>.</exception>
		public WinFormsSelectedIndexState(ComboBox control,int index)
			: this((ListControl)control, index) 
		{
			// The delegated constructor runs first and has already computed the state; the type is
			// set only afterward.
			this._controlType = ControlType.Combobox;
		}
    
		/// <summary>Create a new instance watching a <see cref="ListBox"/>. Works lightly with delegation to super class.</summary>
		/// <param name="control">[not null] Control to watch.</param>
		/// <exception cref="ArgumentNullException">If <see cref="ListBox"/> is not set.</exception>
		public WinFormsSelectedIndexState(ListBox control): this(control, NoSelection){ }
    
		/// <summary> Create a new instance watching a <see cref="ListBox"/> and define index to watch. Works lightly with 
		/// delegation to super class.
		/// </summary>
		/// <param name="control">[not <code>null</code>] Control to watch.</param>
		/// <param name="index">[0...] Watch state on this index.</param>
		/// <exception cref="ArgumentNullException">If <see cref="ListBox"/> is not set.</exception>
		/// <exception cref="ArgumentException">If index is &lt; <see cref="NoSelection"/>. </exception>
		public WinFormsSelectedIndexState(ListBox control,int index)
			: this((ListControl)control, index) 
		{
			// Same order as the combo box constructor: the type is assigned after the state was
			// computed.
			this._controlType = ControlType.Listbox;
			this.IsEnabledInternal = InternalState;
		}
		
		/// <summary> Create a new instance watching a <see cref="System.Windows.Forms.DataGrid"/>. Works lightly with
		/// delegation to super class.
		/// </summary>
		/// <param name="control">[not <code>null</code>] Control to watch.</param>
		/// <exception cref="ArgumentNullException">If <see cref="DataGrid"/> is not set.</exception>
		public WinFormsSelectedIndexState(DataGrid control): this(control, NoSelection) { }
    
		/// <summary> Create a new instance watching a <see cref="DataGrid"/> and define index to watch.
		/// Works lightly with delegation to super class.
		/// </summary>
		/// <param name="control">[not <code>null</code>] Control to watch.</param>
		/// <param name="index">[0...] Watch state on this index.</param>
		/// <exception cref="ArgumentNullException">If <see cref="DataGrid"/> is not set.</exception>
		/// <exception cref="ArgumentException">If index is &lt; <see cref="NoSelection"/>.</exception>
		public WinFormsSelectedIndexState(DataGrid control, int index) : base(control)
		{
			// Rejects indices below -1; -1 watches for "no row current".
			CheckIndex(index);
			
			this.CleanContent = index;
			this._gridControl = control;
			this._controlType = ControlType.Datagrid;
			this.IsEnabledInternal = InternalState;
			this.SubscribeToEvent(
                control,
                "DataSourceChanged",
				new EventHandler(this.HandleDataSourceChangedDg));

			// Without a DataSource, no position handler is hooked until DataSourceChanged fires.
			UpdateBindingManager();
		}
	
		/// <summary> 
		/// Internal implementation of behaviour for <code>ListControl</code>'s(specialization for both,
		/// <see cref="ListBox"/> and <see cref="ComboBox"/>  derived from <see cref="AbstractWinFormsState"/>,
		/// <code>Threshold</code> is given as element count.
		/// </summary>
		/// <param name="control">Source of events.</param>
		/// <param name="index">[0..] Watch state on this index.</param>
		/// <exception cref="ArgumentNullException">if either list or index is not set</exception>
		/// <exception cref="ArgumentException">if index is &lt; <code>NoSelection</code></exception>
		protected WinFormsSelectedIndexState(ListControl control, int index) : base(control)
		{
			CheckIndex(index);

			this._listControl = control;
			this.CleanContent = index;
			// Runs before _controlType is set by the calling constructor, so the default
			// (Combobox) is used here; for a ListBox, this first value comes from SelectedIndex.
			this.IsEnabledInternal = InternalState;
		
			SubscribeToEvent(control, "SelectedIndexChanged", new EventHandler(HandleSelectedIndexChange));
		}
        #endregion

		// hook methods

		/// <returns><see cref="AbstractWinFormsChangeState{T}.WatchedControl"/>.</returns>
		public override Control WatchedControl
		{
			get
			{
                Control tmp = _listControl;
				if (tmp == null)
				{
					tmp = _gridControl;
				}
						
				return tmp;
			}
		}

		/// <returns>Currently displayed content of control.</returns>
		protected override int DisplayedContent
		{
			get
			{
				switch (this._controlType)
				{
					case ControlType.Combobox:
					case ControlType.Listbox:
						return this._listControl.SelectedIndex;
					case ControlType.Datagrid:
						return this._gridControl.CurrentRowIndex;
					default:
						return -1;
				}
			}
			set
			{
				switch (this._controlType)
				{
					case ControlType.Combobox:
					case ControlType.Listbox:
						this._listControl.SelectedIndex = value;
						break;
					case ControlType.Datagrid:
						this._gridControl.CurrentRowIndex = value;
						break;
				}
			}
		}

		/// <seealso cref="AbstractWinFormsState.InternalState"/>
		protected override bool InternalState
		{
			get
			{
				switch (this._controlType)
				{
					case ControlType.Combobox:
						// For example, CleanContent -1 with nothing selected gives true.
						return CleanContent == this._listControl.SelectedIndex;
					case ControlType.Listbox:
						// A ListBox is true if the watched index is among all selected indices, so
						// multi-select counts; CleanContent -1 is true when nothing is selected.
						if (CleanContent == NoSelection)
						{
							return ((ListBox)this._listControl).SelectedIndices.Count == 0;
						}
						return ((ListBox)this._listControl).SelectedIndices.Contains(CleanContent);
					case ControlType.Datagrid:
						return CleanContent == this._gridControl.CurrentRowIndex;
					default:
						throw new InvalidOperationException();
				}
			}
		}

		/// <seealso cref="AbstractWinFormsState.SetReason()"/>
		protected override void SetReason()
		{
            if (this._controlType == ControlType.Datagrid)
            {
                this.ChangeReasonInternal = this._gridControl;
            }
            else
            {
                this.ChangeReasonInternal = this._listControl;
            };
		}

		/// <summary>
		/// Called by the <see cref="ListControl"/> control itself, checks the state, hands over the duty
		/// to <see cref="AbstractWinFormsState"/>.
		/// </summary>
		/// <param name="sender"><see cref="ListControl"/> in use.</param>
		/// <param name="args"><see cref="EventArgs"/>.</param>
		protected virtual void HandleSelectedIndexChange(object sender, EventArgs args)
		{
			CheckStateChange();
		}

		/// <summary>
		/// This method updates the internals of the binding manager.
		/// </summary>
		protected virtual void UpdateBindingManager()
		{
			BindingContext context = _gridControl.BindingContext;
			BindingManagerBase newBindingManager = null;

			if (context != null)
			{
				if (this._gridControl.DataSource != null)
				{
					// Skipped while DataSource is null, so the old manager gets unhooked.
					newBindingManager = context[this._gridControl.DataSource, this._gridControl.DataMember];
				}
			}

			if (! Equals(_bindingManager,newBindingManager))
			{
				if (_bindingManager != null)
				{
                    System.ComponentModel.EventDescriptor evtDesc = System.ComponentModel.TypeDescriptor.GetEvents(_bindingManager)["PositionChanged"];
					// Removing with a new delegate works because delegates to the same method on
					// the same instance compare equal.
					evtDesc.RemoveEventHandler(_bindingManager, new EventHandler(HandlePostionChanged));
				}
				if (newBindingManager != null)
				{
                    System.ComponentModel.EventDescriptor evtDesc = System.ComponentModel.TypeDescriptor.GetEvents(newBindingManager)["PositionChanged"];
                    evtDesc.AddEventHandler(newBindingManager, new EventHandler(HandlePostionChanged));
				}

				_bindingManager = newBindingManager;
			}
		}

		/// <summary>
		/// Called by the <see cref="DataGrid"/> control itself, checks the state, hands over the duty
		/// to <see cref="AbstractWinFormsState"/> and updates the binding manager.
		/// </summary>
		/// <param name="sender">Datagrid passing this</param>
		/// <param name="args"><c>EventArgs</c> set by triggering event</param>
		protected virtual void HandleDataSourceChangedDg(object sender, EventArgs args)
		{
			// The row index is checked before the manager switches, so the change is reported
			// against the new source.
			this.CheckStateChange();
			this.UpdateBindingManager();
		}
    
		/// <summary>
		/// Checks the state resulting from position events triggered by datagrid control.
		/// </summary>
		/// <param name="sender">Source of events. Can be <code>null</code>.</param>
		/// <param name="args">Additional information from event</param>
		protected virtual void HandlePostionChanged(object sender, EventArgs args)
		{
			this.CheckStateChange();
		}

		protected void CheckIndex(int index)
		{
			// -1 is allowed; anything lower throws. Indices beyond the item count are not checked.
			if (index < NoSelection)
			{
				throw new ArgumentException("index must be >= " + NoSelection);
			}
		}
	}
}
