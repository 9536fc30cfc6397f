using com.mivenia.minoVan;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog;

/// <summary>
/// Dialog for renaming a thesaurus term: the new-term dialog, filled with the current text; OK stays
/// disabled while the text matches an existing node or fails the spell check.
/// </summary>
public class DlgRenameNode : DlgNewNode
{
	public DlgRenameNode(DlgThesaurus parent, string node, MinoVan thesaurus) : base(parent, thesaurus)
	{
		Text = "Begriff umbenennen";
		textBox1.Text = node;
	}

	public string RenamedNode => NewNode;
}
