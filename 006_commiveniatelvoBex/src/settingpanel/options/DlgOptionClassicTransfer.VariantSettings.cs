using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common;
using com.mivenia.settinginterface;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.options
{
  public partial class DlgOptionClassicTransfer : SettingPanelBase, ISettingPanelTabBase
  {
    #region Public Methods
    public override void UpdateFromRegistry()
    {
      using (LogManager.GetTracer(Logger))
      {
        // read each setting from e.g. the registry
        foreach (var setting in Settings)
        {
          // Each setting is read first and then applied to its control, so controls hold stored
          // values before the variants are processed.
          setting.UpdateFromRegistry(CryptPasswordTransfer);
          setting.UpdateFromSetting();
        }

        ReadVariantFromRegistry(1);
        ReadVariantFromRegistry(2);
        ReadVariantFromRegistry(3);
        ReadVariantFromRegistry(4);
        ReadVariantFromRegistry(5);
        ReadVariantFromRegistry(6);
        ReadVariantFromRegistry(7);
        ReadVariantFromRegistry(8);

        // This must run after the variants are read, because the tabs shown depend on the values
        // just loaded into the controls.
        ShowVariantenTabs();

        // If neither export mode came from the settings, the simple file export is preselected so
        // one radio button is always set.
        if (!_rdDatenbankExportPAI.Checked && !_rdEinfacherDateiExport.Checked)
        {
          _rdEinfacherDateiExport.Checked = true;
        }
      }
    }


    public override String ToString()
    {
      return "Option Transfer";
    }

    #endregion



    #region Private Methods

    private void ReadVariantFromRegistry(int variant)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The value name is the fixed prefix plus the variant number, e.g. variant 3 reads
        // "miveniaTransfer_Variante_3". The invariant culture keeps the digits independent of the
        // user's locale.
        var signatur = RegistryAccessor.HKCUReadString(@"Software\VB and VBA Program Settings\PictureDB\picdb",
                                                       "miveniaTransfer_Variante_" +
                                                       variant.ToString(System.Globalization.CultureInfo.InvariantCulture).Trim());

        // A missing or empty value leaves the variant's controls unchanged. ShowVariantenTabs then
        // decides from those controls whether the tab is shown.
        if (String.IsNullOrEmpty(signatur))
        {
          return;
        }

        // The format is "Dateigröße|Dateiformat|Schlagwort|Kategorie|Farbraum", as written by
        // GetVariantenSignatur. Split keeps empty fields, so "||||" gives five empty parts.
        var parts = signatur.Split('|');
        if (parts.Length < 4)
        {
          // Es kann sein, dass für eine Variante bisher nur die Farbraumeinstellung vorhanden ist.
          return;
        }


        if (parts.Length >= 4)
        {
          switch (variant)
          {
            case 1: _cbDateiGroesseV1.Text = parts[0];
              _cbDateiFormatV1.Text = parts[1];
              _txtSchlagwortV1.Text = parts[2];
              _txtKategorieV1.Text = parts[3];

              // Only exactly five parts set the colour space. With four parts, or with more than
              // five, the colour space control keeps its current text.
              if (parts.Length == 5)
              {
                _cbFarbraumV1.Text = parts[4];
              }
              break;
            case 2: _cbDateiGroesseV2.Text = parts[0];
              _cbDateiFormatV2.Text = parts[1];
              _txtSchlagwortV2.Text = parts[2];
              _txtKategorieV2.Text = parts[3];

              if (parts.Length == 5)
              {
                _cbFarbraumV2.Text = parts[4];
              }
              break;
            case 3: _cbDateiGroesseV3.Text = parts[0];
              _cbDateiFormatV3.Text = parts[1];
              _txtSchlagwortV3.Text = parts[2];
              _txtKategorieV3.Text = parts[3];
              if (parts.Length == 5)
              {
                _cbFarbraumV3.Text = parts[4];
              }
              break;
            case 4: _cbDateiGroesseV4.Text = parts[0];
              _cbDateiFormatV4.Text = parts[1];
              _txtSchlagwortV4.Text = parts[2];
              _txtKategorieV4.Text = parts[3];
              if (parts.Length == 5)
              {
                _cbFarbraumV4.Text = parts[4];
              }
              break;
            case 5: _cbDateiGroesseV5.Text = parts[0];
              _cbDateiFormatV5.Text = parts[1];
              _txtSchlagwortV5.Text = parts[2];
              _txtKategorieV5.Text = parts[3];
              if (parts.Length == 5)
              {
                _cbFarbraumV5.Text = parts[4];
              }
              break;

            case 6: _cbDateiGroesseV6.Text = parts[0];
              _cbDateiFormatV6.Text = parts[1];
              _txtSchlagwortV6.Text = parts[2];
              _txtKategorieV6.Text = parts[3];
              if (parts.Length == 5)
              {
                _cbFarbraumV6.Text = parts[4];
              }
              break;

            case 7: _cbDateiGroesseV7.Text = parts[0];
              _cbDateiFormatV7.Text = parts[1];
              _txtSchlagwortV7.Text = parts[2];
              _txtKategorieV7.Text = parts[3];
              if (parts.Length == 5)
              {
                _cbFarbraumV7.Text = parts[4];
              }
              break;

            case 8: _cbDateiGroesseV8.Text = parts[0];
              _cbDateiFormatV8.Text = parts[1];
              _txtSchlagwortV8.Text = parts[2];
              _txtKategorieV8.Text = parts[3];
              if (parts.Length == 5)
              {
                _cbFarbraumV8.Text = parts[4];
              }
              break;
          }
        }
      }
    }

    private void UpdateTooltips()
    {
      using (LogManager.GetTracer(Logger))
      {
        // Existing tooltips are cleared first, so each call starts from an empty set instead of
        // adding to the previous one.
        ClearToolTips();
        AdditionalToolTip(_lblSignaturBearbeiten, "Dialogwechsel zur Anpassung der Signatur");
        AdditionalToolTip(_btnSelectKategorieOrig, "Auswahl einer Kategorie");
        AdditionalToolTip(_btnSelectKategorieV1, "Auswahl einer Kategorie");
        AdditionalToolTip(_btnSelectKategorieV2, "Auswahl einer Kategorie");
        AdditionalToolTip(_btnSelectKategorieV3, "Auswahl einer Kategorie");
        AdditionalToolTip(_btnSelectKategorieV4, "Auswahl einer Kategorie");
        AdditionalToolTip(_btnSelectKategorieV5, "Auswahl einer Kategorie");
        AdditionalToolTip(_btnSelectKategorieV6, "Auswahl einer Kategorie");
        AdditionalToolTip(_btnSelectKategorieV7, "Auswahl einer Kategorie");
        AdditionalToolTip(_btnSelectKategorieV8, "Auswahl einer Kategorie");
        AdditionalToolTip(_btnSelectKeywordOrig, "Auswahl eines Schlagwortes");
        AdditionalToolTip(_btnSelectKeyWordV1, "Auswahl eines Schlagwortes");
        AdditionalToolTip(_btnSelectKeyWordV2, "Auswahl eines Schlagwortes");
        AdditionalToolTip(_btnSelectKeyWordV3, "Auswahl eines Schlagwortes");
        AdditionalToolTip(_btnSelectKeyWordV4, "Auswahl eines Schlagwortes");
        AdditionalToolTip(_btnSelectKeyWordV5, "Auswahl eines Schlagwortes");
        AdditionalToolTip(_btnSelectKeyWordV6, "Auswahl eines Schlagwortes");
        AdditionalToolTip(_btnSelectKeyWordV7, "Auswahl eines Schlagwortes");
        AdditionalToolTip(_btnSelectKeyWordV8, "Auswahl eines Schlagwortes");
        AdditionalToolTip(_btnCreateVariante, "Eine neue Variante anlegen");
        AdditionalToolTip(_btnRemoveVariante, "Variante löschen");
        AdditionalToolTip(_btnSelectExportverzeichnis, "Auswahl des Exportverzeichnisses mit Explorer");
      }
    }


    private void ShowVariantenTabs()
    {
      using (LogManager.GetTracer(Logger))
      {
        // The first variant is always shown. Each later one is added only if it differs from its
        // defaults, checked independently, so the shown tabs can skip numbers.
        InitVariantTabs();
        AddTabPage(_tabPageV1);
        if (!IsDefault(_tabPageV2))
        {
          AddTabPage(_tabPageV2);
        }
        else
        {
          _tabPageV2.Tag = "not in use";
        }

        if (!IsDefault(_tabPageV3))
        {
          AddTabPage(_tabPageV3);
        }
        else
        {
          _tabPageV3.Tag = "not in use";
        }


        if (!IsDefault(_tabPageV4))
        {
          AddTabPage(_tabPageV4);
        }
        else
        {
          _tabPageV4.Tag = "not in use";
        }

        if (!IsDefault(_tabPageV5))
        {
          AddTabPage(_tabPageV5);
        }
        else
        {
          _tabPageV5.Tag = "not in use";
        }

        if (!IsDefault(_tabPageV6))
        {
          AddTabPage(_tabPageV6);
        }
        else
        {
          _tabPageV6.Tag = "not in use";
        }

        if (!IsDefault(_tabPageV7))
        {
          AddTabPage(_tabPageV7);
        }
        else
        {
          _tabPageV7.Tag = "not in use";
        }
        
        if (!IsDefault(_tabPageV8))
        {
          AddTabPage(_tabPageV8);
        }
        else
        {
          _tabPageV8.Tag = "not in use";
        }
      }
    }

    public int CountVariants
    {
      get
      { 
        // This counts the variant tabs currently shown, not the variants stored in the registry.
        return _tabControlVariants.TabPages.Count;
      }
    }

    public String GetVariantenSignatur(int index)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Five empty fields, the same shape as a filled signature. It is returned for an index
        // past the shown tabs.
        var signatur = "||||";

        // The index is zero-based: index 0 is V1. With three tabs shown, indices 3 to 7 return the
        // empty signature. A filled result looks like "a|b|c|d|e".
        if (index + 1 > CountVariants)
        {
          return signatur;
        }

        switch (index)
        {
          case 0:
            signatur = _cbDateiGroesseV1.Text + "|" + _cbDateiFormatV1.Text + "|" + _txtSchlagwortV1.Text + "|" + _txtKategorieV1.Text + "|" + _cbFarbraumV1.Text;
            break;

          case 1:
            signatur = _cbDateiGroesseV2.Text + "|" + _cbDateiFormatV2.Text + "|" + _txtSchlagwortV2.Text + "|" + _txtKategorieV2.Text  + "|" + _cbFarbraumV2.Text;
            break;

          case 2:
            signatur = _cbDateiGroesseV3.Text + "|" + _cbDateiFormatV3.Text + "|" + _txtSchlagwortV3.Text + "|" + _txtKategorieV3.Text  + "|" + _cbFarbraumV3.Text;
            break;

          case 3:
            signatur = _cbDateiGroesseV4.Text + "|" + _cbDateiFormatV4.Text + "|" + _txtSchlagwortV4.Text + "|" + _txtKategorieV4.Text + "|" + _cbFarbraumV4.Text;
            break;

          case 4:
            signatur = _cbDateiGroesseV5.Text + "|" + _cbDateiFormatV5.Text + "|" + _txtSchlagwortV5.Text + "|" + _txtKategorieV5.Text + "|" + _cbFarbraumV5.Text;
            break;

          case 5:
            signatur = _cbDateiGroesseV6.Text + "|" + _cbDateiFormatV6.Text + "|" + _txtSchlagwortV6.Text + "|" + _txtKategorieV6.Text + "|" + _cbFarbraumV6.Text;
            break;

          case 6:
            signatur = _cbDateiGroesseV7.Text + "|" + _cbDateiFormatV7.Text + "|" + _txtSchlagwortV7.Text + "|" + _txtKategorieV7.Text + "|" + _cbFarbraumV7.Text;
            break; 
          case 7:
            signatur = _cbDateiGroesseV8.Text + "|" + _cbDateiFormatV8.Text + "|" + _txtSchlagwortV8.Text + "|" + _txtKategorieV8.Text + "|" + _cbFarbraumV8.Text;
            break;
        }

        return signatur;
      }
    }

    public void SwitchToTabNumber(int tabNumber)
    {
      using (LogManager.GetTracer(Logger))
      {
        // An index at or past the tab count is ignored and the current tab stays selected.
        if (_tabControl.TabCount <= tabNumber)
        {
          return;
        }

        _tabControl.SelectedIndex = tabNumber;
      }
    }

    private void UnHighlightLabel()
    {
      using (LogManager.GetTracer(Logger))
      {
        // A Font is immutable, so the style is changed by creating a new Font based on the current
        // one.
        _lblAufloesungKlein.Font = new Font(_lblAufloesungKlein.Font, FontStyle.Regular);
        _lblAufloesungMittel.Font = new Font(_lblAufloesungMittel.Font, FontStyle.Regular);
        _lblAufloesungGross.Font = new Font(_lblAufloesungGross.Font, FontStyle.Regular);

        _lblDimensionKlein.Font = new Font(_lblDimensionKlein.Font, FontStyle.Regular);
        _lblDimensionMittel.Font = new Font(_lblDimensionMittel.Font, FontStyle.Regular);
        _lblDimensionGross.Font = new Font(_lblDimensionGross.Font, FontStyle.Regular);

        _lblProzentwertKlein.Font = new Font(_lblProzentwertKlein.Font, FontStyle.Regular);
        _lblProzentwertMittel.Font = new Font(_lblProzentwertMittel.Font, FontStyle.Regular);
        _lblProzentwertGross.Font = new Font(_lblProzentwertGross.Font, FontStyle.Regular);
      }
    }

    private void RdAufloesungCheckedChanged(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // CheckedChanged also fires on the button being unchecked. Returning here lets only the
        // newly checked button change the highlighting.
        if (!_rdAufloesung.Checked)
        {
          return;
        }
        // All nine labels are reset first, so only the group of the chosen scaling method ends up
        // bold.
        UnHighlightLabel();
        _lblAufloesungKlein.Font = new Font(_lblAufloesungKlein.Font, FontStyle.Bold);
        _lblAufloesungMittel.Font = new Font(_lblAufloesungMittel.Font, FontStyle.Bold);
        _lblAufloesungGross.Font = new Font(_lblAufloesungGross.Font, FontStyle.Bold);
      }
    }

    private void RdDimensionCheckedChanged(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (!_rdDimension.Checked)
        {
          return;
        }

        UnHighlightLabel();
        _lblDimensionKlein.Font = new Font(_lblDimensionKlein.Font, FontStyle.Bold);
        _lblDimensionMittel.Font = new Font(_lblDimensionMittel.Font, FontStyle.Bold);
        _lblDimensionGross.Font = new Font(_lblDimensionGross.Font, FontStyle.Bold);
      }
    }

    private void RdProzentwertCheckedChanged(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (!_rdProzentwert.Checked)
        {
          return;
        }
        UnHighlightLabel();
        _lblProzentwertKlein.Font = new Font(_lblProzentwertKlein.Font, FontStyle.Bold);
        _lblProzentwertMittel.Font = new Font(_lblProzentwertMittel.Font, FontStyle.Bold);
        _lblProzentwertGross.Font = new Font(_lblProzentwertGross.Font, FontStyle.Bold);
      }
    }


    private void AddTabPage(TabPage page)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Only the most recently added page is checked. A page that sits lower in the stack would
        // not be caught here.
        if (_lastPageStack.Count > 0 && _lastPageStack.Peek() == page)
        {
          Logger.ErrorFormat("Variante {0} wurde bereits hinzugefügt", page.Name);
          return;
        }

        // SyncRegistry can use this tag to decide whether a signature is written or deleted.
        // ShowVariantenTabs sets "not in use" on pages it does not add.
        page.Tag = "in use"; // Damit entscheidet sich unter umständen im SyncRegistry ob eine Signatur geschrieben oder gelöscht werden soll

        // The stack order is the order in which pages were added. RemoveLastTabPage relies on it
        // to always remove the newest page.
        _lastPageStack.Push(page);
        _tabControlVariants.TabPages.Add(page);
        // Creation is blocked once the eighth page is added, and removal is blocked while only the
        // first page is shown.
        _btnCreateVariante.Enabled = (page != _tabPageV8);
        _btnRemoveVariante.Enabled = (page != _tabPageV1);

        _tabControlVariants.SelectedTab = page;
      } 
    }

    private void RemoveLastTabPage()
    {
      using (LogManager.GetTracer(Logger))
      {
        if (_lastPageStack.Count == 0)
        {
          Logger.Warn("Es gibt noch keine Varianten die entfernt werden könnten.");
          _btnRemoveVariante.Enabled = false;
          return;
        }
        // The first variant always stays, so at least one tab remains and GetVariantenSignatur(0)
        // keeps returning real values.
        if (_lastPageStack.Peek() == _tabPageV1)
        {
          Logger.Warn("Die erste Variante kann nicht entfernt werden");
          _btnRemoveVariante.Enabled = false;
          return;
        }
        var page = _lastPageStack.Pop();

        // The removed page's values are copied onto the tab that was selected. This happens before
        // the page leaves the tab control, while its controls still hold their values. If the
        // removed page is itself selected, TransferSettings copies nothing.
        TransferSettings(page, _tabControlVariants.SelectedTab);

        _tabControlVariants.TabPages.Remove(page);
        _btnCreateVariante.Enabled = true;
        // After removing the second page only the first is left, and the first cannot be removed.
        _btnRemoveVariante.Enabled = !(page == _tabPageV2);
        RestoreSettingsOfPage(page);
      }
    }

    private void TransferSettings(IDisposable pageFrom, IDisposable pageTo )
    {
      // Copying a page onto itself is skipped.
      if (pageFrom.Equals(pageTo))
      {
        return;
      }
      
      GetDateiFormatFrom(pageTo).Text = GetDateiFormatFrom(pageFrom).Text;
      GetDateiGroesseFrom(pageTo).Text = GetDateiGroesseFrom(pageFrom).Text;
      GetFarbraumFrom(pageTo).Text = GetFarbraumFrom(pageFrom).Text;
      GetSchlagwortFrom(pageTo).Text = GetSchlagwortFrom(pageFrom).Text;
      GetKategorieFrom(pageTo).Text = GetKategorieFrom(pageFrom).Text;
    }


    private Control GetDateiFormatFrom(IDisposable page  )
    {
      // Pages are matched by reference. Any page other than V1 to V8 falls back to the V1 control,
      // so the copy would then read from or write to variant 1.
      if (Equals(page, _tabPageV1))
      {
        return _cbDateiFormatV1;
      }
      if (Equals(page, _tabPageV2))
      {
        return _cbDateiFormatV2;
      }
      if (Equals(page, _tabPageV3))
      {
        return _cbDateiFormatV3;
      }
      if (Equals(page, _tabPageV4))
      {
        return _cbDateiFormatV4;
      }
      if (Equals(page, _tabPageV5))
      {
        return _cbDateiFormatV5;
      }
      if (Equals(page, _tabPageV6))
      {
        return _cbDateiFormatV6;
      }
      if (Equals(page, _tabPageV7))
      {
        return _cbDateiFormatV7;
      }
      if (Equals(page, _tabPageV8))
      {
        return _cbDateiFormatV8;
      }

      return _cbDateiFormatV1;
    }

    private Control GetDateiGroesseFrom( IDisposable page    ) {

      if (Equals(page, _tabPageV1))
      {
        return _cbDateiGroesseV1;
      }
      if (Equals(page, _tabPageV2))
      {
        return _cbDateiGroesseV2;
      }
      if (Equals(page, _tabPageV3))
      {
        return _cbDateiGroesseV3;
      }
      if (Equals(page, _tabPageV4))
      {
        return _cbDateiGroesseV4;
      }
      if (Equals(page, _tabPageV5))
      {
        return _cbDateiGroesseV5;
      }
      if (Equals(page, _tabPageV6))
      {
        return _cbDateiGroesseV6;
      }
      if (Equals(page, _tabPageV7))
      {
        return _cbDateiGroesseV7;
      }
      if (Equals(page, _tabPageV8))
      {
        return _cbDateiGroesseV8;
      }
      return _cbDateiGroesseV1;
    }

    private Control GetFarbraumFrom( IDisposable page )
    {
      if (Equals(page, _tabPageV1))
      {
        return _cbFarbraumV1;
      }
      if (Equals(page, _tabPageV2))
      {
        return _cbFarbraumV2;
      }
      if (Equals(page, _tabPageV3))
      {
        return _cbFarbraumV3;
      }
      if (Equals(page, _tabPageV4))
      {
        return _cbFarbraumV4;
      }
      if (Equals(page, _tabPageV5))
      {
        return _cbFarbraumV5;
      }
      if (Equals(page, _tabPageV6))
      {
        return _cbFarbraumV6;
      }
      if (Equals(page, _tabPageV7))
      {
        return _cbFarbraumV7;
      }
      if (Equals(page, _tabPageV8))
      {
        return _cbFarbraumV8;
      }
      return _cbFarbraumV1;
    }

    private Control GetSchlagwortFrom( IDisposable page )
    {
      if (Equals(page, _tabPageV1))
      {
        return _txtSchlagwortV1;
      }
      if (Equals(page, _tabPageV2))
      {
        return _txtSchlagwortV2;
      }
      if (Equals(page, _tabPageV3))
      {
        return _txtSchlagwortV3;
      }
      if (Equals(page, _tabPageV4))
      {
        return _txtSchlagwortV4;
      }
      if (Equals(page, _tabPageV5))
      {
        return _txtSchlagwortV5;
      }
      if (Equals(page, _tabPageV6))
      {
        return _txtSchlagwortV6;
      }
      if (Equals(page, _tabPageV7))
      {
        return _txtSchlagwortV7;
      }
      if (Equals(page, _tabPageV8))
      {
        return _txtSchlagwortV8;
      }
      return _txtSchlagwortV1;
    }

    private Control GetKategorieFrom(IDisposable page )
    {
      if (Equals(page, _tabPageV1))
      {
        return _txtKategorieV1;
      }
      if (Equals(page, _tabPageV2))
      {
        return _txtKategorieV2;
      }
      if (Equals(page, _tabPageV3))
      {
        return _txtKategorieV3;
      }
      if (Equals(page, _tabPageV4))
      {
        return _txtKategorieV4;
      }
      if (Equals(page, _tabPageV5))
      {
        return _txtKategorieV5;
      }
      if (Equals(page, _tabPageV6))
      {
        return _txtKategorieV6;
      }
      if (Equals(page, _tabPageV7))
      {
        return _txtKategorieV7;
      }
      if (Equals(page, _tabPageV8))
      {
        return _txtKategorieV8;
      }
      return _txtKategorieV1;
    }

  }

  #endregion
}
