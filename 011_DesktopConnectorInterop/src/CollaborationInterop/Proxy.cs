namespace CollaborationInterop
{
    /// <summary>
    /// Holds the host's proxy handed to CloudCollaboration.Initialize.
    /// </summary>
    public static class Proxy
    {
        public static CollaborationUtils.IProxy Instance { get; set; }
    }
}
