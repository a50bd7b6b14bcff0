/*
 * Maps drive client objects to the page's models and builds the JSON envelope that is handed back
 * to the page. Ids and client paths convert into each other by swapping separators, so an id turns
 * back into the client's '\' form.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.DesktopConnector.API;
using CollaborationJavaScript.Models;
using CollaborationUtils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CollaborationJavaScript.Utils
{
    /// <summary>
    /// Turns drive client objects into the web page's objects and JSON. An item's page id is its relative path
    /// with '/' separators; the client's path form uses '\'.
    /// </summary>
    public static class ConverterUtils
    {
        /// <summary>
        /// Null gives an empty id. Both the platform separator and '\' become '/', so
        /// "Project\Plans\a.dwg" becomes "Project/Plans/a.dwg".
        /// </summary>
        public static string ConvertPathToId(string relativePath)
        {
            return (relativePath ?? string.Empty).Replace(Path.DirectorySeparatorChar, '/').Replace('\\', '/');
        }

        /// <summary>
        /// Reverses ConvertPathToId: "Project/Plans/a.dwg" gives "Project\Plans\a.dwg", and null
        /// gives an empty path.
        /// </summary>
        public static string ConvertIdToPath(string id)
        {
            return (id ?? string.Empty).Replace('/', '\\');
        }

        /// <summary>The answer to the page: the code (number and name) and its result text.</summary>
        public static string ToJSONResult(ReturnCode code, string result)
        {
            // Success with "ok" gives {"code":0,"status":"Success","result":"ok"} on one line,
            // since Formatting.None drops indentation.
            return new JObject
            {
                ["code"] = (int)code,
                ["status"] = code.ToString(),
                ["result"] = result
            }.ToString(Formatting.None);
        }

        /// <summary>
        /// Uses Newtonsoft's default settings, so the models' JsonProperty names and null-ignore
        /// rules decide the output.
        /// </summary>
        public static string ToJSON(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static JSItem ToJSObject(this Item item)
        {
            // Properties stays empty and LockStatus stays null here; callers add them afterwards.
            return new JSItem
            {
                Id = ConvertPathToId(item.RelativePath),
                Name = item.Name,
                RelativePath = item.RelativePath,
                WorkspacePath = item.WorkspacePath,
                IsFolder = item.IsFolder,
                IsOnServer = item.IsOnServer
            };
        }

        public static JSLockStatus ToJSObject(this LockStatus status, string id)
        {
            string state;
            // The three known client states get the page's names; any other state passes through
            // under its enum name.
            switch (status.State)
            {
                case LockState.Unlocked:
                    state = "NotLocked";
                    break;
                case LockState.LockedByCallingUser:
                    state = "LockedByMe";
                    break;
                case LockState.LockedByOtherUser:
                    state = "LockedByOther";
                    break;
                default:
                    state = status.State.ToString();
                    break;
            }
            // Owner and time are kept only for a locked item, so for an unlocked one they are null
            // and dropped from the JSON.
            bool locked = status.State == LockState.LockedByCallingUser || status.State == LockState.LockedByOtherUser;
            return new JSLockStatus
            {
                Id = id,
                State = state,
                LockOwner = locked ? status.LockOwner : null,
                LockTime = locked ? status.LockTime : (System.DateTime?)null
            };
        }

        public static JSPropertyValue ToJSObject(this PropertyValue value)
        {
            // LazyLoad is never set here, so it stays false.
            return new JSPropertyValue { Id = value.Id, Value = value.Value };
        }

        /// <summary>The values keyed by property id (a later value of the same id wins).</summary>
        public static Dictionary<string, JSPropertyValue> ToJSObjects(this IEnumerable<PropertyValue> values)
        {
            var result = new Dictionary<string, JSPropertyValue>();
            foreach (var value in values)
            {
                // Indexing instead of Add lets a duplicate id overwrite the earlier value rather
                // than throw.
                result[value.Id] = value.ToJSObject();
            }
            return result;
        }

        public static IEnumerable<JSPropertyDefinition> ToJSObjects(this IEnumerable<PropertyDefinition> definitions)
        {
            // ToList evaluates the mapping once, here, not each time the result is enumerated.
            return definitions.Select(d => new JSPropertyDefinition { Id = d.Id, DisplayName = d.DisplayName, Type = d.Type }).ToList();
        }
    }
}
