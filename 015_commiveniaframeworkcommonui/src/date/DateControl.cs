using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using com.mivenia.framework.common.ui.date;

namespace com.mivenia.framework.common.ui.date
{
	public partial class DateControl : UserControl
	{
		#region private members
		/// <summary>
		/// Set only by DateControlSuspender; while true, Display does nothing until the suspender
		/// is disposed.
		/// </summary>
		bool _displayingSuspended = false;
		/// <summary>
		/// True while Display writes to the text box and picker, so the events those writes raise
		/// are not taken as user input.
		/// </summary>
		bool _controlsInitializing = false;
		#endregion

		#region construction
		public DateControl()
		{
			InitializeComponent();

			// Forward the inner text box's mouse and focus events so subscribers to this control's
			// own events see them.
			Control.MouseHover += OnMouseHover;
			Control.MouseClick += OnMouseClick;
			Control.MouseLeave += OnMouseLeave;
			Control.MouseCaptureChanged += OnMouseCaptureChanged;
			Control.MouseEnter += OnMouseEnter;
			Control.MouseMove += OnMouseMove;
			Control.MouseUp += TxtDateMouseUp;
			Control.Enter += OnEnter;
			Control.Leave += OnLeave;
			_picker.MouseHover += OnMouseHover;
			_picker.MouseLeave += OnMouseLeave;
			_picker.Enter += OnEnter;
			_picker.Leave += OnLeave;
			_picker.ValueChange += PickerValueChange;
		}
		#endregion

		#region public members
		[Bindable(true), DefaultValue("")]
		public string Description
		{
			get
			{
				//Make sure, _dataInformation is in sync with _control-Text.
				if (!_controlsInitializing)
				{
					// The out value replaces _dateInformation even when parsing fails.
					DateInformation.TryParse(Control.Text, out _dateInformation);
				}

				return _dateInformation.AsInformation;
			}
			set
			{
				// Clear the input error only for a non-null value; otherwise Display falls back to
				// the rejected text.
				_dateInformation = new DateInformation(value);

				//Text has been set: remove input error.
				if (!_dateInformation.IsNull)
				{
					ClearError();
				}

				Display();

				//Changed content.
				OnContentChanged();
			}
		}

		public void Clear()
		{
			//If there is nothing to clear: ignore.
			if (_dateInformation == DateInformation.None)
			{
				return;
			}

			//Remove any error
			ClearError();

			//Clear content
			_dateInformation = DateInformation.None;
			Display();

			//Broadcast the change.
			OnContentChanged();
		}

		public void ClearError()
		{
			_textBoxInput = string.Empty;
		}

		/// <summary>
		/// Content contains the description, or the raw text if it has a syntax error.
		/// </summary>
		public string Content
		{
			get
			{
				if (!HasSyntaxError)
				{
					return Description;
				}

				//Enforce showing syntax error.
				return Control.Text;
			}
		}

		public TextBox Control
		{
			get
			{
				// Every access overwrites the text box name with this control's Name, replacing
				// the designer-assigned name.
				_control.Name = this.Name;
				return _control;
			}
			private set
			{
				_control = value;
			}
		}

		#region overridden members

		public override Color BackColor
		{
			get
			{
				return Control.BackColor;
			}
			set
			{
				base.BackColor = value;

				Control.BackColor = value;
				_picker.BackColor = value;
			}
		}

		/// <summary>
		/// These hide the base members with new, so only calls made through the DateControl type
		/// reach them.
		/// </summary>
		public new bool Enabled
		{
			get
			{
				return Control.Enabled;
			}
			set
			{
				base.Enabled = value;

				Control.Enabled = value;
				_picker.Enabled = value;
			}
		}

		public new bool Visible
		{
			get
			{
				return Control.Visible;
			}
			set
			{
				base.Visible = value;

				Control.Visible = value;
				_picker.Visible = value;
			}
		}
		#endregion

