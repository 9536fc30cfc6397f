/*
 * A modeless progress window placed over a parent form. While it is loaded it disables the
 * parent's enabled top-level controls, and it re-enables them on cancel or on IDisposable.Dispose.
 * Each public setter posts its work to the UI thread with BeginInvoke when called from another
 * thread, and the caller does not wait. Large maxima are scaled down: the bar's maximum becomes
 * maximum/5, and only every fifth PerformStep moves it. A maximum of 0 switches the bar to marquee
 * style. Once the value reaches the maximum, the window hides and all later steps are ignored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog;

public class DlgProgress : Form, IDisposable
{
	public delegate void AbbruchDelegate();

	private delegate void SetProgressMaxDelegate(int maximum);

	private delegate void SetStepDelegate(string step);

	private delegate void PerformStepDelegate();

	private delegate void EnableControlDelegate(Control c, bool b);

	private readonly Form _parent;

	private AbbruchDelegate _abbruchDelegate;

	/// <summary>
	/// Stays 1 unless the maximum exceeds 5; for a maximum of 100 it becomes 20.
	/// </summary>
	private int _skalierung = 1;

	/// <summary>
	/// Counts the steps swallowed since the bar last advanced.
	/// </summary>
	private int _skalierungsPuffer;

	/// <summary>
	/// Once set, PufferPerformStep returns true, so every later step does nothing.
	/// </summary>
	private bool _completed;

	private const int StepPuffer = 5;

	/// <summary>
	/// Holds only the controls that were enabled at load time, so EnableParent does not enable
	/// anything that was already disabled.
	/// </summary>
	private readonly List<Control> _controlsOfParent = new List<Control>();

	private IContainer components;

	private Button _btnCancel;

	private ProgressBar _progressBar;

	private Label _lblProgress;

	private Label _lblCaption;

	public bool AutoHide { get; set; } = true;


	public DlgProgress(Form parent)
	{
		_parent = parent;
		Load += ProgressLoad;
		InitializeComponent();
		// Centres the window over the parent in screen coordinates. The Show call below fires
		// Load, which runs ProgressLoad.
		int num = (parent.Width - base.Width) / 2;
		int num2 = (parent.Height - base.Height) / 2;
		base.Left = parent.Left + num;
		base.Top = parent.Top + num2;
		Show();
	}

	private void EnableParent()
	{
		foreach (Control item in _controlsOfParent)
		{
			EnableControl(item, b: true);
		}
	}

	private void ProgressLoad(object sender, EventArgs e)
	{
		foreach (Control control in _parent.Controls)
		{
			if (control.Enabled)
			{
				_controlsOfParent.Add(control);
				EnableControl(control, b: false);
			}
		}
	}

	private static void EnableControl(Control c, bool b)
	{
		if (c.InvokeRequired)
		{
			c.BeginInvoke(new EnableControlDelegate(EnableControl), c, b);
		}
		else
		{
			c.Enabled = b;
		}
	}

	public AbbruchDelegate AbbruchMethode
	{
		set
		{
			_abbruchDelegate = value;
		}
	}

	public int Maximum
	{
		get
		{
			return _progressBar.Maximum;
		}
		set
		{
			SetMaximum(value);
		}
	}

	public int Value
	{
		get
		{
			return _progressBar.Value;
		}
		set
		{
			SetValue(value);
		}
	}

	public void PerformStep(string stepText)
	{
		performStep(stepText);
	}

	public void PerformStep()
	{
		performStep();
	}

	public string ProgressText
	{
		set
		{
			SetText(value);
		}
	}

	public string ProgressCaption
	{
		set
		{
			SetCaption(value);
		}
	}

	private void SetMaximum(int maximum)
	{
		if (_progressBar.InvokeRequired)
		{
			_progressBar.BeginInvoke(new SetProgressMaxDelegate(SetMaximum), maximum);
			return;
		}
		if (maximum == 0)
		{
			// Returns before the scale or the bar values are touched, so an earlier scale stays in
			// effect.
			_progressBar.Style = ProgressBarStyle.Marquee;
			return;
		}
		if (maximum > 5)
		{
			_skalierung = maximum / 5;
		}
		else
		{
			_skalierung = 1;
		}
		_progressBar.Style = ProgressBarStyle.Blocks;
		// For a maximum of 100: scale 20, bar maximum 20, and 5 calls per block, so 100 calls fill
		// the bar. For a maximum of 7: 7/5 is 1, so the bar maximum stays 7.
		_progressBar.Maximum = ((_skalierung > 1) ? _skalierung : maximum);
		_progressBar.Step = 1;
		_progressBar.Value = 0;
	}

	private void SetValue(int val)
	{
		if (_progressBar.InvokeRequired)
		{
			_progressBar.BeginInvoke(new SetProgressMaxDelegate(SetValue), val);
		}
		else
		{
			// Caller values are given in raw units; e.g. scale 20 and value 40 show block 8.
			_progressBar.Value = (_skalierung > 1) ? val / StepPuffer : val;
		}
	}

	private bool PufferPerformStep()
	{
		// Processing pending messages lets a click on Cancel be handled even while steps run on
		// the UI thread.
		Application.DoEvents();
		if (_completed)
		{
			return true;
		}
		if (_skalierung > 1)
		{
			// With a scale above 1, calls 1 to 4 return true, and the fifth resets the counter and
			// lets the step through.
			_skalierungsPuffer++;
			if (_skalierungsPuffer < StepPuffer)
			{
				return true;
			}
			_skalierungsPuffer = 0;
		}
		return false;
	}

	private void performStep(string step)
	{
		if (_progressBar.InvokeRequired)
		{
			_progressBar.BeginInvoke(new SetStepDelegate(performStep), step);
			return;
		}
		if (PufferPerformStep())
		{
			return;
		}
		_lblProgress.Text = step;
		_lblProgress.Refresh();
		_progressBar.PerformStep();
		Refresh();
		HandleAutoHide();
	}

	private void performStep()
	{
		if (_progressBar.InvokeRequired)
		{
			_progressBar.BeginInvoke(new PerformStepDelegate(performStep));
			return;
		}
		if (PufferPerformStep())
		{
			return;
		}
		_progressBar.PerformStep();
		_progressBar.Refresh();
		Refresh();
		HandleAutoHide();
	}

	private void HandleAutoHide()
	{
		if (_progressBar.Maximum <= _progressBar.Value)
		{
			_completed = true;
		}
		// _completed is set on the same condition just above, so the window hides at completion
		// whether or not AutoHide is true.
		if ((AutoHide || _completed) && _progressBar.Maximum <= _progressBar.Value)
		{
			Hide();
		}
	}

	private void SetText(string step)
	{
		if (_lblProgress.InvokeRequired)
		{
			_lblProgress.BeginInvoke(new SetStepDelegate(SetText), step);
			return;
		}
		_lblProgress.Text = step;
		_lblProgress.Refresh();
	}

	private void SetCaption(string s)
	{
		if (_lblCaption.InvokeRequired)
		{
			_lblCaption.BeginInvoke(new SetStepDelegate(SetCaption), s);
			return;
		}
		_lblCaption.Text = s;
		_lblCaption.Refresh();
	}

	private void BtnCancelClick(object sender, EventArgs e)
	{
		// The abort callback runs before the parent is re-enabled and the window closes.
		_abbruchDelegate?.Invoke();
		EnableParent();
		Close();
	}

	void IDisposable.Dispose()
	{
		// Disposing through a using block re-enables the parent controls and closes the window.
		EnableParent();
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		_btnCancel = new System.Windows.Forms.Button();
		_progressBar = new System.Windows.Forms.ProgressBar();
		_lblProgress = new System.Windows.Forms.Label();
		_lblCaption = new System.Windows.Forms.Label();
		SuspendLayout();
		_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		_btnCancel.Location = new System.Drawing.Point(363, 57);
		_btnCancel.Name = "_btnCancel";
		_btnCancel.Size = new System.Drawing.Size(75, 23);
		_btnCancel.TabIndex = 0;
		_btnCancel.Text = "Abbrechen";
		_btnCancel.UseVisualStyleBackColor = true;
		_btnCancel.Click += new System.EventHandler(BtnCancelClick);
		_progressBar.Location = new System.Drawing.Point(15, 57);
		_progressBar.Name = "_progressBar";
		_progressBar.Size = new System.Drawing.Size(333, 23);
		_progressBar.TabIndex = 1;
		_lblProgress.Location = new System.Drawing.Point(15, 28);
		_lblProgress.Name = "_lblProgress";
		_lblProgress.Size = new System.Drawing.Size(423, 19);
		_lblProgress.TabIndex = 2;
		_lblProgress.Text = "Text";
		_lblCaption.AutoSize = true;
		_lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		_lblCaption.Location = new System.Drawing.Point(15, 9);
		_lblCaption.Name = "_lblCaption";
		_lblCaption.Size = new System.Drawing.Size(41, 13);
		_lblCaption.TabIndex = 3;
		_lblCaption.Text = "label1";
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		CancelButton = _btnCancel;
		ClientSize = new System.Drawing.Size(451, 92);
		ControlBox = false;
		Controls.Add(_lblCaption);
		Controls.Add(_lblProgress);
		Controls.Add(_progressBar);
		Controls.Add(_btnCancel);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "Progress";
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		TopMost = true;
		ResumeLayout(false);
		PerformLayout();
	}
}
