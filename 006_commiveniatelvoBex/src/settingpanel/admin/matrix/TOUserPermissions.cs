/*
 * Holds one login and the set of permission names granted to it, which the matrix grid reads,
 * toggles and checks in bulk.
 */
using System.Collections.Generic;

namespace com.mivenia.telvoBex.settingpanel.admin.matrix
{
  /// <summary>Represents a user and their permissions</summary>
  public class TOUserPermissions
  {
    #region Properties

    public string Login { get; set; }

    #endregion

    /// <summary>
    /// Names use the default case-sensitive string comparer; adding a present name or removing an
    /// absent one changes nothing.
    /// </summary>
    private readonly HashSet<string> _permissions = new HashSet<string>();

    #region Methods

    public void AddPermission(string permission)
    {
      _permissions.Add(permission);
    }

    public void ReovePermission(string permission)
    {
      _permissions.Remove(permission);
    }

    /// <summary>
    /// Adds the name when absent and removes it when present.
    /// </summary>
    public void TogglePermission(string permission)
    {
      if (HasPermission(permission))
      {
        ReovePermission(permission);
      }
      else
      {
        AddPermission(permission);
      }
    }

    public bool HasPermission(string permission)
    {
      return _permissions.Contains(permission);
    }

    /// <summary>
    /// An empty sequence returns true here and also in HasNonePermissions.
    /// </summary>
    public bool HasAllPermissions(IEnumerable<string> permissions)
    {
      foreach (var permission in permissions)
      {
        if (!HasPermission(permission))
        {
          return false;
        }
      }
      return true;
    }

    public bool HasNonePermissions(IEnumerable<string> permissions)
    {
      foreach (var permission in permissions)
      {
        if (HasPermission(permission))
        {
          return false;
        }
      }
      return true;
    }
    #endregion
  }
}
