/*
 * Carries one drive item to the web page as JSON. The JsonProperty attributes set the camelCase
 * keys. ConverterUtils.ToJSObject fills the paths and flags, while Properties and LockStatus are
 * filled separately.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CollaborationJavaScript.Models
{
    /// <summary>
    /// A drive item as the web page sees it.
    /// </summary>
    public class JSItem
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("relativePath")]
        public string RelativePath { get; set; }
        [JsonProperty("workspacePath")]
        public string WorkspacePath { get; set; }
        [JsonProperty("isFolder")]
        public bool IsFolder { get; set; }
        [JsonProperty("isOnServer")]
        public bool IsOnServer { get; set; }
        /// <summary>
        /// Starts as an empty dictionary, so an item with no properties added serializes as {}
        /// rather than null.
        /// </summary>
        [JsonProperty("properties")]
        public Dictionary<string, JSPropertyValue> Properties { get; set; } = new Dictionary<string, JSPropertyValue>();
        /// <summary>
        /// While null, this key is left out of the JSON entirely, so the page sees no lockStatus at
        /// all.
        /// </summary>
        [JsonProperty("lockStatus", NullValueHandling = NullValueHandling.Ignore)]
        public JSLockStatus LockStatus { get; set; }
    }
}
