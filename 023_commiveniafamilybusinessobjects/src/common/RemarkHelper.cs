/*
 * Joins and splits text of the form "label: value (remark)", so a value and its remark can be
 * stored as one string and recovered later.
 */
using System;
using System.Linq;
using System.Text;

namespace com.mivenia.family.businessobjects.common
{
    public static class RemarkHelper
    {
        public static string CombineLabelValueRemark(this string remark, string label, string value)
        {
            // An empty label yields an empty string even when a value or remark is given. For
            // example, label Born, value 1900 and remark approx give "Born: 1900 (approx)".
            if (string.IsNullOrEmpty(label))
                return string.Empty;
            StringBuilder builder = new StringBuilder(label);
            builder.Append(": ");
            if (!string.IsNullOrEmpty(value))
                builder.Append(value);
            if (!string.IsNullOrEmpty(remark))
            {
                builder.Append(" (");
                builder.Append(remark);
                builder.Append(")");
            }
            return builder.ToString();
        }
        public static void SplitValueAndRemark(this string combined, string label, out string labelVal, out string remark)
        {
            string prefix = label + ": ";
            // Text without the prefix is taken entirely as the remark; combined must not be null.
            if (!combined.StartsWith(prefix))
            {
                labelVal = string.Empty;
                remark = combined;
                return;
            }

            string valueAndRemark = combined.Substring(prefix.Length);
            int idxRemarkStarts = valueAndRemark.IndexOf(" (", StringComparison.InvariantCulture);
            int idxRemarkEnds = -1;
            if (idxRemarkStarts >= 0)
            {
                idxRemarkStarts += " (".Length;
                idxRemarkEnds = valueAndRemark.IndexOf(")", idxRemarkStarts, StringComparison.InvariantCulture);
            }
            if (idxRemarkStarts < 0 || idxRemarkEnds < 0)
            {
                labelVal = valueAndRemark;
                remark = string.Empty;
            }
            else
            {
                // For "Born: 1900 (approx)", the remainder is "1900 (approx)" and " (" sits at
                // index 4, so the remark starts at 6 and ")" is at 12. That gives value "1900" and
                // remark "approx". A value containing " (" is split at its first occurrence.
                labelVal = valueAndRemark.Substring(0, idxRemarkStarts - " (".Length);
                remark = valueAndRemark.Substring(idxRemarkStarts, idxRemarkEnds - idxRemarkStarts);
            }

        }
    }
}
