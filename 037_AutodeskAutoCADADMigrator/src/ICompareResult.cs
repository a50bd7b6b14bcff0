using System.Xml;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// The verdict of one comparison and its report as XML nodes of the given document.
    /// </summary>
    public interface ICompareResult
    {
        bool IsSame();

        XmlNode[] DumpXmlNodes(XmlDocument document);
    }
}