		/// <summary>
		/// Setter of tool-tip text.
		/// </summary>
		/// <param name="toolTip">Tool-Tip component</param>
		/// <param name="tipText">Test of tip.</param>
		public void SetToolTip(ToolTip toolTip, string tipText)
		{
			toolTip.SetToolTip(this, tipText);
			toolTip.SetToolTip(Control, tipText);
			toolTip.SetToolTip(_picker, tipText);
		}

		/// <summary>
		/// Has any syntax error.
		/// </summary>
		public bool HasSyntaxError
		{
			get
			{
				DateInformation di;
				return !DateInformation.TryParse(Control.Text, out di);
			}
		}

		/// <summary>
		/// Suspend all display-operations until object gets disposed.
		/// </summary>
		public IDisposable SuspendDisplay()
		{
			return new DateControlSuspender(this);
		}

		/// <summary>
		/// Event is fired after ANY content of control has changed.
		/// </summary>
		/// <remarks>
		/// <para>"Content changed" is different to "Text changed" because Text may be changed/partly with input pattern.</para>
		/// <para>For exact notification use the all-time consistent <see cref="Description"/>-value.</para>
		/// </remarks>
		public event EventHandler ContentChanged;
		

		// ReSharper disable once InconsistentNaming
		private void OnContentChanged()
		{
			if (ContentChanged != null)
			{
				ContentChanged(this, EventArgs.Empty);
			}
		}

		#endregion

		#region properties
		DateInformation _dateInformation = DateInformation.None;

		/// <summary>
		/// (Re-)set date/time-unsafe, without respecting _initializing.
		/// </summary>
		Nullable<DateTime> Date
		{
			get
			{
				return _dateInformation.ApproximatedDate;
			}
			set
			{
				// Rebuilt from year, month and day only, so any time of day is dropped. This
				// setter raises no ContentChanged; callers compare descriptions themselves.
				_dateInformation = value == null
					? DateInformation.None
					: new DateInformation((value).Value.Year, (value).Value.Month, (value).Value.Day);

				//Value set: remove input-error.
				if (value != null)
				{
					ClearError();
				}

				Display();
			}
		}
		#endregion

		#region event-handling

		#region text-control

		void OnLeave(object sender, EventArgs e)
		{
			OnLeave(e);
		}

		void OnEnter(object sender, EventArgs e)
		{
			OnEnter(e);
		}

		void OnMouseLeave(object sender, EventArgs e)
		{
			base.OnMouseLeave(e);
		}

		void OnMouseHover(object sender, EventArgs e)
		{
			base.OnMouseHover(e);
		}

		void OnMouseClick(object sender, MouseEventArgs e)
		{
			base.OnMouseClick(e);
		}

		void OnMouseMove(object sender, MouseEventArgs e)
		{
			base.OnMouseMove(e);
		}

		void OnMouseEnter(object sender, EventArgs e)
		{
			base.OnMouseEnter(e);
		}

		void OnMouseCaptureChanged(object sender, EventArgs e)
		{
			base.OnMouseCaptureChanged(e);
		}

		void PickerValueChange(DateTime date)
		{
			//No consequences during initialization.
			if(_controlsInitializing)
			{
				return;
			}

			//Collect description before changing anything.
			var descriptionBeforeChange = _dateInformation.AsInformation;

			//Change date according to picker.
			Date = date;

			//Collect description after changing anything.
			var descriptionAfterChange = _dateInformation.AsInformation;

			//Changed value?
			if(descriptionBeforeChange != descriptionAfterChange)
			{
				OnContentChanged();
			}
		}

		void TxtDateLeave(object sender, EventArgs e)
		{
			//No consequences during initialization.
			if(_controlsInitializing)
			{
				return;
			}

			DateInformation di;
			// Valid text is adopted and redisplayed in normalized form. Invalid text is kept in
			// _textBoxInput so Display shows it again instead of discarding it.
			if (DateInformation.TryParse(Control.Text, out di))
			{
				if (_dateInformation.AsInformation != di.AsInformation)
				{
					_dateInformation = di;
					OnContentChanged();
				}
				Display();
			}
			else
			{
				_textBoxInput = Control.Text;
			}
		}

