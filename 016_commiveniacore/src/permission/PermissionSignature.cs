/*
 * Encodes a user's classic and web permissions and visibility groups as a colon-separated text
 * signature. It also checks such signatures, decodes their fields back into flag arrays and merges
 * two of them. Encoding walks the lists from Permission and Core and sets bit i of a field when
 * the user holds entry i; decoding walks the same lists and reads bit i back, so both sides depend
 * on those lists keeping the same order and length. Every decode runs IsSignatureValid first, and
 * an invalid signature decodes to an empty array. FormatSignature is the single place that writes
 * the checksum and length fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core.permission
{
    /// <summary>
    /// A signature has seven colon-separated fields: "mivenia", web permissions, web visibility,
    /// classic permissions, classic visibility, checksum, total length. Each of the four middle
    /// fields is a decimal bit mask.
    /// </summary>
    public class PermissionSignature
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PermissionSignature));

        // Index 0, schema
        private const int SignatureIdxWebPermission = 1;
        private const int SignatureIdxWebVisibility = 2;
        private const int SignatureIdxClassicPermission = 3;
        private const int SignatureIdxClassicVisibility = 4;
        /// <summary>
        /// Holds the sum of the four mask fields; FormatSignature writes it and IsSignatureValid
        /// checks it.
        /// </summary>
        private const int SignatureIdxChecksum = 5;
        /// <summary>
        /// The full signature length in characters, counting this field's own digits and the colon
        /// before it.
        /// </summary>
        private const int SignatureIdxLen = 6;
        /// <summary>
        /// Index 0 holds the literal "mivenia", so seven parts in total.
        /// </summary>
        private const int SignatureCountParts = 7;

        /// <summary>
        /// Checks shape, not meaning: seven parts, the literal "mivenia" first, numeric fields, a
        /// length field equal to the string's length, and a checksum equal to the sum of the four
        /// masks. Each failure logs a warning and returns false. Null, empty or whitespace input
        /// returns false before anything is logged.
        /// </summary>
        public static bool IsSignatureValid(string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (signature.IsNullOrWhitespace())
                    return false;

                Logger.DebugFormat("Prüfe Signatur {0}", signature);

                // Trimming only affects the split; the length check below still measures the
                // untrimmed string, so surrounding whitespace makes the lengths differ.
                string[] parts = signature.Trim().Split(':');
                if (parts.Length != SignatureCountParts)
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (parts): {0}", signature);
                    return false;
                }

                int iLength;
                if (!Int32.TryParse(parts[SignatureIdxLen], out iLength))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (idxLen): {0}", signature);
                    return false;
                }

                // For example, "mivenia:0:0:0:0:0:20" is 20 characters long and passes this check.
                if (iLength != signature.Length)
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (len): {0}", signature);
                    return false;
                }

                long chk;

                if (!Int64.TryParse(parts[SignatureIdxChecksum], out chk))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (chk): {0}", signature);
                    return false;
                }

                if (!parts[0].Equals("mivenia"))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (mivenia): {0}", signature);
                    return false;
                }

                long idx1;
                long idx2;
                long idx3;
                long idx4;

                // The four masks are parsed in a different order from their field positions, but
                // only their sum is used, so the order changes nothing.
                if (!Int64.TryParse(parts[3], out idx1))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (idx1): {0}", signature);
                    return false;
                }

                if (!Int64.TryParse(parts[4], out idx2))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (idx2): {0}", signature);
                    return false;
                }

                if (!Int64.TryParse(parts[1], out idx3))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (idx3): {0}", signature);
                    return false;
                }

                if (!Int64.TryParse(parts[2], out idx4))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (idx4): {0}", signature);
                    return false;
                }

                // For example, masks 1, 2, 4 and 8 need a checksum of 15.
                if (chk != (idx1 + idx2 + idx3 + idx4))
                {
                    Logger.WarnFormat("ungültige mivenia-Signatur (chksum); {0}", signature);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Without checkEmpty, the result depends only on the signature being valid and the lists
        /// being non-empty, since a valid signature decodes to one flag per list entry. With
        /// checkEmpty, at least one web permission or web visibility bit must be set at a listed
        /// position. An invalid signature gives false either way.
        /// </summary>
        public static bool IsWebSignature(string signature, bool checkEmpty = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool[] p = GetWebPermissionsForSignature(signature);
                bool[] vg = GetWebVisibilityForSignature(signature);

                // alle sollen geprüft werden, da das Ergeignis verschiedene Permissions haben kann.
                // z.B. Bericht (Kann gelesen werden, Kann angelegt werden).
                if (!checkEmpty)
                    return (p.Length > 0) || (vg.Length > 0);
                else
                {
                    foreach (bool bWeb in p)
                    {
                        if (bWeb)
                            return true;
                    }
                    foreach (bool bVWeb in vg)
                    {
                        if (bVWeb)
                            return true;
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Same logic as IsWebSignature, applied to the classic permission and classic visibility
        /// fields.
        /// </summary>
        public static bool IsClassicSignature(string signature, bool checkEmpty = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool[] p = GetClassicPermissionsForSignature(signature);
                bool[] vg = GetClassicVisibilityForSignature(signature);

                // Prüfung auf keine leere signatur 
                if (!checkEmpty)
                    return (p.Length > 0) || (vg.Length > 0);
                else
                {
                    foreach (bool bWeb in p)
                    {
                        if (bWeb)
                            return true;
                    }
                    foreach (bool bVWeb in vg)
                    {
                        if (bVWeb)
                            return true;
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Merges two signatures by OR-ing each of the four masks flag by flag and re-encoding
        /// them, which recomputes the checksum and length. If either input is invalid,
        /// signatureCurrent comes back unchanged. The masks pass through flag arrays, so bits
        /// beyond the length of the matching list are dropped; for example, classic masks 3 and 4
        /// give 7 when that list has three or more entries.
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

                // X Parameter aus aktueller Signatur holen.
                bool[] pc = GetClassicPermissionsForSignature(signatureCurrent);
                bool[] pw = GetWebPermissionsForSignature(signatureCurrent);
                bool[] vc = GetClassicVisibilityForSignature(signatureCurrent);
                bool[] vw = GetWebVisibilityForSignature(signatureCurrent);

                // X Parameter aus "addiere signatur" holen.
                bool[] npc = GetClassicPermissionsForSignature(signatureAdd);
                bool[] npw = GetWebPermissionsForSignature(signatureAdd);
                bool[] nvc = GetClassicVisibilityForSignature(signatureAdd);
                bool[] nvw = GetWebVisibilityForSignature(signatureAdd);

                // Parameter der zu addierenden Signatur und der bestehenden Signatur
                // mit ODER verknüpfen.
                return GetPermissionSignature(AddFlags(pc, npc), AddFlags(vc, nvc), AddFlags(pw, npw), AddFlags(vw, nvw));
            }
        }

        /// <summary>
        /// ORs second into first in place and returns first itself, not a copy; for example,
        /// [true,false,false] with [false,false,true] gives [true,false,true]. Arrays of different
        /// length throw ArgumentOutOfRangeException. In AddSignature both sides are decoded against
        /// the same list, so their lengths match as long as that list keeps its length.
        /// </summary>
        private static bool[] AddFlags(bool[] first, IList<bool> second)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Bei unterschiedlichen Längen abrechen.
                if (first.Length != second.Count)
                    throw new ArgumentOutOfRangeException();

                for (int i = 0; i <= first.Length - 1; i++)
                    first[i] = first[i] || second[i];

                return first;
            }
        }

        /// <summary>
        /// Builds a signature for one login from the permission lookups in Core. isClassic alone
        /// picks which half is filled: classic permissions and visibility when true, or web and app
        /// permissions with web visibility when false; the other half stays 0. Core's own
        /// classification of the login only triggers a warning and never changes the result. A null
        /// or empty login fills nothing and yields "mivenia:0:0:0:0:0:20".
        /// </summary>
        public static string GetPermissionSignature(string login, bool isClassic)
        {
            using (LogManager.GetTracer(Logger))
            {
                int index;
                // alle Web-Rechte auf nicht gesetzt stellen (niemand)
                long webSignature = 0;
                // alle Web-Sichtbarkeitsgruppen auf "niemand" stellen 
                long webVisibilitySignature = 0;
                // alle Classic-Rechte auf nicht gesetzt stellen (niemand)
                long classicSignature = 0;
                // alle Classic-Sichtbarkeitsgruppen auf "niemand" stellen 
                long classicVisibilitySignature = 0;

                // doppelte Parameter "IsClassic"
                bool loginIsClassic = Core.IsClassicUserLogin(login);
                bool loginIsWeb = Core.IsWebuserLogin(login);
                // Never both true, and both false when login is null or empty.
                bool forceClassic = isClassic && !string.IsNullOrEmpty(login);
                bool forceWeb = !isClassic && !string.IsNullOrEmpty(login);

                if (!string.IsNullOrEmpty(login))
                {
                    if (forceClassic != loginIsClassic)
                        Logger.WarnFormat("Unstimmigkeiten bei Users {0} angegeben isClassic:{1} ermittelt:{2}", login, isClassic, loginIsClassic);

                    if (forceWeb != loginIsWeb)
                        Logger.WarnFormat("Unstimmigkeiten bei Users {0} angegeben isWeb:{1} ermittelt:{2}", login, !isClassic, loginIsWeb);
                }

                // Signatur für den Classic User erstellen - www Rechnte ignorieren
                if (forceClassic)
                {
                    Logger.InfoFormat("Erzeuge Signatur für den Classic User {0}", login);
                    // Bit i of the mask stands for entry i of Permission.Permissions; for example,
                    // holding entries 0 and 2 gives 1 + 4 = 5.
                    index = 0;
                    // gehe alle classic berechtigungen durch
                    foreach (string s in Permission.Permissions)
                    {
                        // hat der user das recht?
                        if (Core.HasClassicUserPermission(login, s))
                            classicSignature += Convert.ToInt64(Math.Pow(2, index));

                        index = index + 1;
                    }

                    index = 0;
                    // gehe alle classic Visibilitygruppen durch
                    foreach (string s in Core.VisibilityGroups)
                    {
                        // hat der user das recht?
                        if (Core.HasClassicUserVisibilityGroup(login, s))
                            classicVisibilitySignature += Convert.ToInt64(Math.Pow(2, index));

                        index = index + 1;
                    }
                }

                // Signatur für den Web User erstellen - classic Rechte ignorieren
                if (forceWeb)
                {
                    Logger.InfoFormat("Erzeuge Signatur für den Web User {0}", login);
                    // Web and app permissions share one mask, because index is not reset before
                    // the app loop; with three web permissions, the first app permission takes bit
                    // 3.
                    index = 0;
                    // gehe alle classic web berechtigungen durch
                    foreach (string s in Permission.WebPermissions)
                    {
                        // hat der user das recht?
                        if (Core.HasWebuserPermission(login, s))
                            webSignature += Convert.ToInt64(Math.Pow(2, index));

                        index = index + 1;
                    }

                    // gehe alle app web berechtigungen durch
                    foreach (string s in Permission.AppPermissions)
                    {
                        // hat der user das recht?
                        if (Core.HasAppuserPermission(login, s))
                            webSignature += Convert.ToInt64(Math.Pow(2, index));

                        index = index + 1;
                    }

                    // Web visibility uses the same Core.VisibilityGroups list as classic
                    // visibility, but writes a separate field.
                    index = 0;
                    // gehe alle Web Visibilitygruppen durch
                    foreach (string s in Core.VisibilityGroups)
                    {
                        // hat der user das recht?
                        if (Core.HasWebuserVisibilityGroup(login, s))
                            webVisibilitySignature += Convert.ToInt64(Math.Pow(2, index));

                        index = index + 1;
                    }
                }

                return FormatSignature(webSignature, webVisibilitySignature, classicSignature, classicVisibilitySignature);
            }
        }

        /// <summary>
        /// Re-encodes four flag lists into masks, setting bit i when entry i is true. The
        /// parameters run classic before web, while FormatSignature takes web first. A true entry
        /// at position 63 or higher makes Convert.ToInt64 throw OverflowException, since 2 to the
        /// 63 does not fit in a long.
        /// </summary>
        private static string GetPermissionSignature(IList<bool> arrPermissionsClassic, IList<bool> arrVisibilityGroupsClassic, IList<bool> arrPermissionsWeb, IList<bool> arrVisibilityGroupsWeb)
        {
            using (LogManager.GetTracer(Logger))
            {
                // alle Web-Rechte auf nicht gesetzt stellen (niemand)
                long webSignature = 0;
                // alle Web-Sichtbarkeitsgruppen auf "niemand" stellen 
                long webVisibilitySignature = 0;
                // alle Classic-Rechte auf nicht gesetzt stellen (niemand)
                long classicSignature = 0;
                // alle Classic-Sichtbarkeitsgruppen auf "niemand" stellen 
                long classicVisibilitySignature = 0;

                int index = 0;

                for (int i = 0; i <= arrPermissionsClassic.Count - 1; i++)
                {
                    if (arrPermissionsClassic[i])
                        classicSignature += Convert.ToInt64(Math.Pow(2, index));

                    index = index + 1;
                }

                index = 0;
                for (int i = 0; i <= arrVisibilityGroupsClassic.Count - 1; i++)
                {
                    if (arrVisibilityGroupsClassic[i])
                        classicVisibilitySignature += Convert.ToInt64(Math.Pow(2, index));

                    index = index + 1;
                }

                index = 0;
                for (int i = 0; i <= arrPermissionsWeb.Count - 1; i++)
                {
                    if (arrPermissionsWeb[i])
                        webSignature += Convert.ToInt64(Math.Pow(2, index));

                    index = index + 1;
                }

                index = 0;
                for (int i = 0; i <= arrVisibilityGroupsWeb.Count - 1; i++)
                {
                    if (arrVisibilityGroupsWeb[i])
                        webVisibilitySignature += Convert.ToInt64(Math.Pow(2, index));

                    index = index + 1;
                }

                return FormatSignature(webSignature, webVisibilitySignature, classicSignature, classicVisibilitySignature);
            }
        }

        public static bool[] GetWebPermissionsForSignature(string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Decodes field 1 against Permission.WebAndAppPermissions, so the flags line up
                // with the encoding only if that list yields the web permissions, then the app
                // permissions, in the order GetPermissionSignature walks them.
                return GetBoolForSignature(signature, SignatureIdxWebPermission, Permission.WebAndAppPermissions);
            }
        }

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
        /// Writes the first six fields, then appends the total length, which must count its own
        /// digits and the colon before it. For four zero masks, "mivenia:0:0:0:0:0" has 17
        /// characters and the length field "20" has 2 digits, so 17 + 2 + 1 = 20, which matches the
        /// final string.
        /// </summary>
        private static string FormatSignature(long webSignature, long webVisibilitySignature, long classicSignature, long classicVisibilitySignature)
        {
            using (LogManager.GetTracer(Logger))
            {
                string tmp = string.Format("mivenia:{0}:{1}:{2}:{3}:{4}", webSignature, webVisibilitySignature, classicSignature,
                    classicVisibilitySignature, (webSignature + webVisibilitySignature + classicSignature + classicVisibilitySignature));

                int nLen = tmp.Length;

                return string.Format("{0}:{1}", tmp, nLen + nLen.ToString(CultureInfo.InvariantCulture).Length + 1);
            }
        }

        /// <summary>
        /// For example, val 5 and bit 2 tests 5 &amp; 4, which is non-zero, so the result is true.
        /// C# masks a long shift count to six bits, so only bits 0 to 63 map one to one.
        /// </summary>
        private static bool IsBitSet(long val, int bit)
        {
            return (val & (1L << bit)) != 0;
        }

        /// <summary>
        /// Returns one flag per entry of strings, where flag i is bit i of the chosen field; only
        /// the count of strings matters, not their values. An invalid signature, an index outside 1
        /// to 6 or an unparsable field gives an empty array. For example, field "5" with three
        /// entries gives [true,false,true].
        /// </summary>
        private static bool[] GetBoolForSignature(string signature, int index, IEnumerable<string> strings)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<bool> bools = new List<bool>();

                if (!IsSignatureValid(signature))
                    return bools.ToArray();

                // Indexes 5 and 6 pass this check too, so the checksum and length fields can also
                // be read as masks.
                if (index < SignatureIdxWebPermission || index > SignatureIdxLen)
                {
                    Logger.WarnFormat("ungültiger Signaturindex {0}", index);
                    return bools.ToArray();
                }

                string[] parts = signature.Trim().Split(':');

                int nBitPos = 0;
                long lBits;

                if (!Int64.TryParse(parts[index], out lBits))
                    return bools.ToArray();

                foreach (string s in strings)
                {
                    bools.Add(IsBitSet(lBits, nBitPos));

                    nBitPos++;
                }

                return bools.ToArray();
            }
        }
    }
}
