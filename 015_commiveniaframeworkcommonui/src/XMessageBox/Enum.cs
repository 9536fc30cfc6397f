namespace com.mivenia.framework.common.ui.XMessageBox {
    /// <summary>
    /// Reutrn value for human readable text for supressed messages
    /// </summary>
    public enum MessageResult {
        /// <summary>
        /// the users selection
        /// </summary>
        Abort,
        /// <summary>
        /// the users selection
        /// </summary>
        Retry,
        /// <summary>
        /// the users selection
        /// </summary>
        Ignore,
        /// <summary>
        /// the users selection
        /// </summary>
        OK,
        /// <summary>
        /// the users selection
        /// </summary>
        Cancel,
        /// <summary>
        /// the users selection
        /// </summary>
        Yes,
        /// <summary>
        /// the users selection
        /// </summary>
        No
    }

    /// <summary>
    /// Use this enum instead of the XMessageBoxForm.DeButtonCaptions and XMessageBoxForm.EnButtonCaptions string fields directly
    /// </summary>
    public enum ButtonText {
        /// <summary>
        /// OK
        /// </summary>
        OkText,
        /// <summary>
        /// Cancel
        /// </summary>
        CancelText,
        /// <summary>
        /// Yes
        /// </summary>
        YesText,
        /// <summary>
        /// No
        /// </summary>
        NoText,
        /// <summary>
        /// Abort
        /// </summary>
        AbortText,
        /// <summary>
        /// Retry
        /// </summary>
        RetryText,
        /// <summary>
        /// Ignore
        /// </summary>
        IgnoreText,
        /// <summary>
        /// Show Window
        /// </summary>
        ShowWindowText,
        /// <summary>
        /// Show MessageManager
        /// </summary>
        ShowMessageManagerText,
        /// <summary>
        /// Save all messages
        /// </summary>
        SaveAllMessagesText
    }
}
