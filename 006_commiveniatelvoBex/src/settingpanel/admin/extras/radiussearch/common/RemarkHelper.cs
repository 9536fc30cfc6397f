/*
 * Builds and parses text of the form "label: value (remark)", so a value and its remark can share
 * one string.
 */
using System.Text;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common
{
    public static class RemarkHelper
    {
        /// <summary>
        /// An empty label gives an empty string, and an empty value still keeps "label: ". The
        /// bracket part is added only for a non-empty remark: remark "x", label "Ort", value "Bonn"
        /// gives "Ort: Bonn (x)".
        /// </summary>
        public static string CombineLabelValueRemark(this string remark, string label, string value)
        {
            if (string.IsNullOrEmpty(label)) return string.Empty;

            var sb = new StringBuilder(label);
            sb.Append(": ");
            if (!string.IsNullOrEmpty(value)) sb.Append(value);

            if (string.IsNullOrEmpty(remark)) return sb.ToString();

            sb.Append(" (");
            sb.Append(remark);
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Text not starting with "label: " is returned whole as the remark. Otherwise it splits at
        /// the first " (" and the first ")" after it: "Ort: Bonn (x)" gives content "Bonn (x)",
        /// value "Bonn" and remark "x". Without both markers, the whole content becomes the value.
        /// </summary>
        public static void SplitValueAndRemark(this string combined, string label, out string labelVal, out string remark)
        {
            string prefix = label + ": ";
            if (!combined.StartsWith(prefix))
            {
                labelVal = string.Empty;
                remark = combined;
                return;
            }

            string content = combined.Substring(prefix.Length);
            int rmBegin = content.IndexOf(" (", System.StringComparison.InvariantCulture);
            int rmEnd = -1;
            if (rmBegin >= 0)
            {
                rmBegin += " (".Length;
                rmEnd = content.IndexOf(")", rmBegin, System.StringComparison.InvariantCulture);
            }

            if(rmBegin < 0 || rmEnd < 0)
            {
                labelVal = content;
                remark = string.Empty;
                return;
            }
            labelVal = content.Substring(0, rmBegin - " (".Length);
            remark = content.Substring(rmBegin, rmEnd - rmBegin);
        }
    }
}
