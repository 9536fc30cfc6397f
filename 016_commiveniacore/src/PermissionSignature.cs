/*
 * Encodes a user's rights as a colon-separated text signature and reads them back. Each rights
 * field is a bitmask whose bit i stands for the i-th entry of a fixed list:
 * Permission.Permissions, Permission.WebPermissions followed by Permission.AppPermissions, or
 * Core.VisibilityGroups. The order of these lists is therefore what gives each bit its meaning.
 * Signatures are built from a login, from bool lists or from checked list boxes, and every builder
 * ends in FormatSignature. They are decoded through GetBoolForSignature, which first runs
 * IsSignatureValid, and AddSignature decodes two signatures, ORs them field by field and
 * re-encodes the result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public class PermissionSignature
    {
        #region Konstanten

        private static readonly ILog Logger = LogManager.GetLogger(typeof(PermissionSignature));
        /// <summary>
        /// Positions of the fields after splitting on ':'. Position 0 holds the literal prefix
        /// "mivenia", so a well-formed signature has the seven parts that SignatureCountParts
        /// requires.
        /// </summary>
        private const int SignatureIdxWebPermission = 1;
        private const int SignatureIdxWebVisibility = 2;
        private const int SignatureIdxClassicPermission = 3;
        private const int SignatureIdxClassicVisibility = 4;
        /// <summary>
        /// The checksum field is the plain sum of the four rights fields, and the length field is
        /// the character count of the whole signature.
        /// </summary>
        private const int SignatureIdxChecksum = 5;
        private const int SignatureIdxLen = 6;
        private const int SignatureCountParts = 7;

        #endregion

        #region Signatur gültig

        /// <summary>
        /// Checks, in this order, the part count, the length field, the checksum number, the
        /// prefix, the four rights numbers and finally the checksum sum. The first failure logs a
        /// warning and returns false, and null or whitespace input returns false before anything is
        /// logged.
        /// </summary>
        public static bool IsSignatureValid(string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (StringTools.IsNullOrWhitespace(signature))
                    return false;

                Logger.DebugFormat("Prüfe Signatur {0}", signature);
                var signParts = signature.Trim().Split(':');

                //Format
                if (signParts.Length != SignatureCountParts)
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (parts): {0}", signature);
                    return false;
                }

                int sigLen;
                if (!int.TryParse(signParts[SignatureIdxLen], out sigLen))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (idxLen): {0}", signature);
                    return false;
                }

                // The stored length must equal the full string length, so adding or removing any
                // character makes the signature invalid.
                if (sigLen != signature.Length)
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (len): {0}", signature);
                    return false;
                }

                long sigChecksum;
                if (!long.TryParse(signParts[SignatureIdxChecksum], out sigChecksum))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (chk): {0}", signature);
                    return false;
                }

                //Erster Part
                if (!signParts[0].Equals("mivenia"))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (mivenia): {0}", signature);
                    return false;
                }

                long sigClassicPerm;
                if (!long.TryParse(signParts[SignatureIdxClassicPermission], out sigClassicPerm))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (idx1): {0}", signature);
                    return false;
                }

                long sigClassicVisibility;
                if (!long.TryParse(signParts[SignatureIdxClassicVisibility], out sigClassicVisibility))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (idx2): {0}", signature);
                    return false;
                }

                long sigWebPerm;
                if (!long.TryParse(signParts[SignatureIdxWebPermission], out sigWebPerm))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (idx3): {0}", signature);
                    return false;
                }

                long sigWebVisibility;
                if (!long.TryParse(signParts[SignatureIdxWebVisibility], out sigWebVisibility))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (idx4): {0}", signature);
                    return false;
                }

                // Example: "mivenia:1:2:3:4:10:21" passes, because 1+2+3+4 is 10 and the string is
                // 21 characters long.
                if (sigChecksum !=
                    sigClassicPerm + sigClassicVisibility + sigWebPerm + sigWebVisibility)
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (chksum); {0}", signature);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Each decoded array is empty when the signature fails validation; otherwise its length is
        /// the size of the matching list, as set in GetBoolForSignature.
        /// </summary>
        public static bool IsWebSignature(string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                return GetWebPermissionsForSignature(signature).Length > 0
                    || GetAppPermissionsForSignature(signature).Length > 0
                    || GetWebVisibilityForSignature(signature).Length > 0;
            }
        }

        /// <summary>
        /// Uses the same array-length test as IsWebSignature, applied to the two classic fields.
        /// </summary>
        public static bool IsClassicSignature(string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                return GetClassicPermissionsForSignature(signature).Length > 0 ||
                    GetClassicVisibilityForSignature(signature).Length > 0;
            }
        }

        #endregion

        #region Signaturen bearbeiten

        /// <summary>
        /// Returns signatureCurrent unchanged, with a warning, if either input is invalid.
        /// Otherwise the result carries every right that is set in either signature.
        /// </summary>
        public static string AddSignature(string signatureCurrent, string signatureAdd)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsSignatureValid(signatureCurrent))
                {
                    Logger.WarnFormat("Die Quellsignatur {0} ist nicht gültig", signatureCurrent);
                    return signatureCurrent;
                }

                if (!IsSignatureValid(signatureAdd))
                {
                    Logger.WarnFormat("Die zu addierende signatur {0} ist nicht gültig", signatureAdd);
                    return signatureCurrent;
                }

                //Signaturen
                var arrPermissionsClassicCur = GetClassicPermissionsForSignature(signatureCurrent);
                // App permission bits follow the web permission bits inside the same web field.
                // Concatenating the two decoded arrays therefore restores the field's full bit
                // order before merging.
                var arrPermissionsWebCur = GetWebPermissionsForSignature(signatureCurrent)
                    .Concat(GetAppPermissionsForSignature(signatureCurrent)).ToArray();
                var arrVisibilityGroupsClassicCur = GetClassicVisibilityForSignature(signatureCurrent);
                var arrVisibilityGroupsWebCur = GetWebVisibilityForSignature(signatureCurrent);

                var arrPermissionsClassicAdd = GetClassicPermissionsForSignature(signatureAdd);
                var arrPermissionsWebAdd = GetWebPermissionsForSignature(signatureAdd)
                    .Concat(GetAppPermissionsForSignature(signatureAdd)).ToArray();
                var arrVisibilityGroupsClassicAdd = GetClassicVisibilityForSignature(signatureAdd);
                var arrVisibilityGroupsWebAdd = GetWebVisibilityForSignature(signatureAdd);

                // The private overload takes the classic fields first, and it reorders them into
                // FormatSignature's web-first order.
                return GetPermissionSignature(
                    AddFlags(arrPermissionsClassicCur, arrPermissionsClassicAdd),
                    AddFlags(arrVisibilityGroupsClassicCur, arrVisibilityGroupsClassicAdd),
                    AddFlags(arrPermissionsWebCur, arrPermissionsWebAdd),
                    AddFlags(arrVisibilityGroupsWebCur, arrVisibilityGroupsWebAdd)
                );
            }
        }

        /// <summary>
        /// ORs second into first element by element, writing into first and returning that same
        /// array. Unequal lengths throw ArgumentOutOfRangeException. AddSignature decodes both
        /// signatures against the same lists, so their arrays match in length.
        /// </summary>
        private static bool[] AddFlags(bool[] first, IList<bool> second)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (first.Length != second.Count)
                    throw new ArgumentOutOfRangeException();

                for (var i = 0; i <= first.Length - 1; i++)
                {
                    first[i] = first[i] || second[i];
                }

                return first;
            }
        }
        #endregion

        #region Signaturberechnung

        #region Permissions

        /// <summary>
        /// Builds the signature from a login's current rights: each granted list entry adds 2 to
        /// the power of its position. Example: with permissions A, B and C and a login holding A
        /// and C, the classic field is 1 + 4 = 5. A login can be both a classic and a web user, and
        /// the fields for any role the login lacks stay 0.
        /// </summary>
        public static string GetPermissionSignature(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                int idx;

                //Initialisierungen
                long permissionSignatureClassic = 0;
                long visibilitySignatureClassic = 0;
                long permissionSignatureWeb = 0;
                long visibilitySignatureWeb = 0;

                //for Classic user
                if (Core.IsClassicUserLogin(login))
                {
                    Logger.InfoFormat("Erzeuge Signatur für den Classic User {0}", login);

                    idx = 0;
                    // The foreach order of Permission.Permissions fixes each permission's bit, and
                    // GetClassicPermissionsForSignature decodes in that same order.
                    foreach (string permission in Permission.Permissions)
                    {
                        if (Core.HasClassicUserPermission(login, permission))
                            permissionSignatureClassic += (long)Math.Pow(2, idx);
                        ++idx;
                    }

                    idx = 0;
                    foreach (string group in Core.VisibilityGroups)
                    {
                        if (Core.HasClassicUserVisibilityGroup(login, group))
                            visibilitySignatureClassic += (long)Math.Pow(2, idx);
                        ++idx;
                    }
                }

                //for web user
                if (!Core.IsWebuserLogin(login))
                    return FormatSignature(
                        permissionSignatureWeb, visibilitySignatureWeb,
                        permissionSignatureClassic, visibilitySignatureClassic
                    );

                Logger.InfoFormat("Erzeuge Signatur für den Web User {0}", login);

                idx = 0;
                foreach (string permission in Permission.WebPermissions)
                {
                    if (Core.HasWebuserPermission(login, permission))
                        permissionSignatureWeb += (long)Math.Pow(2, idx);
                    ++idx;
                }

                // idx is not reset here, so app permission bits continue after the web ones. With
                // three web permissions, the first app permission gets bit 3, value 8.
                foreach (string permission in Permission.AppPermissions)
                {
                    if (Core.HasAppuserPermission(login, permission))
                        permissionSignatureWeb += (long)Math.Pow(2, idx);
                    ++idx;
                }

                // Visibility groups start again at bit 0 because they go into a separate field.
                idx = 0;
                foreach (string group in Core.VisibilityGroups)
                {
                    if (Core.HasWebuserVisibilityGroup(login, group))
                        visibilitySignatureWeb += (long)Math.Pow(2, idx);
                    ++idx;
                }

                return FormatSignature(
                    permissionSignatureWeb, visibilitySignatureWeb,
                    permissionSignatureClassic, visibilitySignatureClassic
                );
            }
        }

        /// <summary>
        /// Uses the same encoding as the login overload but takes the flags directly: position i in
        /// each list becomes bit i, so [true, false, true] gives 5. AddSignature uses it to
        /// re-encode the merged flags.
        /// </summary>
        private static string GetPermissionSignature(
            IList<bool> arrPermissionsClassic, IList<bool> arrVisibilityGroupsClassic,
            IList<bool> arrPermissionsWeb, IList<bool> arrVisibilityGroupsWeb)
        {
            using (LogManager.GetTracer(Logger))
            {
                long permissionSignatureClassic = 0;
                long visibilitySignatureClassic = 0;
                long permissionSignatureWeb = 0;
                long visibilitySignatureWeb = 0;
                int idx;

                idx = 0;
                for (var i = 0; i <= arrPermissionsClassic.Count - 1; i++)
                {
                    if (arrPermissionsClassic[i])
                        permissionSignatureClassic += (long)Math.Pow(2, idx);
                    ++idx;
                }

                idx = 0;
                for (var i = 0; i <= arrVisibilityGroupsClassic.Count - 1; i++)
                {
                    if (arrVisibilityGroupsClassic[i])
                        visibilitySignatureClassic += (long)Math.Pow(2, idx);
                    ++idx;
                }

                idx = 0;
                for (var i = 0; i <= arrPermissionsWeb.Count - 1; i++)
                {
                    if (arrPermissionsWeb[i])
                        permissionSignatureWeb += (long)Math.Pow(2, idx);
                    ++idx;
                }

                idx = 0;
                for (var i = 0; i <= arrVisibilityGroupsWeb.Count - 1; i++)
                {
                    if (arrVisibilityGroupsWeb[i])
                        visibilitySignatureWeb += (long)Math.Pow(2, idx);
                    ++idx;
                }

                return FormatSignature(
                    permissionSignatureWeb, visibilitySignatureWeb,
                    permissionSignatureClassic, visibilitySignatureClassic);
            }

        }

        /// <summary>
        /// Encodes the checked state of four list boxes, where an item's position in its box
        /// becomes its bit. For decoding to mean the same rights, the items must be in the same
        /// order as the lists that the decoders use. Checked state is found with
        /// CheckedItems.Contains, so if two items are equal and one is checked, both count as
        /// checked.
        /// </summary>
        public static string GetPermissionSignature(
            CheckedListBox lstPermissionsClassic, CheckedListBox lstVisibilityGroupsClassic,
            CheckedListBox lstPermissionsWeb, CheckedListBox lstVisibilityGroupsWeb)
        {
            using (LogManager.GetTracer(Logger))
            {
                long permissionSignatureClassic = 0;
                long visibilitySignatureClassic = 0;
                long permissionSignatureWeb = 0;
                long visibilitySignatureWeb = 0;
                int idx;

                idx = 0;
                for (var i = 0; i <= lstPermissionsClassic.Items.Count - 1; i++)
                {
                    if (lstPermissionsClassic.CheckedItems.Contains(lstPermissionsClassic.Items[i]))
                        permissionSignatureClassic += (long)Math.Pow(2, idx);
                    ++idx;
                }

                idx = 0;
                for (var i = 0; i <= lstVisibilityGroupsClassic.Items.Count - 1; i++)
                {
                    if (lstVisibilityGroupsClassic.CheckedItems.Contains(lstVisibilityGroupsClassic.Items[i]))
                        visibilitySignatureClassic += (long)Math.Pow(2, idx);
                    ++idx;
                }

                idx = 0;
                for (var i = 0; i <= lstPermissionsWeb.Items.Count - 1; i++)
                {
                    if (lstPermissionsWeb.CheckedItems.Contains(lstPermissionsWeb.Items[i]))
                        permissionSignatureWeb += (long)Math.Pow(2, idx);
                    ++idx;
                }

                idx = 0;
                for (var i = 0; i <= lstVisibilityGroupsWeb.Items.Count - 1; i++)
                {
                    if (lstVisibilityGroupsWeb.CheckedItems.Contains(lstVisibilityGroupsWeb.Items[i]))
                        visibilitySignatureWeb += (long)Math.Pow(2, idx);
                    ++idx;
                }

                return FormatSignature(
                    permissionSignatureWeb, visibilitySignatureWeb,
                    permissionSignatureClassic, visibilitySignatureClassic);
            }
        }

        #endregion

        /// <summary>
        /// Decodes the web field against WebPermissions only. Bits above that list's size, which
        /// hold the app permissions, are dropped.
        /// </summary>
        public static bool[] GetWebPermissionsForSignature(string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                return GetBoolForSignature(signature, SignatureIdxWebPermission, Permission.WebPermissions);
            }
        }

        /// <summary>
        /// Decodes the web field against the web and app permissions together, then skips the web
        /// part, leaving one flag per app permission.
        /// </summary>
        public static bool[] GetAppPermissionsForSignature(string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                return GetBoolForSignature(signature, SignatureIdxWebPermission,
                        Permission.WebPermissions.Concat(Permission.AppPermissions))
                    .Skip(Permission.WebPermissions.Count()).ToArray();
            }
        }

        /// <summary>
        /// The web and classic visibility fields both decode against Core.VisibilityGroups, so
        /// their arrays have the same length.
        /// </summary>
        public static bool[] GetWebVisibilityForSignature(string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                return GetBoolForSignature(signature, SignatureIdxWebVisibility, Core.VisibilityGroups);
            }
        }

        public static bool[] GetClassicPermissionsForSignature(string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                return GetBoolForSignature(signature, SignatureIdxClassicPermission, Permission.Permissions);
            }
        }

        public static bool[] GetClassicVisibilityForSignature(string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                return GetBoolForSignature(signature, SignatureIdxClassicVisibility, Core.VisibilityGroups);
            }
        }

        /// <summary>
        /// Writes the four fields and their sum, then appends a length field that counts the whole
        /// result including itself. For fields 1, 2, 3 and 4, the text "mivenia:1:2:3:4:10" has 18
        /// characters, and 18 + 2 digits + 1 colon gives "mivenia:1:2:3:4:10:21".
        /// </summary>
        private static string FormatSignature(long webSignature, long webVisibilitySignature, long classicSignature, long classicVisibilitySignature)
        {
            using (LogManager.GetTracer(Logger))
            {
                var signstr = String.Format("mivenia:{0}:{1}:{2}:{3}:{4}",
                    webSignature,
                    webVisibilitySignature,
                    classicSignature,
                    classicVisibilitySignature,
                    webSignature + webVisibilitySignature + classicSignature + classicVisibilitySignature
                );

                int len = signstr.Length;
                return string.Format("{0}:{1}", signstr, len +
                       len.ToString(CultureInfo.InvariantCulture).Length + 1);
            }
        }

        #endregion

        #region Signatur parsen, Zugriffsrechte erfragen

        /// <summary>
        /// Tests one bit by masking. For val 5 and bit 2 the mask is 4, and 5 &amp; 4 is 4, so it
        /// returns true.
        /// </summary>
        private static bool IsBitSet(long val, int bit)
        {
            return (val & (1 << bit)) != 0;
        }

        /// <summary>
        /// Returns one flag per entry of strings, telling whether the bit at that entry's position
        /// is set in the chosen field. An invalid signature, an index outside 1 to 6 or an
        /// unparsable field each return an empty array.
        /// </summary>
        private static bool[] GetBoolForSignature(string signature, int index, IEnumerable<string> strings)
        {
            using (LogManager.GetTracer(Logger))
            {
                var sigList = new List<bool>();
                if (!IsSignatureValid(signature))
                    return sigList.ToArray();

                // The allowed range runs from the first rights field to the length field, so
                // position 0, the prefix, is rejected.
                if (index < SignatureIdxWebPermission || index > SignatureIdxLen)
                {
                    Logger.WarnFormat("ungültiger Signaturindex {0}", index);
                    return sigList.ToArray();
                }

                var x = signature.Trim().Split(':');

                var idx = 0;
                long v;
                if (!long.TryParse(x[index], out v))
                    return sigList.ToArray();

                // Only the count and order of strings matter, not their text. idx++ inside the
                // lambda gives the n-th entry bit n, and AddRange enumerates the sequence once, so
                // idx runs 0, 1, 2 and so on. Bits above the list size are ignored.
                sigList.AddRange(strings.Select(s => IsBitSet(v, idx++)));
                return sigList.ToArray();
            }
        }

        #endregion
    }
}
