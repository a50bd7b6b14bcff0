using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ScaleList
{
  /// <summary>
  /// Reads and writes scale lists for ScaleListForm: the drawing's annotation scales (the named objects
  /// dictionary "ACAD_SCALELIST", in key order A0, A1, ...) and the user's default lists (index 0 imperial,
  /// 1 metric, as MEASUREMENT).
  /// </summary>
  public static class ScaleListHelpers
  {
    private const string ScaleListKey = "ACAD_SCALELIST";

    // The built-in default lists: name, paper units, drawing units. The first of each is the unit scale.
    private static readonly object[][] ImperialDefaults =
    {
      new object[] { "1:1", 1.0, 1.0 },
      new object[] { "1/16\" = 1'-0\"", 0.0625, 12.0 },
      new object[] { "1/8\" = 1'-0\"", 0.125, 12.0 },
      new object[] { "1/4\" = 1'-0\"", 0.25, 12.0 },
      new object[] { "1/2\" = 1'-0\"", 0.5, 12.0 },
      new object[] { "1\" = 1'-0\"", 1.0, 12.0 },
      new object[] { "3\" = 1'-0\"", 3.0, 12.0 },
      new object[] { "1'-0\" = 1'-0\"", 12.0, 12.0 },
    };

    private static readonly object[][] MetricDefaults =
    {
      new object[] { "1:1", 1.0, 1.0 },
      new object[] { "1:2", 1.0, 2.0 },
      new object[] { "1:5", 1.0, 5.0 },
      new object[] { "1:10", 1.0, 10.0 },
      new object[] { "1:20", 1.0, 20.0 },
      new object[] { "1:50", 1.0, 50.0 },
      new object[] { "1:100", 1.0, 100.0 },
      new object[] { "2:1", 2.0, 1.0 },
      new object[] { "10:1", 10.0, 1.0 },
    };

    // The user's default lists for the session, once written (null: the built-in ones).
    private static List<object[]>[] userDefaults = new List<object[]>[2];
    private static string[] userUnitNames = new string[2];

    private static Database Db => Application.DocumentManager.MdiActiveDocument.Database;

    /// <summary>The drawing's scales in list order.</summary>
    private static List<AnnotationScale> DrawingScales(Transaction tr, Database db, OpenMode mode)
    {
      DBDictionary nod = (DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForRead);
      if (!nod.Contains(ScaleListKey))
        return new List<AnnotationScale>();
      DBDictionary dict = (DBDictionary)tr.GetObject(nod.GetAt(ScaleListKey), mode);
      return dict.Cast<DBDictionaryEntry>()
        .OrderBy(e => e.Key.Length).ThenBy(e => e.Key, StringComparer.OrdinalIgnoreCase)
        .Select(e => tr.GetObject(e.Value, mode) as AnnotationScale)
        .Where(s => s != null && !s.IsTemporaryScale).ToList();
    }

    /// <summary>Fills the lists with the drawing's scales; count[0] = how many.</summary>
    public static void loadScaleList(ObjectIdCollection referencedIds, int[] referencedCount, List<string> names,
                                     List<double> nums, List<double> denoms, int[] count)
    {
      using (Transaction tr = Db.TransactionManager.StartTransaction())
      {
        foreach (AnnotationScale scale in DrawingScales(tr, Db, OpenMode.ForRead))
        {
          names.Add(scale.Name);
          nums.Add(scale.PaperUnits);
          denoms.Add(scale.DrawingUnits);
        }
        tr.Commit();
      }
      count[0] = names.Count;
    }

    /// <summary>The unit labels: the drawing's scales are in paper and drawing units, as the labels read from
    /// the resources say; nothing to change.</summary>
    public static void loadScaleUnitStrings(string[] labels)
    {
    }

    /// <summary>The names (and ids) of the drawing's scales that objects use; count[0] = how many.</summary>
    public static void GetReferencedScaleNames(Database db, ObjectIdCollection ids, List<string> names, int[] count)
    {
      using (Transaction tr = db.TransactionManager.StartTransaction())
      {
        List<AnnotationScale> scales = DrawingScales(tr, db, OpenMode.ForRead);
        BlockTable blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
        foreach (ObjectId blockId in blocks)
        {
          BlockTableRecord block = (BlockTableRecord)tr.GetObject(blockId, OpenMode.ForRead);
          foreach (ObjectId id in block)
          {
            DBObject obj = tr.GetObject(id, OpenMode.ForRead);
            foreach (AnnotationScale scale in scales)
            {
              if (obj.HasContext(scale) && !ids.Contains(scale.ObjectId))
              {
                ids.Add(scale.ObjectId);
                names.Add(scale.Name);
              }
            }
          }
        }
        tr.Commit();
      }
      count[0] = names.Count;
    }

    /// <summary>The unit scale: the drawing's first scale of ratio 1 (it is never deleted).</summary>
    public static string GetUnitScaleName(Database db)
    {
      using (Transaction tr = db.TransactionManager.StartTransaction())
      {
        AnnotationScale unit = DrawingScales(tr, db, OpenMode.ForRead)
          .FirstOrDefault(s => ScaleListForm.fuzzyEq(s.PaperUnits, s.DrawingUnits));
        tr.Commit();
        return unit?.Name;
      }
    }

    /// <summary>
    /// Writes the list back to the drawing: oldNames[i] is the name row i had when read (a new row has its
    /// own name). Drawing scales not named in oldNames are erased, the others renamed and given their new
    /// ratio, new rows added; the dictionary then holds them in the list's order.
    /// </summary>
    public static void updateScaleList(List<string> oldNames, List<string> names, List<double> nums,
                                       List<double> denoms, int count)
    {
      Database db = Db;
      using (Transaction tr = db.TransactionManager.StartTransaction())
      {
        DBDictionary nod = (DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForWrite);
        if (!nod.Contains(ScaleListKey))
          nod.SetAt(ScaleListKey, new DBDictionary());
        DBDictionary dict = (DBDictionary)tr.GetObject(nod.GetAt(ScaleListKey), OpenMode.ForWrite);
        List<AnnotationScale> existing = DrawingScales(tr, db, OpenMode.ForWrite);

        List<AnnotationScale> ordered = new List<AnnotationScale>();
        for (int i = 0; i < count; i++)
        {
          AnnotationScale scale = existing.FirstOrDefault(s => !ordered.Contains(s) &&
                                    String.Compare(s.Name, oldNames[i], true) == 0);
          if (scale == null)
            scale = new AnnotationScale();
          scale.Name = names[i];
          scale.PaperUnits = nums[i];
          scale.DrawingUnits = denoms[i];
          ordered.Add(scale);
        }

        foreach (DBDictionaryEntry e in dict.Cast<DBDictionaryEntry>().ToList())
        {
          DBObject obj = tr.GetObject(e.Value, OpenMode.ForWrite);
          if (obj is AnnotationScale s && s.IsTemporaryScale)
            continue;
          dict.Remove(e.Key);
          if (!ordered.Contains(obj))
            obj.Erase();
        }

        int key = 0;
        foreach (AnnotationScale scale in ordered)
        {
          while (dict.Contains("A" + key))
            key++;
          dict.SetAt("A" + key, scale);
          if (scale.IsNewObject)
            tr.AddNewlyCreatedDBObject(scale, true);
          key++;
        }
        tr.Commit();
      }
    }

    /// <summary>
    /// A default list (0 imperial, 1 metric): the user's (reset false) or the built-in one (reset true).
    /// Returns the list's unit scale name; count[0] = how many.
    /// </summary>
    public static string getDefaultScaleList(bool reset, int measurement, List<string> names, List<double> nums,
                                             List<double> denoms, int[] count)
    {
      names.Clear();
      nums.Clear();
      denoms.Clear();
      int m = measurement == 0 ? 0 : 1;
      IEnumerable<object[]> list = (!reset && userDefaults[m] != null) ? userDefaults[m]
                                   : (IEnumerable<object[]>)(m == 0 ? ImperialDefaults : MetricDefaults);
      foreach (object[] s in list)
      {
        names.Add((string)s[0]);
        nums.Add((double)s[1]);
        denoms.Add((double)s[2]);
      }
      count[0] = names.Count;
      if (!reset && userDefaults[m] != null)
        return userUnitNames[m];
      return names.Count > 0 ? names[0] : null;
    }

    /// <summary>
    /// Stores both default lists: preset code 2/3 = imperial, 4/5 = metric, odd = that list's unit scale.
    /// </summary>
    public static void setDefaultScaleList(List<string> names, List<double> nums, List<double> denoms,
                                           List<int> presets, int count)
    {
      List<object[]>[] lists = { new List<object[]>(), new List<object[]>() };
      string[] units = new string[2];
      for (int i = 0; i < count; i++)
      {
        int m = (presets[i] >> 1) - 1;
        if (m < 0 || m > 1)
          continue;
        lists[m].Add(new object[] { names[i], nums[i], denoms[i] });
        if ((presets[i] & 1) == 1)
          units[m] = names[i];
      }
      userDefaults = lists;
      userUnitNames = units;
    }

    /// <summary>
    /// Resets the drawing's scale list to a default list: measurement 0 metric, 1 imperial, -1 both (imperial
    /// then metric, each name once), any other value the user's default list for the drawing's MEASUREMENT.
    /// Scales that objects use stay (at the end); the others go. The lists get the drawing's new list.
    /// </summary>
    public static void resetScaleList(int measurement, List<string> names, List<double> nums, List<double> denoms,
                                      int[] count)
    {
      int[] n = new int[1];
      if (measurement == 0 || measurement == 1)
      {
        getDefaultScaleList(false, measurement == 0 ? 1 : 0, names, nums, denoms, n);
      }
      else if (measurement == -1)
      {
        getDefaultScaleList(false, 0, names, nums, denoms, n);
        List<string> mNames = new List<string>();
        List<double> mNums = new List<double>();
        List<double> mDenoms = new List<double>();
        getDefaultScaleList(false, 1, mNames, mNums, mDenoms, n);
        for (int i = 0; i < mNames.Count; i++)
        {
          if (names.Any(s => String.Compare(s, mNames[i], true) == 0))
            continue;
          names.Add(mNames[i]);
          nums.Add(mNums[i]);
          denoms.Add(mDenoms[i]);
        }
      }
      else
      {
        int m = Convert.ToInt32(Application.GetSystemVariable("MEASUREMENT"));
        getDefaultScaleList(false, m, names, nums, denoms, n);
      }

      Database db = Db;
      List<string> used = new List<string>();
      GetReferencedScaleNames(db, new ObjectIdCollection(), used, new int[1]);
      using (Transaction tr = db.TransactionManager.StartTransaction())
      {
        foreach (AnnotationScale scale in DrawingScales(tr, db, OpenMode.ForRead))
        {
          if (used.Any(u => String.Compare(u, scale.Name, true) == 0) &&
              !names.Any(s => String.Compare(s, scale.Name, true) == 0))
          {
            names.Add(scale.Name);
            nums.Add(scale.PaperUnits);
            denoms.Add(scale.DrawingUnits);
          }
        }
        tr.Commit();
      }
      updateScaleList(names, names, nums, denoms, names.Count);
      count[0] = names.Count;
    }
  }
}
