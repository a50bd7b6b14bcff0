using System.Collections.Generic;

namespace RceBrokerUtils
{
  /// <summary> A model for an RVT file wise statistics </summary>
  public class RevitDocumentStatistics
  {
    public long FileSize;
    public int MajorVersion;
    public int Language;
    public int ViewsCount;
    public int ElementsCount;
    /// <summary>
    /// Together with FilesCount, describes whether the RVT is a zip package and how many files it
    /// holds.
    /// </summary>
    public bool IsRvtZip;
    public int FilesCount;
  }

  /// <summary> A model for a 3D View statistics</summary>
  public class Revit3DViewStatistics
  {
    public int ElementsCount;

    /// <summary>
    /// Not initialized, so it is null until set.
    /// </summary>
    public List<IdWithName> Categories;
  }

  /// <summary>
  /// A model for instance categories excluded from (some operations on) 3D Views.
  /// Will be used by C++ translator too
  /// </summary>
  public class ExcludedCategories
  {
    /// <summary>
    /// Starts as an empty list, never null after construction.
    /// </summary>
    public List<IdWithName> Categories = new List<IdWithName>();
  }

  /// <summary>
  /// A model for translation related versioning information.
  /// Will be used by C++ translator too
  /// </summary>
  public class TranslationInfo
  {
    /// <summary>
    /// Client-side versions, with the Revit-side counterparts below.
    /// </summary>
    public int ClientVersion;
    public int ClientBrivalinVersion;
    public int  ClientAsmVersion;

    public int RevitVersion;
    public int RevitBrivalinVersion;
    public int RevitAsmVersion;
    public string Snapshot;
    public string ModelingSettings;
  }
}
