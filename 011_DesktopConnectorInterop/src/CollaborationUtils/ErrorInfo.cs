namespace CollaborationUtils
{
    /// <summary>
    /// A user-facing error: its title and text.
    /// </summary>
    public class ErrorInfo
    {
        public string Title { get; set; } = string.Empty;
        public string Text { get; set; } = string.Empty;
    }
}
