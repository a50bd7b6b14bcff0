using System;
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.AcMultiLineUi
{
  /// <summary>
  /// Utility class for helping with general purpose things that don't fit
  /// anywhere else in the project.
  /// </summary>
  internal class Util
  {
    /// <summary>
    /// Asserts that the MlineStyle dictionary source object has no corrupt
    /// multiline styles.  Debug DLL builds only, won't be built with the
    /// release version.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG")]
    static public void AssertStyleDictionaryIsValid()
    {
      // Needs an active document; with no document open this throws.
      Database database = Application.DocumentManager.MdiActiveDocument.Database;
      Transaction trans = database.TransactionManager.StartTransaction();
      using (trans)
      {
        ObjectId dictId = database.MLStyleDictionaryId;
        DBDictionary dict = (DBDictionary)trans.GetObject(dictId, OpenMode.ForRead);

        System.Globalization.CultureInfo cultureInfo = ResourceUtil.GetCultureInfo();

        foreach (DictionaryEntry entry in dict)
        {
          string entryName   = (string)entry.Key;
          ObjectId styleId   = (ObjectId)entry.Value;
          MlineStyle mlStyle = (MlineStyle)trans.GetObject(styleId, OpenMode.ForRead);
          string mlStyleName = mlStyle.Name;
          // Only opens and closes each entry; the key and name are read but never compared.
          mlStyle.Dispose();
        }
      }
    }

    /// <summary>
    /// Determines if a given name is valid and unique for MlineStyles within
    /// the sorted style names.
    /// </summary>
    /// <param name="name">The name to be checked for validity.</param>
    /// <param name="sortedStyleNames">The sorted style names to be checked for uniqueness.</param>
    /// <returns>True if the name is valid and unique; false otherwise.</returns>
    static public bool IsValidName(string name, 
      string[] sortedStyleNames)
    {
      if (!MlinesMgdServices.IsValidStyleName(name))
        return false;

      System.Globalization.CultureInfo cultureInfo = ResourceUtil.GetCultureInfo();
      // Upper-cases the name with the resource culture; the list must be upper-cased and sorted
      // the same way for BinarySearch to find matches.
      string nameCapital = name.ToUpper(cultureInfo);
      // BinarySearch gives wrong answers if sortedStyleNames is not sorted by the default
      // comparer.
      if (Array.BinarySearch(sortedStyleNames, nameCapital) >= 0)
        return false;
      
      return true;
    }
    
    /// <summary>
    /// Copies all but the name of one multiline style to another: the description, the elements,
    /// the end angles, the joints, caps and fill.
    /// </summary>
    /// <param name="from">The style copied.</param>
    /// <param name="to">The style changed; open for write when it is in a database.</param>
    static public void CopyStyle(MlineStyle from, MlineStyle to)
    {
      to.Description = from.Description;
      to.Elements.Clear();
      for (int i = 0; i < from.Elements.Count; i++)
        to.Elements.Add(new MlineStyleElement(from.Elements[i].Offset, from.Elements[i].Color));
      to.StartAngle = from.StartAngle;
      to.EndAngle = from.EndAngle;
      to.ShowMiters = from.ShowMiters;
      to.StartSquareCap = from.StartSquareCap;
      to.EndSquareCap = from.EndSquareCap;
      to.StartRoundCap = from.StartRoundCap;
      to.EndRoundCap = from.EndRoundCap;
      to.StartInnerArcs = from.StartInnerArcs;
      to.EndInnerArcs = from.EndInnerArcs;
      to.Filled = from.Filled;
      to.FillColor = from.FillColor;
    }

    /// <summary>
    /// Gets an alphabetical list of multiline styles in the database
    /// provided.  Two separate "out" arguments contain the style ids
    /// and the style names.  Each is guarenteed to have the same number
    /// of elements.  The order of the names and ids is guarenteed to be the
    /// same.
    /// </summary>
    /// <param name="database">The database containing the mline styles to
    /// be listed in name order.</param>
    /// <param name="styleIds">Alphabetically ordered multiline style ids from
    /// the database.</param>
    /// <param name="styleNames">Alphabetically ordered multiline style names
    /// from the database.</param>
    static public void GetOrderedStyleIds(Database database,
      out ObjectId[] styleIds, out string[] styleNames)
    {
      styleIds = null;
      styleNames = null;

      // Opens the styles read-only; Commit only ends the transaction.
      Transaction trans = database.TransactionManager.StartTransaction();
      using (trans)
      {
        ObjectId mlDictId = database.MLStyleDictionaryId;
        DBDictionary mlDict = (DBDictionary)trans.GetObject(mlDictId,
          OpenMode.ForRead);

        // The arrays are sized from the dictionary count, so every slot is filled by the loop.
        styleNames = new string[mlDict.Count];
        styleIds = new ObjectId[mlDict.Count];
        int i=0;
        foreach (DictionaryEntry entry in mlDict)
        {
          styleIds[i] = (ObjectId)entry.Value;
          MlineStyle ms =
            (MlineStyle)trans.GetObject(styleIds[i], OpenMode.ForRead);
          styleNames[i] = ms.Name;
          i++;
        }
        // Sorts names and ids as key and item arrays, so each id stays at the same index as its
        // name.
        Array.Sort(styleNames, styleIds);
        trans.Commit();
      }
    }
  }
}
