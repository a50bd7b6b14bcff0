namespace DesktopConnectorInterop
{
    /// <summary>
    /// Drive client commands run on items of a folder; the name is the client's command name.
    /// </summary>
    public enum CommandId
    {
        Synchronize,
        Download
    }
}
