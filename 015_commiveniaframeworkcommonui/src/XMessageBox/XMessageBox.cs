namespace com.mivenia.framework.common.ui.XMessageBox {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using com.mivenia.framework.common.logging;

    /// <summary>
    /// XMessageBox is an alternative implementation of the .NET Framework MessageBox class. It supports a Hyperlink as MessageText
    /// and MessageResults can be stored. Instead of a standard MessageBox all successive calls of the same Message can be suppressed.
    /// A changed MessageText is treated as new Message and can be suppressed as well.
    /// In order to localize all translations are packed in a generic Translate Method.
    /// </summary>
    public class XMessageBox {
        /// <summary>
        /// when suppressed messages change the new count will be published
        /// </summary>
        /// <param name="count">new count</param>
        public delegate void CountSuppressedMessagesChangedEvent(int count);

        /// <summary>
        /// Event-Args for MessageBoxLinkCLicked-Event
        /// </summary>
        public class MessageBoxLinkClickedEventArgs {
            /// <summary>
            /// Constructor
            /// </summary>
            public MessageBoxLinkClickedEventArgs() {
                // Result stays null until a handler sets it, and null means no handler supplied an
                // answer.
                AbortMessage = false;
            }

            /// <summary>
            /// This DialogResult is set, when an event-handler processed the event (prepare to handle the user gracefully)
            /// The result of the message will be what this property is set to.
            /// </summary>
            public DialogResult? Result { get; set; }

            /// <summary>
            /// Abort the processing of the message? (default is false)
            /// Set by an event-handler.
            /// </summary>
            public bool AbortMessage { get; set; }
        }

        /// <summary>
        /// MessageTopic
        /// </summary>
        public struct MessageTopic {
            /// <summary>
            /// Topic
            /// </summary>
            public string Topic;

            /// <summary>
            /// Message
            /// </summary>
            public string Message;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="topic">Topic</param>
            /// <param name="message">Message</param>
            public MessageTopic(string topic, string message) {
                Topic = topic;
                Message = message;
            }
        }

        /// <summary>
        /// Delegate
        /// </summary>
        /// <param name="address">LinkUrl</param>
        /// <param name="eventArgs">EventArgs</param>
        public delegate void MessageBoxLinkCLickedEvent(string address, MessageBoxLinkClickedEventArgs eventArgs);

        private static CountSuppressedMessagesChangedEvent _countChanged;
        private static MessageBoxLinkCLickedEvent _linkClicked;

        /// <summary>
        /// For publishing the latest count of suppressedMessages
        /// </summary>
        public static event CountSuppressedMessagesChangedEvent CountChanged {
            // Removing value before adding it stops the same handler from being subscribed twice.
            // Subscribing it again leaves exactly one subscription.
            add {
                if (_countChanged != null) {
                    _countChanged -= value;
                }
                _countChanged += value;
            }
            remove {
                if (_countChanged != null) {
                    _countChanged -= value;
                }
            }
        }

        /// <summary>
        /// The delegate is raised synchronously on the caller's thread. A handler that throws
        /// propagates into the suppress, load or unsuppress call that raised it, after that call
        /// has already changed the maps.
        /// </summary>
        private static void OnCountChanged(int count) {
            if (_countChanged != null) {
                _countChanged(count);
            }
        }

        /// <summary>
        /// For publishing if a link is clicked
        /// </summary>
        public static event MessageBoxLinkCLickedEvent LinkClicked {
            add {
                if (_linkClicked != null) {
                    _linkClicked -= value;
                }
                _linkClicked += value;
            }
            remove {
                if (_linkClicked != null) {
                    _linkClicked -= value;
                }
            }
        }

        /// <summary>
        /// This is public so the form can raise it. A handler may set Result or AbortMessage on the
        /// args, and the caller reads them after this returns. With no subscriber the args stay at
        /// their defaults: Result null and AbortMessage false.
        /// </summary>
        public static void OnLinkClicked(string address, MessageBoxLinkClickedEventArgs messageBoxLinkCLickedEventArgs) {
            if (_linkClicked != null) {
                _linkClicked(address, messageBoxLinkCLickedEventArgs);
            }
        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof (XMessageBox));

        /// <summary>
        /// MapSeparator
        /// </summary>
        public static readonly char MapSeparator = '|';

        /// <summary>
        /// FileSeparator
        /// </summary>
        public static readonly char FileSeparator = '~';      // wird zum ablegen aller nicht mehr angezeigter MesageBoxen verwendet.

        private static double _maxWidthFactor = 0.6;
        private static double _maxHeightFactor = 0.8;
        /// <summary>
        /// These maps are static and shared by the whole process without locking. Access from
        /// threads other than the UI thread is unsynchronized.
        /// </summary>
        private static readonly Dictionary<string, MessageResult> SuppressedMessageBoxesToReturnValue = new Dictionary<string, MessageResult>();
        private static readonly Dictionary<string, MessageBoxButtons> SuppressedMessageBoxesToMessageBoxButtons = new Dictionary<string, MessageBoxButtons>();
        private static readonly Dictionary<string, string> SuppressedMessageBoxesToMessage = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> SuppressedMessageBoxesToIcon = new Dictionary<string, string>();
        private static readonly bool IsGermanSystem;
        private const string FileLinkPrefix = "file://<";
        private const string FileLinkPostfix = ">";
        private const string UserLinkPrefix = "{";
        private const string UserLinkPostfix = "}";

        /// <summary>
        /// Used font
        /// </summary>
        public static Font Font { get; set; } = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);

        /// <summary>
        /// Help URL
        /// </summary>
        public static string HelpUrl { get; set; } = string.Empty;

        static XMessageBox() {
            // This uses the installed UI culture of the OS rather than the current thread's
            // culture. It is read once, so changing culture at runtime has no effect on button
            // captions.
            IsGermanSystem = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName.Contains("de");
        }

        /// <summary>
        /// Holt alle bereits unterdrückten Messages mit Topic und Message-without newlines.
        /// </summary>
        public static List<MessageTopic> SuppressedMessages {
            get {
                var messages = new List<MessageTopic>();
                foreach (var key in SuppressedMessageBoxesToReturnValue.Keys) {
                    // Part [1] is the compressed trimmed first line and not the whole message. The
                    // full text sits separately in SuppressedMessageBoxesToMessage.
                    var sKeys = key.Split(MapSeparator);
                    var message = new MessageTopic(
                        Compressor.DecompressString(sKeys[0]),
                        Compressor.DecompressString(sKeys[1])
                        );

                    messages.Add(message);
                }
                return messages;
            }
        }

        /// <summary>
        /// LoadSuppressedMessages
        /// </summary>
        public static void LoadSuppressedMessages(string filename) {
            using (LogManager.GetTracer(Logger)) {
                if (File.Exists(filename)) {
                    Logger.Info("Reading suppressed messageFirstLine file: '" + filename + "'");
                    using (var aTextReader = new StreamReader(filename)) {
                        var line = aTextReader.ReadLine();
                        while (line != null) {
                            // Each line must hold at least five '~'-separated fields: key, result,
                            // buttons, icon, compressed message. A shorter line throws
                            // IndexOutOfRangeException and stops the load, while entries read
                            // before it stay in the maps. A '~' inside a field shifts every later
                            // field.
                            var sLines = line.Split(FileSeparator);
                            // Entries are merged into whatever is already in memory, and a key
                            // read from the file overwrites the same key in memory. Nothing is
                            // cleared first, so loading twice never drops entries.
                            SuppressedMessageBoxesToReturnValue[sLines[0]] = Converter.ConvertFrom<MessageResult>(sLines[1]);
                            SuppressedMessageBoxesToMessageBoxButtons[sLines[0]] = Converter.ConvertFrom<MessageBoxButtons>(sLines[2]);
                            SuppressedMessageBoxesToIcon[sLines[0]] = sLines[3];
                            SuppressedMessageBoxesToMessage[sLines[0]] = sLines[4];

                            line = aTextReader.ReadLine();
                        }
                    }
                } else {
                    Logger.Info("Tried to read suppressed messageFirstLine file: " + filename + " but it does not exist");
                }
                // This is raised even when the file is missing, so listeners always get the
                // current count after a load attempt.
                OnCountChanged(SuppressedMessageBoxesToReturnValue.Count);
            }
        }

        /// <summary>
        /// StoreSuppressedMessages
        /// </summary>
        public static void StoreSuppressedMessages(string filename) {
            using (LogManager.GetTracer(Logger)) {
                Logger.Info("Storing suppressed messageFirstLine file: '" + filename + "'");
                // StreamWriter(string) overwrites the file. A failure partway through leaves the
                // file holding only the lines written so far.
                using (var aTextWriter = new StreamWriter(filename)) {
                    foreach (var key in SuppressedMessageBoxesToReturnValue.Keys) {
                        aTextWriter.WriteLine(key
                            + FileSeparator + SuppressedMessageBoxesToReturnValue[key]
                            + FileSeparator + SuppressedMessageBoxesToMessageBoxButtons[key]
                            + FileSeparator + SuppressedMessageBoxesToIcon[key]
                            + FileSeparator + SuppressedMessageBoxesToMessage[key]
                            );
                    }
                }
            }
        }

        /// <summary>
        /// Diese Funktion speichert die Antwort unter dem Schlüssel aus Titel und erster Nachrichtenzeile.
        /// </summary>
        /// <param name="caption">Title</param>
        /// <param name="message">Message</param>
        /// <param name="storedResult">storedResult</param>
        /// <param name="availableButtons">availableButtons</param>
        /// <param name="msgBoxIcon">msgBoxIcon</param>
        public static void SuppressMessage(string caption, string message, MessageResult storedResult, MessageBoxButtons availableButtons, string msgBoxIcon) {
            using (LogManager.GetTracer(Logger)) {
                Logger.Info("Message: '" + message + "' with topic '" + caption + "' was suppressed with returnvalue: '" + storedResult);
                var nlCharArray = new[] { '\n' };
                // Only the first line of the message goes into the key, trimmed of spaces and of a
                // trailing '\r' from "\r\n" endings. Two messages that share caption and first
                // line share one entry, and the later call overwrites the stored answer, buttons,
                // icon and text. A null message throws here, before any map is touched.
                var firstLine = message.Split(nlCharArray);
                var sCaption = Compressor.CompressString(caption);
                var sTopic = Compressor.CompressString(firstLine[0].Trim());
                var sMessage = Compressor.CompressString(message);
                // The key is "compressed caption|compressed first line". SuppressedMessages splits
                // on MapSeparator and reads parts [0] and [1], so it can only rebuild topics if
                // the compressed forms never contain '|'.
                var key = sCaption + MapSeparator + sTopic;
                // All four maps are written under the same key. StoreSuppressedMessages indexes
                // the three other maps by every key of this one, so a key that is present here but
                // absent from another map makes storing throw KeyNotFoundException.
                SuppressedMessageBoxesToReturnValue[key] = storedResult;
                SuppressedMessageBoxesToMessageBoxButtons[key] = availableButtons;
                SuppressedMessageBoxesToMessage[key] = sMessage;
                SuppressedMessageBoxesToIcon[key] = msgBoxIcon;
                OnCountChanged(SuppressedMessageBoxesToReturnValue.Count);
            }
        }

        /// <summary>
        /// Diese Funktion speichert die Antwort unter dem Schlüssel aus Titel und erster Nachrichtenzeile.
        /// </summary>
        public static void ReSuppressMessage(string caption, string messageFirstLine, MessageResult storedResult) {
            using (LogManager.GetTracer(Logger)) {
                Logger.Info("Message: '" + messageFirstLine + "' with topic '" + caption + "' was suppressed with returnvalue: '" + storedResult);
                var sCaption = Compressor.CompressString(caption);
                var sTopic = Compressor.CompressString(messageFirstLine);
                var key = sCaption + MapSeparator + sTopic;
                // The button, icon and message maps keep an existing entry. A missing entry gets
                // OK, "None" and the first line as text, so all four maps hold the key. Unlike
                // SuppressMessage, messageFirstLine is compressed exactly as passed, with no split
                // at '\n' and no trim, so it must already be the trimmed first line to match that
                // key.
                SuppressedMessageBoxesToReturnValue[key] = storedResult;
                if (!SuppressedMessageBoxesToMessageBoxButtons.ContainsKey(key)) {
                    SuppressedMessageBoxesToMessageBoxButtons[key] = MessageBoxButtons.OK;
                }
                if (!SuppressedMessageBoxesToIcon.ContainsKey(key)) {
                    SuppressedMessageBoxesToIcon[key] = "None";
                }
                if (!SuppressedMessageBoxesToMessage.ContainsKey(key)) {
                    SuppressedMessageBoxesToMessage[key] = sTopic;
                }
                OnCountChanged(SuppressedMessageBoxesToReturnValue.Count);
            }
        }

        /// <summary>
        /// Diese Funktion liest eine gespeicherte Antwort aus dem Speicher.
        /// </summary>
        /// <param name="caption">Title</param>
        /// <param name="message">Message</param>
        /// <param name="result">result</param>
        /// <returns>found?</returns>
        public static bool GetDialogResultOfSuppressedMessage(string caption, string message, out DialogResult result) {
            using (LogManager.GetTracer(Logger)) {
                var nlCharArray = new[] { '\n' };
                var firstLine = message.Split(nlCharArray);
                var sCaption = Compressor.CompressString(caption);
                var sTopic = Compressor.CompressString(firstLine[0].Trim());
                var key = sCaption + MapSeparator + sTopic;
                if (SuppressedMessageBoxesToReturnValue.ContainsKey(key)) {
                    var storedResult = SuppressedMessageBoxesToReturnValue[key];
                    // The MessageResult member names match DialogResult members (Abort, Retry,
                    // Ignore, OK, Cancel, Yes, No). This conversion goes through Converter, so new
                    // members must keep those names.
                    result = Converter.ConvertTo<DialogResult>(storedResult);
                    return true;
                }
                // When nothing is stored, the out value is OK, so callers must check the return
                // value rather than the result.
                result = DialogResult.OK;
                return false;
            }
        }

        /// <summary>
        /// Diese Funktion liest ein gespeichertes DialogResult aus dem Speicher.
        /// </summary>
        /// <param name="caption">Title</param>
        /// <param name="messageFirstLine">Message</param>
        /// <returns>Dialogresult</returns>
        public static MessageResult GetMessageResult(string caption, string messageFirstLine) {
            using (LogManager.GetTracer(Logger)) {
                var sCaption = Compressor.CompressString(caption);
                var sTopic = Compressor.CompressString(messageFirstLine);
                // The indexer throws KeyNotFoundException for an unknown key. Callers must pass
                // the exact trimmed first line that was stored and should check first with
                // GetDialogResultOfSuppressedMessage.
                return (SuppressedMessageBoxesToReturnValue[sCaption + MapSeparator + sTopic]);
            }
        }

        /// <summary>
        /// Diese Funktion liest ein eventuell gespeichertes Buttons-Enum aus dem Speicher.
        /// </summary>
        /// <param name="caption">Title</param>
        /// <param name="messageFirstLine">Message</param>
        /// <returns>MessageButtons</returns>
        public static MessageBoxButtons GetMessageButtons(string caption, string messageFirstLine) {
            using (LogManager.GetTracer(Logger)) {
                var sCaption = Compressor.CompressString(caption);
                var sTopic = Compressor.CompressString(messageFirstLine);
                return (SuppressedMessageBoxesToMessageBoxButtons[sCaption + MapSeparator + sTopic]);
            }
        }

        /// <summary>
        /// Diese Funktion liest einen gespeicherten MessageText aus dem Speicher.
        /// </summary>
        /// <param name="caption">Title</param>
        /// <param name="messageFirstLine">Message</param>
        /// <returns>MessageText</returns>
        public static string GetMessageText(string caption, string messageFirstLine) {
            using (LogManager.GetTracer(Logger)) {
                var sCaption = Compressor.CompressString(caption);
                var sTopic = Compressor.CompressString(messageFirstLine);
                var sMessage = SuppressedMessageBoxesToMessage[sCaption + MapSeparator + sTopic];
                // A null or empty stored text is returned as it is, without decompressing.
                if (!String.IsNullOrEmpty(sMessage)) {
                    sMessage = Compressor.DecompressString(sMessage);
                }
                return sMessage;
            }
        }

        /// <summary>
        /// Diese Funktion liest ein gespeichertes MessageBoxIcon aus dem Speicher.
        /// </summary>
        /// <param name="caption">Title</param>
        /// <param name="messageFirstLine">Message</param>
        /// <returns>MessageBoxIcon</returns>
        public static MessageBoxIcon GetMessageIcon(string caption, string messageFirstLine) {
            using (LogManager.GetTracer(Logger)) {
                var sCaption = Compressor.CompressString(caption);
                var sTopic = Compressor.CompressString(messageFirstLine);
                var messageIcon = SuppressedMessageBoxesToIcon[sCaption + MapSeparator + sTopic];
                // These names are matched against the text given to SuppressMessage or read from
                // the file. Several MessageBoxIcon names share a value (Error, Hand and Stop;
                // Information and Asterisk; Warning and Exclamation), so each of them maps to the
                // same icon. An unknown name is logged and shown with no icon.
                switch (messageIcon) {
                    case "Asterisk":
                        return MessageBoxIcon.Asterisk;
                    case "Error":
                        return MessageBoxIcon.Hand;
                    case "Exclamation":
                        return MessageBoxIcon.Exclamation;
                    case "Hand":
                        return MessageBoxIcon.Hand;
                    case "Information":
                        return MessageBoxIcon.Asterisk;
                    case "None":
                        return MessageBoxIcon.None;
                    case "Question":
                        return MessageBoxIcon.Question;
                    case "Stop":
                        return MessageBoxIcon.Hand;
                    case "Warning":
                        return MessageBoxIcon.Exclamation;
                    default:
                        Logger.Error("Unbekanntes Icon: " + messageIcon);
                        return MessageBoxIcon.None;
                }
            }
        }

        /// <summary>
        /// Wieder anzeigen aller XMessageBoxen.
        /// </summary>
        public static void UnSuppressAllMessages() {
            using (LogManager.GetTracer(Logger)) {
                Logger.Info("All " + SuppressedMessageBoxesToReturnValue.Count + " Messages have been activated successfully.");
                // Only the result map is cleared, and the button, icon and message maps keep their
                // entries. This is harmless for storing and for the topic list, since both
                // enumerate keys of the result map only. Stale entries do stay readable through
                // GetMessageButtons, GetMessageText and GetMessageIcon.
                SuppressedMessageBoxesToReturnValue.Clear();
                OnCountChanged(0);
            }
        }

        /// <summary>
        /// Wieder anzeigen einer XMessageBox.
        /// </summary>
        public static void UnSuppressMessage(string caption, string message) {
            using (LogManager.GetTracer(Logger)) {
                var nlCharArray = new[] { '\n' };
                var firstLine = message.Split(nlCharArray);
                var sCaption = Compressor.CompressString(caption);
                var sTopic = Compressor.CompressString(firstLine[0].Trim());
                var key = sCaption + MapSeparator + sTopic;
                // Removing from all four maps keeps them consistent for StoreSuppressedMessages.
                // An unknown key only logs a warning, and the count is raised either way.
                if (SuppressedMessageBoxesToReturnValue.ContainsKey(key)) {
                    Logger.Info("Message: '" + message + "' with topic '" + caption + "' was unsuppressed.");
                    SuppressedMessageBoxesToReturnValue.Remove(key);
                    SuppressedMessageBoxesToIcon.Remove(key);
                    SuppressedMessageBoxesToMessage.Remove(key);
                    SuppressedMessageBoxesToMessageBoxButtons.Remove(key);
                } else {
                    Logger.Warn("Message: '" + message + "' with topic '" + caption + "' is currently not suppressed!");
                }
                OnCountChanged(SuppressedMessageBoxesToReturnValue.Count);
            }
        }

        /// <summary>
        /// Translates the Button-Text to the configured language.
        /// </summary>
        /// <param name="buttonTextIndex">access to the index of the text to be translated</param>
        /// <returns>the translated string of the buttontext</returns>
        public static string TranslateButtonText(ButtonText buttonTextIndex) {
            if (IsGermanSystem) {
                // This index relies on the ButtonText member order matching the order of both
                // caption arrays. Inserting or reordering a member shifts every caption.
                return (XMessageBoxForm.DeButtonCaptions[Convert.ToInt32(buttonTextIndex)]);
            } else {
                return (XMessageBoxForm.EnButtonCaptions[Convert.ToInt32(buttonTextIndex)]);
            }
        }

        /// <summary>
        /// is default 0.6 (60 percent) int px = aControl.Width * 0.6, 100 means 100 percent
        /// </summary>
        public static int MaxWidth {	// in %
            get {
                return (int)Math.Round(_maxWidthFactor * 100);
            }
            set {
                // Values outside 20..100 are ignored silently, and the previous factor stays. For
                // example, 75 becomes 0.75 and reads back as 75.
                if (value >= 20 && value <= 100) {
                    _maxWidthFactor = value / 100.0;
                }
            }
        }

        /// <summary>
        /// is default 0.8 (80 percent) int px = aControl.Height * 0.8, 100 means 100 percent
        /// </summary>
        public static int MaxHeight {	// in %
            get {
                return (int)Math.Round(_maxHeightFactor * 100);
            }
            set {
                if (value >= 20 && value <= 100) {
                    _maxHeightFactor = value / 100.0;
                }
            }
        }

        /// <summary>
        /// Creates a FileLink
        /// </summary>
        /// <param name="file">File</param>
        /// <returns>FileLink</returns>
        public static string FileLink(string file) {
            return FileLinkPrefix + file.Trim().Replace(' ', '\u00A0') + FileLinkPostfix;
        }

        /// <summary>
        /// Creates a UserLink
        /// </summary>
        /// <param name="linkName">LinkName</param>
        public static string UserLink(string linkName) {
            // The name is trimmed and wrapped in braces, so "  help " becomes "{help}".
            return UserLinkPrefix + linkName.Trim() + UserLinkPostfix;
        }

        /// <summary>
        /// Is the linkStr an file link?
        /// </summary>
        /// <param name="link">Link to test</param>
        /// <returns>boolean</returns>
        public static bool IsFileLink(string link) {
            return (!(String.IsNullOrEmpty(link))) && link.StartsWith(FileLinkPrefix) && link.EndsWith(FileLinkPostfix);
        }

        /// <summary>
        /// Returns the plain FileLink
        /// </summary>
        /// <param name="link">Link</param>
        /// <returns>plain file name or the unchanged link</returns>
        public static string GetFileLink(string link) {
            return IsFileLink(link) ? link.Substring(FileLinkPrefix.Length, link.Length - FileLinkPrefix.Length - 1).Replace('\u00A0', ' ') : link;
        }

        #region show
        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        public static DialogResult Show(string text) {
            // Overloads without an owner pass null, so the form decides its own parent window.
            // Every overload defaults to OK, no icon and Button1 unless those are given.
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, true, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        public static DialogResult Show(string text, bool showMessageManager) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        /// <param name="helpLink">Hyperlink to display.</param>
        public static DialogResult Show(string text, bool showMessageManager, string helpLink) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, helpLink);
        }

        /// <summary>
        /// Creates a XMessageBoxForm
        /// </summary>
        /// <param name="text">Text of the Message</param>
        public static XMessageBoxForm Create(string text) {
            // Create builds the form without showing it, and the caller owns the returned form and
            // must show and dispose it.
            return XMessageBoxForm.Create(null, text, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        public static DialogResult Show(IWin32Window owner, string text) {
            // Overloads that do not take showMessageManager or helpLink call the shorter ShowForm
            // overload, so the form's own defaults apply rather than true and an empty link.
            return XMessageBoxForm.ShowForm(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        public static DialogResult Show(IWin32Window owner, string text, bool showMessageManager) {
            return XMessageBoxForm.ShowForm(owner, text, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        /// <param name="helpLink">Hyperlink to display.</param>
        public static DialogResult Show(IWin32Window owner, string text, bool showMessageManager, string helpLink) {
            return XMessageBoxForm.ShowForm(owner, text, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, helpLink);
        }

        /// <summary>
        /// Creates a XMessageBoxForm
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        public static XMessageBoxForm Create(IWin32Window owner, string text) {
            return XMessageBoxForm.Create(owner, text, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        public static DialogResult Show(string text, string caption) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        public static DialogResult Show(string text, string caption, bool showMessageManager) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        /// <param name="helpLink">Hyperlink to display.</param>
        public static DialogResult Show(string text, string caption, bool showMessageManager, string helpLink) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, helpLink);
        }

        /// <summary>
        /// Creates a XMessageBoxForm
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        public static XMessageBoxForm Create(string text, string caption) {
            return XMessageBoxForm.Create(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption) {
            return XMessageBoxForm.ShowForm(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, bool showMessageManager) {
            return XMessageBoxForm.ShowForm(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        /// <param name="helpLink">Hyperlink to display.</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, bool showMessageManager, string helpLink) {
            return XMessageBoxForm.ShowForm(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, helpLink);
        }

        /// <summary>
        /// Creates a XMessageBoxForm
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        public static XMessageBoxForm Create(IWin32Window owner, string text, string caption) {
            return XMessageBoxForm.Create(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, bool showMessageManager) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        /// <param name="helpLink">Hyperlink to display.</param>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, bool showMessageManager, string helpLink) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, helpLink);
        }

        /// <summary>
        /// Creates a XMessageBoxForm
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        public static XMessageBoxForm Create(string text, string caption, MessageBoxButtons buttons) {
            return XMessageBoxForm.Create(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) {
            return XMessageBoxForm.ShowForm(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, bool showMessageManager) {
            return XMessageBoxForm.ShowForm(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        /// <param name="helpLink">Hyperlink to display.</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, bool showMessageManager, string helpLink) {
            return XMessageBoxForm.ShowForm(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showMessageManager, helpLink);
        }

        /// <summary>
        /// Creates a XMessageBoxForm
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        public static XMessageBoxForm Create(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) {
            return XMessageBoxForm.Create(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showMessageManager) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, showMessageManager, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        /// <param name="helpLink">Hyperlink to display.</param>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showMessageManager, string helpLink) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, showMessageManager, helpLink);
        }

        /// <summary>
        /// Creates a XMessageBoxForm
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        public static XMessageBoxForm Create(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return XMessageBoxForm.Create(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return XMessageBoxForm.ShowForm(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showMessageManager) {
            return XMessageBoxForm.ShowForm(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, showMessageManager, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        /// <param name="helpLink">Hyperlink to display.</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showMessageManager, string helpLink) {
            return XMessageBoxForm.ShowForm(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, showMessageManager, helpLink);
        }

        /// <summary>
        /// Creates a XMessageBoxForm
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        public static XMessageBoxForm Create(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return XMessageBoxForm.Create(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="defaultButton">Default button</param>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="defaultButton">Default button</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showMessageManager) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, buttons, icon, defaultButton, showMessageManager, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="defaultButton">Default button</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        /// <param name="helpLink">Hyperlink to display.</param>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showMessageManager, string helpLink) {
            return XMessageBoxForm.ShowForm((IWin32Window)null, text, caption, buttons, icon, defaultButton, showMessageManager, helpLink);
        }

        /// <summary>
        /// Creates a XMessageBoxForm
        /// </summary>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="defaultButton">Default button</param>
        public static XMessageBoxForm Create(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            return XMessageBoxForm.Create(null, text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="defaultButton">Default button</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            return XMessageBoxForm.ShowForm(owner, text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="defaultButton">Default button</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showMessageManager) {
            return XMessageBoxForm.ShowForm(owner, text, caption, buttons, icon, defaultButton, showMessageManager, String.Empty);
        }

        /// <summary>
        /// Shows a XMessageBox
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="defaultButton">Default button</param>
        /// <param name="showMessageManager">determines the display of the MessageManager</param>
        /// <param name="helpLink">Hyperlink to display.</param>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showMessageManager, string helpLink) {
            return XMessageBoxForm.ShowForm(owner, text, caption, buttons, icon, defaultButton, showMessageManager, helpLink);
        }

        /// <summary>
        /// Creates a XMessageBoxForm
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="text">Text of the Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="defaultButton">Default button</param>
        public static XMessageBoxForm Create(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            return XMessageBoxForm.Create(owner, text, caption, buttons, icon, defaultButton);
        }
        #endregion show
    }
}
