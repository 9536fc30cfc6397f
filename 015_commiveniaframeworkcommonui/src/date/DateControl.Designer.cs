using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui.date
{
	partial class DateControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private DatePicker _picker;
		private Panel _panel;
		private TextBox _control;
		private ContextMenuStrip _contextMenu;
		private ToolStripMenuItem _ctxMenuItemTagAusblenden;
		private ToolStripMenuItem _ctxMenuItemMonatAusblenden;
		private IContainer components = null;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._ctxMenuItemTagAusblenden = new System.Windows.Forms.ToolStripMenuItem();
			this._ctxMenuItemMonatAusblenden = new System.Windows.Forms.ToolStripMenuItem();
			this.Control = new System.Windows.Forms.TextBox();
			this._panel = new System.Windows.Forms.Panel();
			this._picker = new com.mivenia.framework.common.ui.date.DatePicker();
			this._contextMenu.SuspendLayout();
			this._panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _contextMenu
			// 
			this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ctxMenuItemTagAusblenden,
            this._ctxMenuItemMonatAusblenden});
			this._contextMenu.Name = "_contextMenu";
			this._contextMenu.Size = new System.Drawing.Size(182, 70);
			// 
			// _ctxMenuItemTagAusblenden
			// 
			this._ctxMenuItemTagAusblenden.Name = "_ctxMenuItemTagAusblenden";
			this._ctxMenuItemTagAusblenden.Size = new System.Drawing.Size(181, 22);
			this._ctxMenuItemTagAusblenden.Text = "Tag ausblenden";
			this._ctxMenuItemTagAusblenden.Click += new System.EventHandler(this.MenuItemTagAusblendenClick);
			// 
			// _ctxMenuItemMonatAusblenden
			// 
			this._ctxMenuItemMonatAusblenden.Name = "_ctxMenuItemMonatAusblenden";
			this._ctxMenuItemMonatAusblenden.Size = new System.Drawing.Size(181, 22);
			this._ctxMenuItemMonatAusblenden.Text = "Monat ausblenden";
			this._ctxMenuItemMonatAusblenden.Click += new System.EventHandler(this.MenuItemMonatAusblendenClick);
			// 
			// _txtDate
			// 
			this.Control.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Control.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Control.ContextMenuStrip = this._contextMenu;
			this.Control.Location = new System.Drawing.Point(1, 2);
			this.Control.Name = "_txtDate";
			this.Control.Size = new System.Drawing.Size(102, 13);
			this.Control.TabIndex = 0;
			this.Control.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Control.TextChanged += new System.EventHandler(this.TxtDateTextChanged);
			this.Control.Leave += new System.EventHandler(this.TxtDateLeave);
			// 
			// _panel
			// 
			this._panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._panel.BackColor = System.Drawing.Color.White;
			this._panel.Controls.Add(this._picker);
			this._panel.Location = new System.Drawing.Point(104, 0);
			this._panel.Name = "_panel";
			this._panel.Size = new System.Drawing.Size(14, 16);
			this._panel.TabIndex = 2;
			// 
			// _picker
			// 
			this._picker.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._picker.Location = new System.Drawing.Point(-6, -3);
			this._picker.Name = "_picker";
			this._picker.Size = new System.Drawing.Size(22, 20);
			this._picker.TabIndex = 1;
			this._picker.TabStop = false;
			// 
			// DateControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._panel);
			this.Controls.Add(this.Control);
			this.MaximumSize = new System.Drawing.Size(0, 16);
			this.MinimumSize = new System.Drawing.Size(120, 16);
			this.Size = new System.Drawing.Size(120, 16);
			this._contextMenu.ResumeLayout(false);
			this._panel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
