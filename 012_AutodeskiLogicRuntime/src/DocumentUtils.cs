/*
 * Gives a document's file name with its extension, or the display name when the document has not
 * been saved.
 */
using System.IO;
using Inventor;

namespace Autodesk.iLogic.Runtime
{
  public static class DocumentUtils
  {
    public static string DisplayNameExt(this Inventor.Document doc)
    {
      string fullFileName = doc.FullFileName;
      if (string.IsNullOrEmpty(fullFileName))
        return doc.DisplayName;
      return Path.GetFileName(fullFileName);
    }
  }
}
