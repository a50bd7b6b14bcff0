using System.Resources;
using System.Globalization;

namespace Autodesk.AutoCAD.LayerTools
{
  class GlobalResources
  {
    private static ResourceManager rm_;
    static public object GetObject(string name)
    {
      if (rm_ == null)
      {
        rm_ = new ResourceManager(typeof(GlobalResources));
      }
      // Uses the invariant culture, so the same object is returned for every UI culture.
      return rm_.GetObject(name,
                           CultureInfo.InvariantCulture);
    }

  }

  public class LocalResources
  {
    private static ResourceManager rm_;
    static public string GetString(string name)
    {
      if (rm_ == null)
      {
        rm_ = new ResourceManager(typeof(LocalResources));
      }
      // Looks up the string for the current UI culture.
      return rm_.GetString(name);
    }
  }
}
