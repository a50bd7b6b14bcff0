/*
 * Carries an item's lock to the web page; ConverterUtils gives an owner and time only for a locked
 * item.
 */
using System;
using Newtonsoft.Json;

namespace CollaborationJavaScript.Models
{
    /// <summary>
    /// An item's lock as the web page sees it.
    /// </summary>
    public class JSLockStatus
    {
        /// <summary>
        /// Null id, owner and time are omitted from the JSON, but state is always written.
        /// </summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }
        [JsonProperty("state")]
        public string State { get; set; }
        [JsonProperty("lockOwner", NullValueHandling = NullValueHandling.Ignore)]
        public string LockOwner { get; set; }
        [JsonProperty("lockTime", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? LockTime { get; set; }
    }
}
