namespace BraraLix.Interfaces
{
    /// <summary>
    /// The choices ShowErrorDialog can return.
    /// </summary>
    public enum ErrorDialogResult
    {
	    TryAgain,
	    Cancel,
	    HaveErrorDialogRetry
    }
}
