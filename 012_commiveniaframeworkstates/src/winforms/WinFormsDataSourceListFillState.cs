using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System;
using System.Data;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
	/// Specialized <see cref="IState"/> that watches if a <see cref="ListControl"/> or a <see cref="DataGrid"/> has
	/// been populated and at least a minimum number of items has been set. Works by asking the model (data source).
	/// </summary>
	/// <remarks>Created on 08.08.2004</remarks>
    public sealed class WinFormsDataSourceListFillState : AbstractWinFormsState
	{
		/// <summary> The ListControl whose data are checked, can be <c>null</c>.</summary>
		private readonly ListControl _listControl;

		/// <summary> The DataGrid whose data are checked, can be <c>null</c>.</summary>
		private readonly DataGrid _gridControl;

		/// <summary> The object to handle selection and positioning in DataGrid.</summary>
		private BindingManagerBase _bindingManager;

		/// <summary>The minimum number of data to consider the control as *filled*. </summary>
		private readonly int _threshold;

		#region constructors

		/// <summary>
		/// Create new state that watches a <see cref="ListControl"/> if setting new data source updates
		/// the state. 
		/// </summary>
		/// <param name="pControl">File in this control will be watched.</param>
		public WinFormsDataSourceListFillState(ListControl pControl)
			: this(pControl, 1) {}

		/// <summary>
		/// Create new state that watches a <see cref="System.Windows.Forms.ListControl"/> if setting new 
		/// data source updates the state. 
		/// </summary>
		/// <param name="pControl">File in this control will be watched.</param>
		/// <param name="pThreshold">The minimum number of data to consider the control as
		/// ``filled''.</param>
		public WinFormsDataSourceListFillState(ListControl pControl, int pThreshold)
			: base(pControl)
		{
			// Exactly one of _listControl and _gridControl is set, and the other stays null;
			// InternalState and SetReason use that.
			this._listControl = pControl;
			this._threshold = pThreshold;
			// The list constructor hooks DataSourceChanged, so setting a new data source
			// re-evaluates this state.
			this.IsEnabledInternal = this.InternalState;
			pControl.DataSourceChanged += HandlePostionChanged;
		}

		/// <summary>
		/// Create new state that watches a <see cref="System.Windows.Forms.DataGrid"/> whether pager updates
		/// the state.  
		/// </summary>
		/// <param name="pControl">File in this control will be watched.</param>
		public WinFormsDataSourceListFillState(DataGrid pControl)
			: this(pControl, 1) {}
  
		/// <summary>
		/// Create new state that watches a <see cref="System.Windows.Forms.DataGrid"/> whether pager updates
		/// the state.  
		/// </summary>
		/// <param name="pControl">File in this control will be watched</param>
		/// <param name="pThreshold">The minimum number of data to consider the control as ``filled''</param>
		/// <exception cref="ArgumentException">if threshold is greater than 1</exception>
		public WinFormsDataSourceListFillState(DataGrid pControl, int pThreshold)
			: base(pControl)
		{
			// A threshold of 0 or less is accepted; with it the state is always true, since rows
			// is at least 0.
			if (pThreshold > 1)
			{
				throw new ArgumentException("FIXME: only threashold=1 supported");
			}

			this._gridControl = pControl;
			this._threshold = pThreshold;
						
			this.IsEnabledInternal = this.InternalState;
			// Needs the grid's BindingContext; if that is null, no position events are hooked
			// until the data source changes.
			UpdateBindingManager();
			pControl.DataSourceChanged += HandleDataSourceChanged;
		}
		#endregion

		#region getter

		/// <returns>The minimum number of items for a state change to xxx.</returns>
		public int Threshold
		{
			get
			{
				return this._threshold;
			}
		}
		#endregion

		#region hook methods

		/// <seealso cref="AbstractWinFormsState.InternalState"/>
		protected override bool InternalState
		{
			get
			{
				int rows = 0;

				if (_listControl != null)
				{
					// An IListSource is counted through its list; any other source that is not
					// an ICollection counts as 0.
					IListSource listSource = _listControl.DataSource as IListSource;
					ICollection data = (listSource != null)
						? listSource.GetList() : _listControl.DataSource as ICollection;
					rows = (data == null) ? 0 : data.Count;  
				}
				else
				{
					if (_gridControl != null)
					{
						IBindingList bindingListDataSource = _gridControl.DataSource as IBindingList;
						IList listDataSource = _gridControl.DataSource as IList;
						DataSet dataSetDataSource = _gridControl.DataSource as DataSet;
						DataTable dataTableDataSource = _gridControl.DataSource as DataTable;
						IListSource listSourceDataSource = _gridControl.DataSource as IListSource;

						// in the case a DataSet is bound, we need to fetch the Table again
						if (dataSetDataSource != null) 
						{
							// With a DataSet, DataMember names the table; if there is no such
							// table, the IListSource branch below counts the first list instead.
							DataTable possibleDataTable = dataSetDataSource.Tables[_gridControl.DataMember];
							if (possibleDataTable != null) 
							{
								dataTableDataSource = possibleDataTable;
							}  
						}

						// check for type of data source and get number of rows if possible
						if (dataTableDataSource != null) 
						{
							rows = dataTableDataSource.Rows.Count;
						} 
						else if (listSourceDataSource != null) 
						{
							if (listSourceDataSource.ContainsListCollection)
							{
								IList dataLists = listSourceDataSource.GetList();
								// When the source holds several lists, only the first is counted.
								if ((dataLists != null) && (dataLists.Count > 0))
								{
									IList dataList = (IList)dataLists[0];
									rows = dataList.Count;
								}
							}
							else
							{
								IList data = listSourceDataSource.GetList();

								if (data != null)
								{
									rows = data.Count;
								}
							}
						} 
						else 
						{
							if (bindingListDataSource != null)
							{
								rows = bindingListDataSource.Count;
							} 
							else if (listDataSource != null) 
							{
								rows = listDataSource.Count;
							} 
							else 
							{
								// Fallback when the source is unknown: counts 1 if a row is
								// current, else 0, so it works only with a threshold of 1.
								rows = (_gridControl.CurrentRowIndex == -1) ? 0 : 1;
							}
						}
					} 
				}
				// For example, threshold 3 with 2 rows gives false, and with 3 rows gives true.
				return rows >= _threshold;
			}
		}
		
		/// <summary>
		/// <see cref="AbstractWinFormsState.SetReason()"/>.
		/// </summary>
		protected override void SetReason()
		{
			if (_listControl == null)
			{
                this.ChangeReasonInternal = _gridControl;
			}
			else
			{
			    this.ChangeReasonInternal = _listControl;
			}
		}

		/// <summary>
		/// This method updates the internals of the binding manager, triggered by the widget of this
		/// state.
		/// </summary>
		private void  UpdateBindingManager()
		{
			BindingContext context = _gridControl.BindingContext;
			BindingManagerBase newBindingManager = null;

			if (context != null)
			{
				newBindingManager =
					context[this._gridControl.DataSource, this._gridControl.DataMember];
			}

			// Resubscribes only when the manager changes, so one manager never gets the handler
			// twice.
			if (!Equals(_bindingManager,newBindingManager))
			{
				if (_bindingManager != null)
				{
					// Unsubscribed first so the old manager stops pointing at this state.
					_bindingManager.PositionChanged -= HandlePostionChanged;
				}
				if (newBindingManager != null)
				{
					newBindingManager.PositionChanged += HandlePostionChanged;
				}
				_bindingManager = newBindingManager;
			}
		}
		#endregion

		#region eventhandler

		/// <summary>
		/// Checks the state resulting from events triggered by this state's widget.
		/// </summary>
		/// <param name="sender"><see cref="ListControl"/> or <see cref="DataGrid"/>.</param>
		/// <param name="args"><see cref="EventArgs"/>.</param>
		private void HandlePostionChanged (object sender, EventArgs args)
		{
			CheckStateChange();
		}

		/// <summary>
		/// Rebinds to the grid's new data source and checks the state.
		/// </summary>
		/// <param name="sender"><see cref="DataGrid"/>.</param>
		/// <param name="args"><see cref="EventArgs"/>.</param>
		private void HandleDataSourceChanged (object sender, EventArgs args)
		{
			UpdateBindingManager();
			CheckStateChange();
		}

		#endregion
	}
}
