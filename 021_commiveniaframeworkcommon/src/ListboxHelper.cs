using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace com.mivenia.framework.common {

  public static class ListboxHelper {
    /// <summary>
    ///   SelectAll for ListBox / ListView
    /// </summary>
    /// <param name="lst">ListBox / ListView</param>
    /// <param name="isSelected">Selektion auswählen?</param>
    private static void SelectAll(ListBox lst, bool isSelected) {
      // Copies the items first, because SelectedItems.Clear() and Add change the selection while
      // the items are being walked.
      var itemsList = new List<object>();
      foreach (var item in lst.Items) {
        itemsList.Add(item);
      }
      // The selection is always cleared. Items are added back only when isSelected is true, so
      // false leaves nothing selected.
      lst.SelectedItems.Clear();
      foreach (var item in itemsList) {
        if (isSelected) {
          lst.SelectedItems.Add(item);
        }
      }
    }

    /// <summary>
    /// prüft, ob ein Item in der ListBox vorhanden ist
    /// </summary>
    /// <param name="lst">ListBox</param>
    /// <param name="itemText">gessuchter Text im Item</param>
    /// <param name="noCase">Groß-/Kleinschreibung ignorieren?  true : nicht Case-Sensitive</param>
    /// <returns></returns>
    public static bool Contains(ListBox lst, string itemText, bool noCase) {
      // Compares with each item's ToString(), not with the item object. A null item would throw
      // here.
      foreach (var item in lst.Items) {
        if (noCase) {
          if (item.ToString().Equals(itemText, StringComparison.InvariantCultureIgnoreCase)) {
            return true;
          }
        } else {
          if (item.ToString().Equals(itemText)) {
            return true;
          }
        }
      }
      return false;
    }
    
    public static void SelectkAll(ListBox lst) {
      SelectAll(lst, true);
    }

    public static void SelectkNone(ListBox lst) {
      SelectAll(lst, false);
    }
  }

}
