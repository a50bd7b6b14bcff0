namespace Autodesk.Aec.Ifc
{
    public enum TaskDialogCommonResult
    {
        /// <summary>
        /// Values match the platform's standard dialog result IDs; 3 and 5 are unused here.
        /// </summary>
        kOK = 1,        /// Default result for both the OK button and the Cancel button.
        kCancel = 2,    /// The Cancel button was clicked
        kRetry = 4,     /// The Retry button was clicked
        kYESorESC = 6,  /// The Yes button or the ESC button was 
        kNo = 7,        /// The No button was clicked
        kClose = 8,     /// The Close button was clicked
    };
}
