using Newtonsoft.Json;

namespace CollaborationJavaScript.Models
{
    /// <summary>
    /// A property that the drive's items have, as the web page sees it.
    /// </summary>
    public class JSPropertyDefinition
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("displayName")]
        public string DisplayName { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
