namespace com.mivenia.telvoBex.settingpanel.options;

using System.ComponentModel;
using System.Windows.Forms;

using com.mivenia.framework.common.ui;

public partial class DlgOptionClassicDsgvo
{
	private static DlgOptionClassicDsgvo? _instance;
	private XTextBox _txtDsgvoAblageVerzeichnis;
	private IContainer? components;
	private GroupBox _groupAll;
	private GroupBox groupBox3;
	private Label label1;
	private FramelessImageButton _btnSelectDsgvoAblageVerzeichnis;
	private CheckBox _chkDsgvoKomponenteVerwenden;
	private LinkLabel _lblLizenzAnzeigen;
	private GroupBox _groupLinkLizenz;
	private GroupBox groupBox2;
	private LinkLabel _lblToolAnzeigen;
	private Label _lblEdition;
}
