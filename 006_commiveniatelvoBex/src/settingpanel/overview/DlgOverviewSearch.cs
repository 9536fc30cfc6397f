/*
 * A settings panel that shows two clickable image tiles, each of which switches the configuration
 * dialog to another panel: the radius search or the individual query search. The constructor
 * builds the controls, registers the panel through Init for the current user and then attaches
 * German tooltips. The panel has no settings of its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.overview
{
  public class DlgOverviewSearch : SettingPanelBase
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOverviewSearch));

    private IContainer components;
    private FlowLayoutPanel flowLayoutPanel1;
    private XPictureBox _btnRadiusSearch;
    private XPictureBox _btnQuerySearch;

    private void UpdateTooltips()
    {
      using (LogManager.GetTracer(Logger))
      {
        // Existing tooltips are cleared before the two tile descriptions are attached.
        ClearToolTips();
        AdditionalToolTip(_btnRadiusSearch, "Wechsel zur Umkreissuche" + Environment.NewLine + "Damit können Bilder mit Geokoordinaten zu einem Zentrum und" + Environment.NewLine + "Umkreis gesucht und auf Google Maps dargestellt werden.");
        AdditionalToolTip(_btnQuerySearch, "Wechsel zur individuellen Umkreissuche" + Environment.NewLine + "Damit können beliebige Suchen und Reports formuliert oder " + Environment.NewLine + "heruntergeladen und ausgeführt werden.");
      }
    }

    public DlgOverviewSearch()
    {
      using (LogManager.GetTracer(Logger))
      {
        // This must run before UpdateTooltips, because the tile fields stay null until the
        // controls are created.
        InitializeComponent();
        Init("Search_Overview", "mivenia-Classic", "Übersicht", DlgCfgManager.Instanz.CurrentUser);
        UpdateTooltips();
      }
    }

    public override string ToString()
    {
      return "Overview Search";
    }

    /// <summary>
    /// A new empty list is returned on every access, so the panel exposes nothing to store.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<ISetting> Settings => new System.Collections.Generic.List<ISetting>();

    private void BtnRadiusSearchClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The target panel name is resolved from the enum value, and the shared manager performs
        // the switch.
        DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_radiussearch), -1);
      }
    }

    private void BtnQuerySearchClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_query), -1);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // The designer container is released only on explicit disposal, not during finalization.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Both tiles sit in a fill-docked flow panel, so they wrap when the panel is narrowed.
    /// </summary>
    private void InitializeComponent()
    {
      flowLayoutPanel1 = new FlowLayoutPanel();
      _btnRadiusSearch = new XPictureBox();
      _btnQuerySearch = new XPictureBox();
      flowLayoutPanel1.SuspendLayout();
      ((ISupportInitialize)_btnRadiusSearch).BeginInit();
      ((ISupportInitialize)_btnQuerySearch).BeginInit();
      SuspendLayout();
      // 
      // flowLayoutPanel1
      // 
      flowLayoutPanel1.Controls.Add(_btnRadiusSearch);
      flowLayoutPanel1.Controls.Add(_btnQuerySearch);
      flowLayoutPanel1.Dock = DockStyle.Fill;
      flowLayoutPanel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
      flowLayoutPanel1.Location = new Point(0, 0);
      flowLayoutPanel1.Margin = new Padding(5);
      flowLayoutPanel1.Name = "flowLayoutPanel1";
      flowLayoutPanel1.Padding = new Padding(10);
      flowLayoutPanel1.Size = new Size(461, 256);
      flowLayoutPanel1.TabIndex = 1;
      // 
      // _btnRadiusSearch
      // 
      _btnRadiusSearch.Cursor = Cursors.Hand;
      _btnRadiusSearch.Image = Properties.Resources.Umkreissuche_64;
      _btnRadiusSearch.Label = "Umkreissuche";
      _btnRadiusSearch.Location = new Point(13, 13);
      _btnRadiusSearch.Name = "_btnRadiusSearch";
      _btnRadiusSearch.Size = new Size(100, 100);
      _btnRadiusSearch.SizeMode = PictureBoxSizeMode.CenterImage;
      _btnRadiusSearch.TabIndex = 6;
      _btnRadiusSearch.TabStop = false;
      _btnRadiusSearch.Click += BtnRadiusSearchClick;
      // 
      // _btnQuerySearch
      // 
      _btnQuerySearch.Cursor = Cursors.Hand;
      _btnQuerySearch.Image = Properties.Resources.query_48;
      _btnQuerySearch.Label = "Individuell";
      _btnQuerySearch.Location = new Point(119, 13);
      _btnQuerySearch.Name = "_btnQuerySearch";
      _btnQuerySearch.Size = new Size(100, 100);
      _btnQuerySearch.SizeMode = PictureBoxSizeMode.CenterImage;
      _btnQuerySearch.TabIndex = 7;
      _btnQuerySearch.TabStop = false;
      _btnQuerySearch.Click += BtnQuerySearchClick;
      // 
      // DlgOverviewSearch
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(461, 256);
      Controls.Add(flowLayoutPanel1);
      FormBorderStyle = FormBorderStyle.None;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "DlgOverviewSearch";
      Text = "dlgOption1";
      flowLayoutPanel1.ResumeLayout(false);
      ((ISupportInitialize)_btnRadiusSearch).EndInit();
      ((ISupportInitialize)_btnQuerySearch).EndInit();
      ResumeLayout(false);
    }
  }
}
