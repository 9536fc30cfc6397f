/*
 * Fills the transfer options panel for one user by handing each of its controls, one call at a
 * time, to SettingHelper.CfgUpdateControl together with a literal string and the same user,
 * AppName and CompName. Check boxes and radio buttons get "true" or "false", combo boxes get
 * "Original", and text fields get either a numeric string or string.Empty. The calls run in a
 * fixed order inside one tracer scope. ShowVariantenTabs is called once, in the middle, after all
 * the variant controls have been handed over.
 */
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.options
{
	public partial class DlgOptionClassicTransfer : SettingPanelBase, ISettingPanelTabBase
	{
		/// <summary>
		/// The user argument is passed to every call unchanged and is not checked here, so a null
		/// user reaches CfgUpdateControl as is. The method returns nothing; whatever each control
		/// ends up showing is decided inside CfgUpdateControl.
		/// </summary>
		public override void LoadSettingsFromDatabase(string user)
		{
			// The tracer is disposed when this block exits, whether normally or by an exception. A
			// call that throws skips every call below it, so those controls are left untouched by
			// this method.
			using (LogManager.GetTracer(Logger))
			{
				// Every check box in this first group is passed "false", written as a string
				// rather than a bool, like every value in this method.
				SettingHelper.CfgUpdateControl(_chkOriginalDateinamen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkIptcDaten, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkKompression, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkVerschluesselung, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkSignatur, "false", user, AppName, CompName);

				// These three combo boxes, and all their V1 to V8 counterparts below, are passed
				// the same text "Original".
				SettingHelper.CfgUpdateControl(_cbDateigroesse, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbDateiformat, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbFarbraum, "Original", user, AppName, CompName);

				// Exactly one of these three radio buttons is passed "true", so the literals
				// describe a single selection, Aufloesung, when taken together.
				SettingHelper.CfgUpdateControl(_rdAufloesung, "true", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdDimension, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdProzentwert, "false", user, AppName, CompName);

				// The Klein, Mittel and Gross rows pass their four values in the same order: Dpi,
				// Breite, Hoehe, Prozent. Klein gets "40", "320", "240" and "20". All four are
				// text, so any parsing or range check is left to CfgUpdateControl or to later
				// code.
				SettingHelper.CfgUpdateControl(_txtDpiKlein, "40", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtBreiteKlein, "320", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtHoeheKlein, "240", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtProzentKlein, "20", user, AppName, CompName);

				// Mittel sits between the other two rows in every column: 72 lies between 40 and
				// 150, and 640 by 480 lies between 320 by 240 and 1280 by 1024.
				SettingHelper.CfgUpdateControl(_txtDpiMittel, "72", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtBreiteMittel, "640", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtHoeheMittel, "480", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtProzentMittel, "60", user, AppName, CompName);

				// Gross has the largest value in each column, ending with "90" for Prozent against
				// 60 for Mittel and 20 for Klein.
				SettingHelper.CfgUpdateControl(_txtDpiGross, "150", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtBreiteGross, "1280", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtHoeheGross, "1024", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtProzentGross, "90", user, AppName, CompName);

				// These text fields are passed string.Empty rather than null, which is also true
				// of every other empty text field in this method.
				SettingHelper.CfgUpdateControl(_txtKategorieOriginal, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtSchlagwortOriginal, string.Empty, user, AppName, CompName);

				// The grouping check box is handled before the eight variant blocks and before
				// ShowVariantenTabs.
				SettingHelper.CfgUpdateControl(_chkVariantenGruppieren, "false", user, AppName, CompName);

				// Blocks V1 through V8 repeat the same five controls with the same literals: three
				// combo boxes with "Original" and two text fields with string.Empty. A ninth
				// variant would need its own block placed above ShowVariantenTabs.
				SettingHelper.CfgUpdateControl(_cbDateiGroesseV1, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbDateiFormatV1, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbFarbraumV1, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtKategorieV1, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtSchlagwortV1, string.Empty, user, AppName, CompName);

				SettingHelper.CfgUpdateControl(_cbDateiGroesseV2, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbDateiFormatV2, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbFarbraumV2, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtKategorieV2, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtSchlagwortV2, string.Empty, user, AppName, CompName);

				SettingHelper.CfgUpdateControl(_cbDateiGroesseV3, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbDateiFormatV3, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbFarbraumV3, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtKategorieV3, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtSchlagwortV3, string.Empty, user, AppName, CompName);

				SettingHelper.CfgUpdateControl(_cbDateiGroesseV4, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbDateiFormatV4, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbFarbraumV4, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtKategorieV4, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtSchlagwortV4, string.Empty, user, AppName, CompName);

				SettingHelper.CfgUpdateControl(_cbDateiGroesseV5, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbDateiFormatV5, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbFarbraumV5, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtKategorieV5, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtSchlagwortV5, string.Empty, user, AppName, CompName);

				SettingHelper.CfgUpdateControl(_cbDateiGroesseV6, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbDateiFormatV6, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbFarbraumV6, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtKategorieV6, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtSchlagwortV6, string.Empty, user, AppName, CompName);

				SettingHelper.CfgUpdateControl(_cbDateiGroesseV7, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbDateiFormatV7, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbFarbraumV7, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtKategorieV7, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtSchlagwortV7, string.Empty, user, AppName, CompName);

				SettingHelper.CfgUpdateControl(_cbDateiGroesseV8, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbDateiFormatV8, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_cbFarbraumV8, "Original", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtKategorieV8, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtSchlagwortV8, string.Empty, user, AppName, CompName);

				// This call comes only after the grouping check box and all forty variant controls
				// have been handed to CfgUpdateControl. Moving it higher would run it before some
				// of those calls.
				ShowVariantenTabs();

				SettingHelper.CfgUpdateControl(_chkVerzeichnisVorDemExportLeeren, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkDateienUeberschreiben, "false", user, AppName, CompName);

				// This second radio pair again has exactly one "true", on _rdEinfacherDateiExport.
				SettingHelper.CfgUpdateControl(_rdEinfacherDateiExport, "true", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdDatenbankExportPAI, "false", user, AppName, CompName);

				SettingHelper.CfgUpdateControl(_txtExportverzeichnis, string.Empty, user, AppName, CompName);

				// The mail address, login, server, sender, greeting text and the five footer
				// fields are all passed string.Empty.
				SettingHelper.CfgUpdateControl(_txtEmailAdresse, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtEmailBenutzerName, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtEmailPasswort, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtPostausgangServer, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtAbsenderName, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtAnrede, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtGrussFloskel, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtEmailFooter1, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtEmailFooter2, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtEmailFooter3, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtEmailFooter4, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtEmailFooter5, string.Empty, user, AppName, CompName);

				SettingHelper.CfgUpdateControl(_chkMiveniaMetadatenAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkIptcDatenAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkDateiMetaDatenAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkExifMetaDatenAnzeigen, "false", user, AppName, CompName);

				// Unlike the text fields around it, _txtSslPort is passed a number, "587". The
				// next two fields are passed "5" and "20".
				SettingHelper.CfgUpdateControl(_chkSslVerwenden, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtSslPort, "587", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtMaximaleAnzahlBilderProMail, "5", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtMaximaleGroesseDateiAnhang, "20", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtPassPhraseZurVerschluesselung, string.Empty, user, AppName, CompName);

				// _txtTimeOut and _txtPort are passed string.Empty, not a number, in contrast to
				// _txtSslPort above, while _chkBinaerModus gets "false".
				SettingHelper.CfgUpdateControl(_txtServerName, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtBenutzerName, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtPasswort, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtTimeOut, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtPort, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkBinaerModus, "false", user, AppName, CompName);

				// The client and app identifier and secret fields for these services are passed
				// string.Empty, the same as all the other secret and token fields below.
				SettingHelper.CfgUpdateControl(_txtGoogleClientId, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtGoogleClientSecret, string.Empty, user, AppName, CompName);

				SettingHelper.CfgUpdateControl(_txtDropBoxAppId, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtDropBoxAppSecret, string.Empty, user, AppName, CompName);

				// All eleven display and hashtag check boxes in this block are passed "false".
				SettingHelper.CfgUpdateControl(_chkBildautorAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkBildBeschreibungAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkAbgebildetePersonenAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkOrtsangabenAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkSchlagworteAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkKategorienAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkCopyrightNotizAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkFussZeileAnzeigen, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkTwitterOrteMitHashTag, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkTwitterKategorienMitHashTag, "false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkTwitterSchlagworteMitHashTag, "false", user, AppName, CompName);

				// This final run of text fields, ending with _txtTumblrBlogname, is passed
				// string.Empty. After the last call the tracer scope closes and the method
				// returns.
				SettingHelper.CfgUpdateControl(_txtCopyrightNotiz, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtFusszeile, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtFacebookClientId, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtFacebookClientSecret, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtTwitterConsumerKey, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtTwitterConsumerSecret, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtTwitterAccessToken, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtTwitterAccessTokenSecret, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtFlickrSchluessel, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtFlickrGeheimerSchluessel, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtTumblrSchluessel, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtTumblrGeheimerSchluessel, string.Empty, user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtTumblrBlogname, string.Empty, user, AppName, CompName);
			}
		}
	}
}
