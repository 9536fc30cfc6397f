using System;
using System.Collections.Generic;
using System.Text;

namespace com.mivenia.cmdline.text
{
    /// <summary>
    /// Usage text: heading, copyright, the pre-option lines and one line per option of an options
    /// object (names, "Required." and the help text of its attribute).
    /// </summary>
    public class HelpText
    {
        private readonly HeadingInfo _heading;
        private readonly List<string> _preOptionsLines = new List<string>();
        private readonly List<string> _optionLines = new List<string>();

        public HelpText(HeadingInfo heading)
        {
            _heading = heading;
        }

        /// <summary>
        /// Puts an empty line after each option line.
        /// </summary>
        public bool AdditionalNewLineAfterOption { get; set; }

        public CopyrightInfo Copyright { get; set; }

        public void AddPreOptionsLine(string line)
        {
            _preOptionsLines.Add(line);
        }

        public void AddOptions(object options)
        {
            var names = new List<string>();
            var texts = new List<string>();
            // Names and texts stay in the order GetOptions returns, so index i of both lists
            // belongs to one option.
            foreach (var option in BaseOptionAttribute.GetOptions(options.GetType()))
            {
                BaseOptionAttribute attribute = option.Value;
                names.Add("-" + attribute.ShortName + ", --" + attribute.LongName);
                texts.Add((attribute.Required ? "Required. " : string.Empty) + attribute.HelpText);
            }
            // The name column is as wide as the longest name of this call plus four: with '-h,
            // --help' (10) and '-o, --output' (12), every name is padded to 16 after two leading
            // spaces.
            int width = 0;
            foreach (string name in names)
            {
                width = Math.Max(width, name.Length);
            }
            for (int i = 0; i < names.Count; i++)
            {
                _optionLines.Add("  " + names[i].PadRight(width + 4) + texts[i]);
                if (AdditionalNewLineAfterOption)
                {
                    _optionLines.Add(string.Empty);
                }
            }
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            if (_heading != null)
            {
                text.AppendLine(_heading.ToString());
            }
            if (Copyright != null)
            {
                text.AppendLine(Copyright.ToString());
            }
            foreach (string line in _preOptionsLines)
            {
                text.AppendLine(line);
            }
            // The blank line before the options appears only when at least one option line exists.
            if (_optionLines.Count > 0)
            {
                text.AppendLine();
            }
            foreach (string line in _optionLines)
            {
                text.AppendLine(line);
            }
            return text.ToString();
        }

        public static implicit operator string(HelpText helpText)
        {
            return helpText.ToString();
        }
    }
}
