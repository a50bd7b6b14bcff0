using Newtonsoft.Json;

namespace CollaborationJavaScript.Models
{
    /// <summary>
    /// One property of an item; a lazy one has no value yet and is asked for with getItemProperty.
    /// </summary>
    public class JSPropertyValue
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }
        [JsonProperty("value")]
        public object Value { get; set; }
        [JsonProperty("lazyLoad")]
        public bool LazyLoad { get; set; }
    }
}
