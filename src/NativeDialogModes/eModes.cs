namespace NativeDialogModes
{
    /// <summary>
    /// Modes in which a native share dialog can be shown.
    /// </summary>
    public enum eModes
    {
        /// <summary>
        /// Share dialog shown in a web view.
        /// </summary>
        WEBVIEW_DIALOG_MODE = 0,
        /// <summary>
        /// Share dialog shown by switching to the native app.
        /// </summary>
        FAST_APP_SWITCH_SHARE_DIALOG = 1
    }
}
