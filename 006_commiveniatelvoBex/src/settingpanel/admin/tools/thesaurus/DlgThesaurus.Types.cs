/*
 * Declares the nested helper types of the thesaurus settings panel: a logger, a three-value enum,
 * two delegate signatures, a spelling-result holder and a tree-node comparer. SpellInfo gets its
 * state only from its constructors. Each constructor gives one of three results: a case-only
 * correction, an unknown word, or a correct spelling. NodeSorter orders tree nodes by their text.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus;
using com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.thesaurusservice;
using com.mivenia.framework.common.ui;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus
{
    public partial class DlgThesaurus : SettingPanelBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgThesaurus));


        private enum Ordnungsbegriff { Orte, Schlagworte, Kategorien }

        private delegate void SimulationDelegate(string begriff, string basis, string wurzel);

        private delegate void MethodStringDelegate(string step);



        /// <summary>
        /// The properties have private setters and are set only here, so a SpellInfo cannot change
        /// after it is built.
        /// </summary>
        private class SpellInfo
        {
            public bool CorrectSpell { get; private set; }
            public string CorrectWord { get; private set; }
            public bool OnlyCaseWrong { get; private set; }

            public SpellInfo(string s)
            {
                CorrectWord = s;
                OnlyCaseWrong = true;
                CorrectSpell = false;
            }

            public SpellInfo()
            {
                CorrectWord = "";
                OnlyCaseWrong = false;
                CorrectSpell = false;
            }

            /// <summary>
            /// The argument is never read, so passing false still gives CorrectSpell = true.
            /// </summary>
            public SpellInfo(bool b)
            {
                CorrectSpell = true;
                CorrectWord = "";
                OnlyCaseWrong = false;
            }
        }

        private class NodeSorter : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                var tx = x as TreeNode;
                var ty = y as TreeNode;

                // A null, non-TreeNode or empty-text argument compares as the empty string, so it
                // sorts before any node that has text.
                var s1 = String.Empty;
                var s2 = String.Empty;

                if (tx != null && !String.IsNullOrEmpty(tx.Text))
                {
                    s1 = tx.Text;
                }

                if (ty != null && !String.IsNullOrEmpty(ty.Text))
                {
                    s2 = ty.Text;
                }

                // The comparison is ordinal, so it is case-sensitive by character code. For
                // example, "Zug" sorts before "apfel" because 'Z' (90) is less than 'a' (97).
                return string.CompareOrdinal(s1, s2);

            }
        }
    }
}
