/*
 * Shows a modal dialog where the user either keeps the current account or enters another login and
 * password, and returns that choice through StartAsUser. StartAsUser builds the dialog, blocks on
 * ShowDialog, and copies User, Domain and Password out only when the second radio option is
 * checked. The radio and text change handlers all route to EnableButtons, which keeps the Connect
 * button usable only when the input is complete. OnConnect checks the entered credentials against
 * the local machine or the domain through PrincipalContext before closing with OK.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices.AccountManagement;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex
{
	/// <summary>
	/// Supports elevation of admin rights for a different user
	/// </summary>
	public class DlgRestartAsDifferentUser : Form
	{
		static ILog Logger = LogManager.GetLogger(typeof(DlgRestartAsDifferentUser));

		protected DlgRestartAsDifferentUser()
		{
			using (LogManager.GetTracer(Logger))
			{
				InitializeComponent();
			}
		}

		/// <summary>
		/// Get the credentials for the user; if current use is to be used the credentials are empty.
		/// </summary>
		/// <param name="user"></param>
		/// <param name="domain"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		public static bool StartAsUser(out string user, out string domain, out string password)
		{
			using (LogManager.GetTracer(Logger))
			{
				user = domain = password = string.Empty;

				DlgRestartAsDifferentUser dlg = new DlgRestartAsDifferentUser();
				// Closing the window through its title bar also yields Cancel, so the caller gets
				// false just as with the Cancel button.
				if (dlg.ShowDialog() == DialogResult.Cancel)
				{
					return false;
				}

				// With the current user chosen, the result is true and all three out values stay
				// empty.
				if (!dlg.DifferentUser)
				{
					return true;
				}

				user = dlg.User;
				domain = dlg.Domain;
				password = dlg.Password;

				return true;
			}
		}



		public bool DifferentUser => _rdDifferentUser.Checked;

		public string User
		{
			get
			{
				// A login without a backslash is used whole as the user name, trimmed.
				if (!_txtLogin.Text.Contains(@"\"))
				{
					return _txtLogin.Text.Trim();
				}

				// For "CORP\ jdoe " this yields "jdoe"; any text after a second backslash is
				// ignored.
				string[] s = _txtLogin.Text.Split('\\');
				return s[1].Trim();
			}
		}

		public string Domain
		{
			get
			{
				if (!_txtLogin.Text.Contains(@"\"))
				{
					return string.Empty;
				}

				string[] d = _txtLogin.Text.Split('\\');
				// A leading "." selects the local machine, so ".\admin" gives an empty domain and
				// User "admin".
				return (d[0] != ".") ? d[0].Trim() : string.Empty;
			}
		}

		public string Password => _txtPassword.Text;

		void EnableButtons()
		{
			using (LogManager.GetTracer(Logger))
			{
				// Connect is enabled when the current user is chosen, or when both the login and
				// password are non-empty.
				_btnConnect.Enabled = (_rdCurrentUser.Checked) || ((!string.IsNullOrEmpty(_txtLogin.Text) && (!string.IsNullOrEmpty(_txtPassword.Text))));
			}
		}

		void RdDifferentUserCheckedChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_grpBoxAndererAnwender.Enabled = _rdDifferentUser.Checked;
				// Clearing the text fires the TextChanged handlers, and the final EnableButtons
				// call settles the button state.
				_txtLogin.Text = string.Empty;
				_txtPassword.Text = string.Empty;
				_btnConnect.Enabled = false;
				EnableButtons();
			}
		}

		void TxtLoginTextChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableButtons();
			}
		}

		void TxtPasswordTextChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableButtons();
			}
		}




		void RdCurrentUserCheckedChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableButtons();
			}
		}


		void OnCancel(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		void OnConnect(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				bool isValid = true;
				if (_rdDifferentUser.Checked)
				{
					ContextType contextType = ContextType.Machine;
					// Only a backslash login not starting with ".\" validates against the domain.
					// Plain names and ".\name" validate against local machine accounts.
					if (_txtLogin.Text.Contains(@"\") && (!_txtLogin.Text.StartsWith(@".\")))
					{
						contextType = ContextType.Domain;
					}

					using (PrincipalContext principalContext = new PrincipalContext(contextType))
					{
						// Only the name part after the backslash is passed; the domain is the
						// context's default one.
						isValid = principalContext.ValidateCredentials(User, Password);
					}
				}

				if (!isValid)
				{
					XMessageBox.Show($@"Kennung und/oder Passwort falsch{System.Environment.NewLine}Kennung: {User} {System.Environment.NewLine}Domain {Domain} {System.Environment.NewLine}Passwort {@"***"} ", @"Ungültige Zugangsdaten", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
					// The dialog stays open after a failed check, so the user can correct the
					// input and try again.
					return;
				}

				DialogResult = DialogResult.OK;
				Close();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRestartAsDifferentUser));
			this._btnCancel = new System.Windows.Forms.Button();
			this._btnConnect = new System.Windows.Forms.Button();
			this._rdCurrentUser = new System.Windows.Forms.RadioButton();
			this._rdDifferentUser = new System.Windows.Forms.RadioButton();
			this._grpBoxAndererAnwender = new System.Windows.Forms.GroupBox();
			this._txtPassword = new System.Windows.Forms.TextBox();
			this._txtLogin = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this._txtHint = new System.Windows.Forms.TextBox();
			this._grpBoxAndererAnwender.SuspendLayout();
			this.SuspendLayout();
			// 
			// _btnCancel
			// 
			this._btnCancel.Location = new System.Drawing.Point(398, 173);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(75, 23);
			this._btnCancel.TabIndex = 0;
			this._btnCancel.Text = "Abbrechen";
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// _btnConnect
			// 
			this._btnConnect.Location = new System.Drawing.Point(398, 203);
			this._btnConnect.Name = "_btnConnect";
			this._btnConnect.Size = new System.Drawing.Size(75, 23);
			this._btnConnect.TabIndex = 1;
			this._btnConnect.Text = "Anmelden";
			this._btnConnect.UseVisualStyleBackColor = true;
			this._btnConnect.Click += new System.EventHandler(this.OnConnect);
			// 
			// _rdCurrentUser
			// 
			this._rdCurrentUser.AutoSize = true;
			this._rdCurrentUser.Checked = true;
			this._rdCurrentUser.Location = new System.Drawing.Point(15, 123);
			this._rdCurrentUser.Name = "_rdCurrentUser";
			this._rdCurrentUser.Size = new System.Drawing.Size(303, 17);
			this._rdCurrentUser.TabIndex = 5;
			this._rdCurrentUser.TabStop = true;
			this._rdCurrentUser.Text = "Option 1 - aktuellen Anwender als Administrator verwenden";
			this._rdCurrentUser.UseVisualStyleBackColor = true;
			this._rdCurrentUser.CheckedChanged += new System.EventHandler(this.RdCurrentUserCheckedChanged);
			// 
			// _rdDifferentUser
			// 
			this._rdDifferentUser.AutoSize = true;
			this._rdDifferentUser.Location = new System.Drawing.Point(15, 144);
			this._rdDifferentUser.Name = "_rdDifferentUser";
			this._rdDifferentUser.Size = new System.Drawing.Size(228, 17);
			this._rdDifferentUser.TabIndex = 6;
			this._rdDifferentUser.Text = "Option 2 - folgenden Anwender verwenden";
			this._rdDifferentUser.UseVisualStyleBackColor = true;
			this._rdDifferentUser.CheckedChanged += new System.EventHandler(this.RdDifferentUserCheckedChanged);
			// 
			// _grpBoxAndererAnwender
			// 
			this._grpBoxAndererAnwender.Controls.Add(this._txtPassword);
			this._grpBoxAndererAnwender.Controls.Add(this._txtLogin);
			this._grpBoxAndererAnwender.Controls.Add(this.label5);
			this._grpBoxAndererAnwender.Controls.Add(this.label4);
			this._grpBoxAndererAnwender.Enabled = false;
			this._grpBoxAndererAnwender.Location = new System.Drawing.Point(32, 163);
			this._grpBoxAndererAnwender.Name = "_grpBoxAndererAnwender";
			this._grpBoxAndererAnwender.Size = new System.Drawing.Size(343, 73);
			this._grpBoxAndererAnwender.TabIndex = 7;
			this._grpBoxAndererAnwender.TabStop = false;
			// 
			// _txtPassword
			// 
			this._txtPassword.Location = new System.Drawing.Point(76, 39);
			this._txtPassword.Name = "_txtPassword";
			this._txtPassword.PasswordChar = '*';
			this._txtPassword.Size = new System.Drawing.Size(255, 20);
			this._txtPassword.TabIndex = 3;
			this._txtPassword.TextChanged += new System.EventHandler(this.TxtPasswordTextChanged);
			// 
			// _txtLogin
			// 
			this._txtLogin.Location = new System.Drawing.Point(76, 13);
			this._txtLogin.Name = "_txtLogin";
			this._txtLogin.Size = new System.Drawing.Size(255, 20);
			this._txtLogin.TabIndex = 2;
			this._txtLogin.TextChanged += new System.EventHandler(this.TxtLoginTextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(50, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Passwort";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 17);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(50, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Kennung";
			// 
			// _txtHint
			// 
			this._txtHint.BackColor = System.Drawing.SystemColors.Control;
			this._txtHint.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtHint.Location = new System.Drawing.Point(15, 12);
			this._txtHint.Multiline = true;
			this._txtHint.Name = "_txtHint";
			this._txtHint.ReadOnly = true;
			this._txtHint.Size = new System.Drawing.Size(458, 105);
			this._txtHint.TabIndex = 8;
			this._txtHint.Text = resources.GetString("_txtHint.Text");
			// 
			// DlgRestartAsDifferentUser
			// 
			this.AcceptButton = this._btnConnect;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(485, 247);
			this.Controls.Add(this._txtHint);
			this.Controls.Add(this._grpBoxAndererAnwender);
			this.Controls.Add(this._rdDifferentUser);
			this.Controls.Add(this._rdCurrentUser);
			this.Controls.Add(this._btnConnect);
			this.Controls.Add(this._btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgRestartAsDifferentUser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Benutzerwechsel mit Administrator Rechten";
			this._grpBoxAndererAnwender.ResumeLayout(false);
			this._grpBoxAndererAnwender.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		#region instance variables

		private System.ComponentModel.IContainer components;
		private Button _btnCancel;
		private Button _btnConnect;
		private RadioButton _rdCurrentUser;
		private RadioButton _rdDifferentUser;
		private GroupBox _grpBoxAndererAnwender;
		private TextBox _txtPassword;
		private TextBox _txtLogin;
		private Label label5;
		private Label label4;
		private TextBox _txtHint;

		#endregion
	}
}
