using System;
using System.Collections.Generic;

namespace Autodesk.PRIRORIODesktopSDK.Facets
{
    /// <summary>
    /// A facet of a usage message: named fields that the caller sets, built into the JSON object
    /// that is sent to the SDK. Fields never set are left out.
    /// </summary>
    public abstract class Facet
    {
        private readonly Dictionary<String, String> mFields = new Dictionary<String, String>();

        public String this[String name]
        {
            get => mFields.TryGetValue(name, out String value) ? value : null;
            set => mFields[name] = value;
        }

        public JsonValue Build()
        {
            JsonValue json = new JsonValue();
            foreach (var field in mFields)
            {
                if (field.Value != null)
                {
                    json[field.Key] = field.Value;
                }
            }
            return json;
        }
    }
}
