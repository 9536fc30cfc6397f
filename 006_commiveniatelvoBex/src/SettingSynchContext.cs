using System;
using System.Collections.Generic;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex
{
	/// <summary>
	/// Manages the synchronization of settings with their UI counterpart.
	/// Used to overcome the problem that some settings must be processed
	/// before they can be put to the UI.
	/// </summary>
	/// <example>
	///     <code>
	///         using (SettingSynchContext sc = SettingSynchContext.Synch())
	///         {
	///             sc.Consider(@"MiveNia", @"Vector Processing", "Kodak HQ");
	///             if (sc.NeedsPreprocessing(setting))
	///             {
	///                 // preprocess the strings
	///             }
	///             // create the dialog
	///             SettingSynchContext.UnConsiderAll();
	///         }
	/// </code>
	/// </example>
	public class SettingSynchContext : IDisposable
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(SettingSynchContext));

		static SettingSynchContext _synchContext;
		/// <summary>
		/// Names are joined as app~component~dialog~setting, for example "A~B~A B~S".
		/// </summary>
		private const char FullQualifiedNameSeparator = '~';
		/// <summary>
		/// Static list shared by every context, so a new Synch does not clear names added earlier.
		/// </summary>
		static readonly List<string> _settingNames = new List<string>();

		private static string FullQualifiedName(string appName, string componentName, string dialogName, string settingName)
		{
			return appName + FullQualifiedNameSeparator + componentName + FullQualifiedNameSeparator + dialogName + FullQualifiedNameSeparator + settingName;
		}

		public static SettingSynchContext Synch()
		{
			using (LogManager.GetTracer(Logger))
			{
				// Replaces any previous context without clearing the list; only Dispose or
				// UnConsiderAll clear it.
				_synchContext = new SettingSynchContext();
				return _synchContext;
			}
		}

		public void Consider(string appName, string componentName, string settingName)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Null or empty parts are ignored silently rather than stored as partial names.
				if (string.IsNullOrEmpty(appName))
				{
					return;
				}

				if (string.IsNullOrEmpty(componentName))
				{
					return;
				}

				if (string.IsNullOrEmpty(settingName))
				{
					return;
				}

				// The dialog name is derived as app name, a space, and component name; it must
				// match how ISetting builds FullQualifiedName or lookups never hit.
				string fullQualifiedSettingName = FullQualifiedName(appName, componentName, appName + @" " + componentName, settingName);
				// Duplicates are skipped so each name is stored once.
				if (_settingNames.Contains(fullQualifiedSettingName))
				{
					return;
				}

				_settingNames.Add(fullQualifiedSettingName);
			}
		}

		public static void UnConsiderAll()
		{
			using (LogManager.GetTracer(Logger))
			{
				_settingNames.Clear();
			}
		}

		public static bool IsInContext(ISetting setting)
		{
			// Also requires an open context, unlike NeedsPreprocessing, so after Dispose this is
			// always false.
			return (_synchContext != null) && _settingNames.Contains(setting.FullQualifiedName);
		}

		public bool NeedsPreprocessing(ISetting setting)
		{
			using (LogManager.GetTracer(Logger))
			{
				return _settingNames.Contains(setting.FullQualifiedName);
			}
		}

		public void Dispose()
		{
			using (LogManager.GetTracer(Logger))
			{
				UnConsiderAll();
				// Clearing the static reference makes IsInContext return false until the next
				// Synch.
				_synchContext = null;
			}
		}
	}
}
