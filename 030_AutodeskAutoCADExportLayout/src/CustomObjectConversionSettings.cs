namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// How custom objects are turned into plain geometry: which facts about the original entity each
    /// drawn entity carries in its ACEXPORTLAYOUT xdata. By default none, so no xdata is written.
    /// </summary>
    public sealed class CustomObjectConversionSettings
    {
        public bool AppendOriginalEntityClassName { get; set; }
        public bool AppendOriginalEntityHandle { get; set; }
        public bool AppendOriginalEntityXData { get; set; }

        /// <summary>True when any of the flags asks for xdata.</summary>
        internal bool NeedToAddXData
        {
            get { return AppendOriginalEntityClassName || AppendOriginalEntityHandle || AppendOriginalEntityXData; }
        }
    }
}
