using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.PRIRORIODesktopSDK
{
    /// <summary>
    /// A JSON value of the messages sent to the SDK's libraries: an object by default, or any other
    /// JSON value. Members of an object are read and set by name as Json.NET tokens.
    /// </summary>
    public class JsonValue
    {
        private readonly JToken mToken;

        /// <summary>An empty JSON object.</summary>
        public JsonValue() : this(new JObject())
        {
        }

        private JsonValue(JToken token)
        {
            mToken = token;
        }

        private JObject Object => mToken as JObject;

        /// <summary>The member of that name, or null when this object has none.</summary>
        public JToken this[String key]
        {
            get => Object?[key];
            set => ((JObject)mToken)[key] = value ?? JValue.CreateNull();
        }

        /// <summary>Number of members (of an object) or items (of an array).</summary>
        public int Count => mToken is JContainer container ? container.Count : 0;

        public bool IsNull => mToken.Type == JTokenType.Null || mToken.Type == JTokenType.Undefined;

        public bool ContainsKey(String key)
        {
            return Object != null && Object.ContainsKey(key);
        }

        public void Add(String key, JToken value)
        {
            ((JObject)mToken).Add(key, value ?? JValue.CreateNull());
        }

        /// <summary>
        /// The member of that name as a JSON value that shares its content; a missing one is added
        /// as an empty object when asked to create it, else null.
        /// </summary>
        public T GetObject<T>(String key, bool create) where T : JsonValue
        {
            JToken child = this[key];
            if (child == null || child.Type == JTokenType.Null)
            {
                if (!create)
                    return null;
                child = new JObject();
                this[key] = child;
            }
            return (T)new JsonValue(child);
        }

        public T GetObjectForKey<T>(String key) where T : JsonValue
        {
            return GetObject<T>(key, false);
        }

        /// <summary>The value as compact JSON text.</summary>
        public String GetJsonString()
        {
            return mToken.ToString(Formatting.None);
        }

        public static JsonValue FromJsonString(String json)
        {
            return new JsonValue(JToken.Parse(json));
        }

        /// <summary>A deep copy; null gives an empty object.</summary>
        public static JsonValue Clone(JsonValue value)
        {
            return value == null ? new JsonValue() : new JsonValue(value.mToken.DeepClone());
        }

        public override String ToString()
        {
            return GetJsonString();
        }

        public static implicit operator JsonValue(bool value)
        {
            return new JsonValue(new JValue(value));
        }

        public static implicit operator JToken(JsonValue value)
        {
            return value?.mToken;
        }
    }
}
