using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Interop.ConnectionPoint
{
    /// <summary>
    /// The connection-point data of a connector insert: the insert's xdata under the application RegAppName,
    /// name and value strings in turn (group code 1000). Among them the identifying ones (strGuid, strAttachedTo,
    /// strLocation, strDirection, strRegApp) that the editor keeps out of its grid.
    /// </summary>
    public class ConnectionPointReferenceUtil
    {
        public const string RegAppName = "ACPCONNECTIONPOINT";

        public static string strRegApp = "RegApp";
        public static string strGuid = "GUID";
        public static string strAttachedTo = "DWG Handle";
        public static string strLocation = "Location";
        public static string strDirection = "Direction";

        public ConnectionPointReferenceUtil(BlockReference br)
        {
            BlockReference = br;
        }

        public BlockReference BlockReference { get; }

        /// <summary>The application the data is registered under.</summary>
        public string Name => RegAppName;

        /// <summary>An insert with connection-point data that names its GUID.</summary>
        public bool IsValid
        {
            get
            {
                Guid guid;
                return BlockReference != null && GetProperties().TryGetValue(strGuid, out string text) && System.Guid.TryParse(text, out guid);
            }
        }

        public Guid Guid
        {
            get
            {
                Guid guid;
                return GetProperties().TryGetValue(strGuid, out string text) && System.Guid.TryParse(text, out guid) ? guid : Guid.Empty;
            }
        }

        /// <summary>The handle of the object the connection point belongs to (0 when none is named).</summary>
        public Handle AttachedTo
        {
            get
            {
                long value;
                return GetProperties().TryGetValue(strAttachedTo, out string text) &&
                    long.TryParse(text, System.Globalization.NumberStyles.HexNumber, null, out value) ? new Handle(value) : new Handle(0);
            }
        }

        /// <summary>The properties in the order they are stored.</summary>
        public Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> properties = new Dictionary<string, string>();
            ResultBuffer data = BlockReference?.GetXDataForApplication(RegAppName);
            if (data == null)
                return properties;
            TypedValue[] values = data.AsArray();
            for (int i = 1; i + 1 < values.Length; i += 2)
                properties[Convert.ToString(values[i].Value)] = Convert.ToString(values[i + 1].Value);
            return properties;
        }

        /// <summary>Stores the properties as the insert's data (the insert must be open for write).</summary>
        public void SetProperties(Dictionary<string, string> properties)
        {
            List<TypedValue> values = new List<TypedValue> { new TypedValue((int)DxfCode.ExtendedDataRegAppName, RegAppName) };
            foreach (KeyValuePair<string, string> p in properties)
            {
                values.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, p.Key));
                values.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, p.Value ?? ""));
            }
            BlockReference.XData = new ResultBuffer(values.ToArray());
        }
    }
}
