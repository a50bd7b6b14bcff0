namespace BraraLix.Interfaces
{
    /// <summary>
    /// The only two choices ShowErrorDialog can return.
    /// </summary>
    public enum ErrorDialogResult
    {
	    TryAgain,
	    Cancel
    }
}
