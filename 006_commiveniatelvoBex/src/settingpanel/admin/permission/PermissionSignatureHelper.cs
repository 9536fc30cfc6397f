/*
 * Encodes the checked state of four CheckedListBox controls as a colon-separated signature string.
 * Each list becomes a bit mask in which item i adds 2^i when checked. FormatSignature then writes
 * the web masks before the classic ones, followed by their sum and a length field.
 */
using System;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.permission
{
  /// <summary>The permission signature helper.</summary>
  public class PermissionSignatureHelper
  {
    #region [Private fields]

    private static readonly ILog Logger = LogManager.GetLogger(typeof (PermissionSignatureHelper));

    #endregion

    #region [Public methods]
    /// <summary>Creates the permission signature<br/>
    /// E.g. <code>mivenia:3:1:0:0:29:32</code></summary>
    /// <param name="lstPermissionsClassic">List view with Classic Permission</param>
    /// <param name="lstVisibilityGroupsClassic">List view with Classic Visibility Groups</param>
    /// <param name="lstPermissionsWeb">List view with Web Permission</param>
    /// <param name="lstVisibilityGroupsWeb">List view with Web Visibility Groups</param>
    /// <returns>The signature as a string: <code>mivenia:3:1:0:0:29:32</code></returns>
    public static string GetPermissionSignature(
      CheckedListBox lstPermissionsClassic,
      CheckedListBox lstVisibilityGroupsClassic,
      CheckedListBox lstPermissionsWeb,
      CheckedListBox lstVisibilityGroupsWeb)
    {
      using (LogManager.GetTracer(Logger))
      {
        long classicSignature = 0;
        long classicVisibilitySignature = 0;
        long webSignature = 0;
        long webVisibilitySignature = 0;

        // Create the classic signatures:
        var position = 0;
        // With three items of which the first two are checked, the mask is 1 + 2 = 3; bit
        // positions follow list order.
        for (var i = 0; i <= lstPermissionsClassic.Items.Count - 1; i++)
        {
          if (lstPermissionsClassic.CheckedItems.Contains(lstPermissionsClassic.Items[i]))
          {
            classicSignature += (long) Math.Pow(2, position);
          }

          position++;
        }

        position = 0;
        for (var i = 0; i <= lstVisibilityGroupsClassic.Items.Count - 1; i++)
        {
          if (lstVisibilityGroupsClassic.CheckedItems.Contains(lstVisibilityGroupsClassic.Items[i]))
          {
            classicVisibilitySignature += (long) Math.Pow(2, position);
          }

          position++;
        }

        // Now the web signatures:
        position = 0;
        for (var i = 0; i <= lstPermissionsWeb.Items.Count - 1; i++)
        {
          if (lstPermissionsWeb.CheckedItems.Contains(lstPermissionsWeb.Items[i]))
          {
            webSignature += (long) Math.Pow(2, position);
          }

          position++;
        }

        position = 0;
        for (var i = 0; i <= lstVisibilityGroupsWeb.Items.Count - 1; i++)
        {
          if (lstVisibilityGroupsWeb.CheckedItems.Contains(lstVisibilityGroupsWeb.Items[i]))
          {
            webVisibilitySignature += (long) Math.Pow(2, position);
          }

          position++;
        }

        // Argument order differs from the parameter order: web permissions, web visibility,
        // classic permissions, classic visibility.
        return FormatSignature(webSignature, webVisibilitySignature, classicSignature, classicVisibilitySignature);
      }
    }

    private static string FormatSignature(long webSignature, long webVisibilitySignature, long classicSignature, long classicVisibilitySignature)
    {
      using (LogManager.GetTracer(Logger))
      {
        // A plain total of the four masks, e.g. 3 + 1 + 0 + 0 = 4.
        var sum = webSignature + webVisibilitySignature + classicSignature + classicVisibilitySignature;
        var signature = string.Format("mivenia:{0}:{1}:{2}:{3}:{4}", webSignature, webVisibilitySignature, classicSignature, classicVisibilitySignature, sum);
        var signatureLength = signature.Length;
        // The last field adds the number of digits of the length, plus one for the colon, to the
        // length of the text before it: with masks 3, 1, 0, 0 and sum 4 that text has 17
        // characters, so the field is 17 + 2 + 1 = 20, the length of the whole result.
        return string.Format("{0}:{1}", signature, (signatureLength + signatureLength.ToString(System.Globalization.CultureInfo.InvariantCulture).Length + 1));
      }
    }

    #endregion
  }
}
