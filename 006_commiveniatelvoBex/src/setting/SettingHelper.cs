/*
 * Loads stored settings into WinForms controls and records on each control whether that setting is
 * protected for the given user. All three overloads follow the same path. Each asks Core for the
 * protection flag, registers a default with SettingRegistry, and switches on the control's type.
 * It then reads the value through a Core CfgGet call keyed by the control's Name, converts it to
 * the control's value type, and stores the flag in Tag. The overloads differ only in how they pick
 * the stored entry: a given index, the single unindexed value, or the first index whose selector
 * matches.
 */
using System;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui.date;

namespace com.mivenia.telvoBex.setting
{
	public class SettingHelper
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(SettingHelper));


		/// <summary>
		/// Reads the entry at position index for each control. The selector that Core reports for
		/// that entry is returned through the out parameter.
		/// </summary>
		public static void CfgUpdateControl(Control ctrl, string defaultValue, string user, string appName, string compName, int index, out string selector)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The out parameter must be assigned before the switch runs. For an unsupported
				// control type, the caller receives this empty string.
				selector = string.Empty;
				bool isProtected = Core.CfgIsSettingProtectedForUser(appName, compName, ctrl.Name, user);
                SettingRegistry.Instanz.RegisterDefault(appName, compName, ctrl.Name, defaultValue);
				switch (ctrl)
				{
					case RadioButton rb:
						// Convert.ToBoolean accepts only "True" or "False" in any letter case.
						// Null becomes false, and any other text throws FormatException.
						rb.Checked = Core.CfgGetBools(user, appName, compName, rb.Name, index, Convert.ToBoolean(defaultValue), ref selector);
						rb.Tag = isProtected;
						break;
					case CheckBox cb:
						cb.Checked = Core.CfgGetBools(user, appName, compName, cb.Name, index, Convert.ToBoolean(defaultValue), ref selector);
						cb.Tag = isProtected;
						break;
					case TextBox tb:
						tb.Text = Core.CfgGetStrings(user, appName, compName, tb.Name, index, ref selector);
						tb.Tag = isProtected;
						break;
					case TrackBar tr:
						string tempStr = Core.CfgGetStrings(user, appName, compName, tr.Name, index, defaultValue, ref selector);
						// A number that parses but lies outside the TrackBar's Minimum..Maximum
						// range still throws ArgumentOutOfRangeException from the Value setter.
						if (int.TryParse(tempStr, out int trackValue)) {
							tr.Value = trackValue;
						} else {
							Logger.WarnFormat("UpdateControl: {0} lässt sich nicht in den Value der Trackbar umwandeln.", tempStr);
						}
						tr.Tag = isProtected;
						break;
					case ComboBox cb:
						var val = Core.CfgGetStrings(user, appName, compName, cb.Name, index, defaultValue, ref selector);
						// IndexOf returns -1 when the stored text is not among Items, and
						// SelectedIndex -1 clears the selection. For example, a stored "3" with
						// items {"1","2"} leaves nothing selected.
						cb.SelectedIndex = cb.Items.IndexOf(val);
						cb.Tag = isProtected;
						break;
					case DateTimePicker dt:
						// TryParse uses the current culture. Text it cannot parse leaves the
						// picker's current Value unchanged.
						if (DateTime.TryParse(Core.CfgGetStrings(user, appName, compName, dt.Name, index, defaultValue, ref selector), out var dtime)) {
							dt.Value = Convert.ToDateTime(dtime);
						}
						dt.Tag = isProtected;
						break;
					case DateControl dateControl:
						var dateInfo = new DateInformation(Core.CfgGetStrings(user, appName, compName, dateControl.Name, index, defaultValue, ref selector));
						dateControl.Description = dateInfo.AsInformation;
						dateControl.Tag = isProtected;
						break;
					default:
						// Only logged: Tag is not set, so the control carries no protection flag.
						Logger.ErrorFormat("Unbekannter Control-Typ: {0}", ctrl.GetType().ToString());
						break;
				}
			}
		}


		/// <summary>
		/// Same per-type mapping as the indexed overload, but it reads the single unindexed value.
		/// Core receives defaultValue to use when nothing is stored.
		/// </summary>
		public static void CfgUpdateControl(Control ctrl, string defaultValue, string user, string appName, string compName)
		{
			using (LogManager.GetTracer(Logger))
			{
				bool isProtected = Core.CfgIsSettingProtectedForUser(appName, compName, ctrl.Name, user);
                SettingRegistry.Instanz.RegisterDefault(appName, compName, ctrl.Name, defaultValue);
				switch (ctrl)
				{
					case RadioButton rb:
						rb.Checked = Core.CfgGetBool(user, appName, compName, rb.Name, Convert.ToBoolean(defaultValue));
						rb.Tag = isProtected;
						break;
					case CheckBox cb:
						cb.Checked = Core.CfgGetBool(user, appName, compName, cb.Name, Convert.ToBoolean(defaultValue));
						cb.Tag = isProtected;
						break;
					case TextBox tb:
						tb.Text = Core.CfgGetString(user, appName, compName, tb.Name, defaultValue);
						tb.Tag = isProtected;
						break;
					case TrackBar tr:
						string tempStr = Core.CfgGetString(user, appName, compName, tr.Name, defaultValue);
						if (int.TryParse(tempStr, out int trackValue)) {
							tr.Value = trackValue;
						} else {
							Logger.WarnFormat("UpdateControl: {0} lässt sich nicht in den Value der Trackbar umwandeln.", tempStr);
						}
						tr.Tag = isProtected;
						break;
					case ComboBox cb:
						var val = Core.CfgGetString(user, appName, compName, cb.Name, defaultValue);
						cb.SelectedIndex = cb.Items.IndexOf(val);
						cb.Tag = isProtected;
						break;
					case DateTimePicker dt:
						if (DateTime.TryParse(Core.CfgGetString(user, appName, compName, dt.Name, defaultValue), out var dtime)) {
							dt.Value = Convert.ToDateTime(dtime);
						}
						dt.Tag = isProtected;
						break;
					case DateControl dateControl:
						var dateInfo = new DateInformation(Core.CfgGetString(user, appName, compName, dateControl.Name, defaultValue));
						dateControl.Description = dateInfo.AsInformation;
						dateControl.Tag = isProtected;
						break;
					default:
						Logger.ErrorFormat("Unbekannter Control-Typ: {0}", ctrl.GetType().ToString());
						break;
				}
			}
		}

		/// <summary>
		/// Finds the entry whose selector matches the requested one by reading index 0, 1, 2 and so
		/// on. For example, if the match is at index 2, indexes 0 and 1 are read first. The search
		/// ends after the last stored entry when none matches. An empty or null selector is
		/// rejected before anything is registered.
		/// </summary>
		public static void CfgUpdateControl(Control ctrl, string user, string appName, string compName, string selector, string defaultValue)
		{
			using (LogManager.GetTracer(Logger)) {
				if (string.IsNullOrEmpty(selector)) {
					Logger.ErrorFormat("Es wurde kein Selektor angegeben.");
					return;
				}
				// This overload registers an empty default instead of the defaultValue argument.
				SettingRegistry.Instanz.RegisterDefault(appName, compName, ctrl.Name, "");
				// i is the entry index, and sel receives the selector of the entry just read; it is
				// cleared before each read, so it stays null once no entry is left.
				int i = 0;
				string sel = null;
				bool isProtected = Core.CfgIsSettingProtectedForUser(appName, compName, ctrl.Name, user);
				switch (ctrl) {
					case RadioButton rb:
						while (true) {
							sel = null;
							rb.Checked = Core.CfgGetBools(user, appName, compName, rb.Name, i, false, ref sel);
							// The loop stops on a match, on the literal selector "NO DATA" after
							// the first read, or when an index has no entry. Checked is
							// overwritten on every read, so without a match it holds the result of
							// the last read. For example, with selector "B" and stored selectors A
							// at 0 and B at 1, indexes 0 and 1 are read, and Checked comes from
							// index 1.
							if (selector == sel || selector == "NO DATA" || sel == null) {
								break;
							}
							i++;
						} 
						rb.Tag = isProtected;
						break;
					case CheckBox cb:
						while (true) {
							sel = null;
							cb.Checked = Core.CfgGetBools(user, appName, compName, cb.Name, i, false, ref sel);
							if (selector == sel || selector == "NO DATA" || sel == null) {
								break;
							}
							i++;
						}
						cb.Tag = isProtected;
						break;
					case TextBox tb:
						while (true) {
							sel = null;
							// As with the check boxes, Text is overwritten on every read. If no
							// selector matches, it ends with whatever the final read returned.
							tb.Text = Core.CfgGetStrings(user, appName, compName, tb.Name, i, "", ref sel);
							if (selector == sel || selector == "NO DATA" || sel == null) {
								break;
							}
							i++;
						}
						tb.Tag = isProtected;
						break;
					case TrackBar tr:
						while (true) {
							sel = null;
							var temp = Core.CfgGetStrings(user, appName, compName, tr.Name, i, string.Empty, ref sel);
							// From this case on, a value is applied only on an exact selector
							// match. With no match, the control keeps what it showed before, and
							// only Tag changes.
							if (selector == sel) {
								if (int.TryParse(temp, out int trackValue)) {
									tr.Value = trackValue;
								} else {
									Logger.WarnFormat("UpdateControl: {0} lässt sich nicht in den Value der Trackbar umwandeln.", temp);
								}
								break;
							}
							// With "NO DATA" the loop ends after index 0. The value is applied
							// only if that entry's own selector is also "NO DATA".
							if (selector == "NO DATA" || sel == null) {
								break;
							}
							i++;
						}
						tr.Tag = isProtected;
						break;
					case ComboBox cb:
						while (true) {
							sel = null;
							var temp = Core.CfgGetStrings(user, appName, compName, cb.Name, i, "", ref sel);
							if (selector == sel) {
								// An unmatched item text gives -1, which clears the selection, as
								// in the other overloads.
								cb.SelectedIndex = cb.Items.IndexOf(temp);
								break;
							}
							if (selector == "NO DATA" || sel == null) {
								break;
							}
							i++;
						}
						cb.Tag = isProtected;
						break;
					case DateTimePicker dt:
						while (true) {
							sel = null;
							var temp = Core.CfgGetStrings(user, appName, compName, dt.Name, i, "", ref sel);
							if (selector == sel) {
								if (DateTime.TryParse(temp, out var dtime)) {
									dt.Value = Convert.ToDateTime(dtime);
								}
								break;
							}
							if (selector == "NO DATA" || sel == null) {
								break;
							}
							i++;
						}
						dt.Tag = isProtected;
						break;
					case DateControl dateControl:
						while (true) {
							sel = null;
							var temp = Core.CfgGetStrings(user, appName, compName, dateControl.Name, i, "", ref sel);
							if (selector == sel) {
								var dateInfo = new DateInformation(temp);
								dateControl.Description = dateInfo.AsInformation;
								break;
							}
							if (selector == "NO DATA" || sel == null) {
								break;
							}
							i++;
						}
						dateControl.Tag = isProtected;
						break;
					default:
						// Tag stays unset here as well.
						Logger.ErrorFormat("Unbekannter Control-Typ: {0}", ctrl.GetType().ToString());
						break;
				}
			}
		}

	}
}
