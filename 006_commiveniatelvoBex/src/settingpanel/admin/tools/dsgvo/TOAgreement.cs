/*
 * Holds the consent flags and text fields of one agreement and gives it value equality. Two
 * instances are equal when all seven boolean flags and all six string properties match, with two
 * null strings counting as equal. The hash code combines the same thirteen properties, so equal
 * instances hash alike. Every property is settable, so an instance's hash changes whenever a field
 * changes.
 */
using System;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo
{
    public class TOAgreement
    {
        public bool Store { get; set; }
        public bool Share { get; set; }
        public bool SocialMedia { get; set; }
        public bool Newsletter { get; set; }
        public bool OnlineMedia { get; set; }
        public bool PrintMedia { get; set; }
        public bool Intern { get; set; }
        public string TxtCopyrightHinweis { get; set; }
        public string TxtComment { get; set; }
        public string ValidFrom { get; set; }
        public string ValidTo { get; set; }
        public string TxtFormularDateiname { get; set; }
        public string TxtUrheber { get; set; }


        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means an instance of a derived type is never equal to a
            // TOAgreement, even with identical values.
            if (obj.GetType() != typeof(TOAgreement)) return false;
            return Equals((TOAgreement) obj);
        }

        private bool Equals(TOAgreement other)
        {

            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // The static object.Equals calls used for the strings return true when both are null
            // and otherwise compare string contents.
            return other.Store.Equals(Store) && other.Share.Equals(Share) && other.SocialMedia.Equals(SocialMedia) &&
                   other.Newsletter.Equals(Newsletter) && other.OnlineMedia.Equals(OnlineMedia) &&
                   other.PrintMedia.Equals(PrintMedia) && other.Intern.Equals(Intern) &&
                   Equals(other.TxtCopyrightHinweis, TxtCopyrightHinweis) && Equals(other.TxtComment, TxtComment)
                   && Equals(other.ValidFrom, ValidFrom) && Equals(other.ValidTo, ValidTo)
                   && Equals(other.TxtFormularDateiname, TxtFormularDateiname)
                   && Equals(other.TxtUrheber, TxtUrheber);
        }
        /// <summary>
        /// A null left operand equals only a null right operand; a non-null left operand falls
        /// through to Equals, which returns false for a null right operand.
        /// </summary>
        public static bool operator ==(TOAgreement obj1, TOAgreement obj2)
        {
            if (ReferenceEquals(obj1, null))
                return ReferenceEquals(obj2, null);
            return obj1.Equals(obj2);
        }

        public static bool operator !=(TOAgreement obj1, TOAgreement obj2)
        {
            // This mirrors operator ==, so != always gives the opposite of == for any pair,
            // including nulls.
            if (ReferenceEquals(obj1, null))
                return !ReferenceEquals(obj2, null);
            return !obj1.Equals(obj2);
        }
        public override int GetHashCode()
        {
            // Unchecked lets the repeated multiplication wrap around on overflow instead of
            // throwing when the build checks arithmetic.
            unchecked
            {
                int hashCode = Store.GetHashCode();
                // Each step multiplies the running value by 397 and XORs in the next property; for
                // example, Store true (1) and Share false (0) give 1 * 397 ^ 0 = 397.
                hashCode = (hashCode * 397) ^ Share.GetHashCode();
                hashCode = (hashCode * 397) ^ SocialMedia.GetHashCode();
                hashCode = (hashCode * 397) ^ Newsletter.GetHashCode();
                hashCode = (hashCode * 397) ^ OnlineMedia.GetHashCode();
                hashCode = (hashCode * 397) ^ PrintMedia.GetHashCode();
                hashCode = (hashCode * 397) ^ Intern.GetHashCode();
                // A null string contributes 0, which matches Equals treating two null strings as
                // equal.
                hashCode = (hashCode * 397) ^ (TxtCopyrightHinweis != null ? TxtCopyrightHinweis.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (TxtComment != null ? TxtComment.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ValidFrom != null ? ValidFrom.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ValidTo != null ? ValidTo.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (TxtFormularDateiname != null ? TxtFormularDateiname.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (TxtUrheber != null ? TxtUrheber.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
