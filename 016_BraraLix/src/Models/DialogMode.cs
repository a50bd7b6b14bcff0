namespace BraraLix.Models
{
    /// <summary>
    /// Whether the cloud dialog opens a file or saves one.
    /// </summary>
    public enum DialogMode
    {
        Open,
        Save
    }
}