		void TxtDateTextChanged(object sender, EventArgs e)
		{
			//No consequences during initialization.
			if(_controlsInitializing)
			{
				return;
			}

			// This fires on every keystroke, even while the text does not parse.
			OnContentChanged();
		}
		#endregion

		#region context-menu
		void TxtDateMouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Right)
			{
				return;
			}

			if(sender != Control)
			{
				return;
			}

			var p = new Point(e.X, e.Y);

			// Each hide item is enabled only while that part is present.
			_ctxMenuItemMonatAusblenden.Enabled = _dateInformation.Month != null;
			_ctxMenuItemTagAusblenden.Enabled = _dateInformation.Day != null;
			
			_contextMenu.Show(Control, p);
		}

		void MenuItemTagAusblendenClick(object sender, EventArgs e)
		{
			//At least one part must remain visible
			if(_dateInformation.NumberOfPartsAvailable < 2)
			{
				return;
			}

			_dateInformation.ClearDay();
			// Going through the Description setter redisplays and raises ContentChanged.
			Description = _dateInformation.AsInformation;
		}

		void MenuItemMonatAusblendenClick(object sender, EventArgs e)
		{
			//At least one part must remain visible
			if(_dateInformation.NumberOfPartsAvailable < 1)
			{
				return;
			}

			// The day goes first so a day never remains without a month.
			_dateInformation.ClearDay();
			_dateInformation.ClearMonth();
			Description = _dateInformation.AsInformation;
		}
		#endregion

		#endregion

		#region helper

		/// <summary>
		/// Make display consistent with current state.
		/// </summary>
		void Display()
		{
			//Display updates are suppressed.
			if (_displayingSuspended)
			{
				// While suspended, state still changes, but the text box and picker keep their old
				// values.
				return;
			}

			//During display, control-events were caused by display, but NOT by user-interaction.
			using (new ControlsSuspender(this))
			{
				//Display text-content.
				var text = Converter.ConvertToString<DateInformation>(_dateInformation);
				// When the date converts to empty text, any rejected input is shown instead.
				Control.Text = string.IsNullOrEmpty(text) ? _textBoxInput : text;

				//Display date-content.
				try
				{
					// DateTimePicker throws ArgumentOutOfRangeException outside MinDate..MaxDate;
					// the picker then keeps its previous value.
					_picker.Value = Date ?? DateTime.Today; 
				}
				catch (ArgumentOutOfRangeException)
				{
					//Expecting displaying today to die hard.
				}
			}
		}

		#region suspension

		/// <summary>
		/// Not nestable: Dispose always resets to false, so an inner suspender ends an outer one.
		/// </summary>
		class ControlsSuspender : IDisposable
		{
			readonly DateControl _parent;

			public ControlsSuspender(DateControl parent)
			{
				_parent = parent;
				parent.SetInitializing(true);
			}

			public void Dispose()
			{
				_parent.SetInitializing(false);
			}
		}

		class DateControlSuspender : IDisposable
		{
			readonly DateControl _parent;

			public DateControlSuspender(DateControl parent)
			{
				_parent = parent;
				parent._displayingSuspended = true;
			}

			public void Dispose()
			{
				_parent._displayingSuspended = false;
				// Redisplays once to catch up with changes made while suspended.
				_parent.Display();
			}
		}
		#endregion

		#endregion

		#region private members

		string _textBoxInput = string.Empty;

		#region destruction
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region setter
		public void SetInitializing(bool initializing)
		{
			_controlsInitializing = initializing;
			// Also suppresses the picker's ValueChange.
			_picker.SetInitializing(initializing);
		}
		#endregion

		#endregion
	}
}
