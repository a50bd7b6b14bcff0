/*
 * Exercises three wrappers over native state with no native half behind them. The keyword
 * collection reads memory that the test lays out with Marshal. The cloning helper keeps its
 * options in one zeroed 8-byte block. The isolate-objects queries read handle strings from an
 * AEC_ISOLATED_OBJECTS xrecord in the named-object dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.Aec.ApplicationServices.Utility;
using Autodesk.AutoCAD.DatabaseServices;
using CadHost;
using Xunit;

namespace Tests.P005
{
    /// <summary>Wraps native keyword memory that the test lays out as the native half would.</summary>
    internal sealed class Keywords : KeywordCollection
    {
        internal Keywords(IntPtr array) : base(array, false) { }

        /// <summary>An array of entries (local name, global name, option), all visible and enabled.</summary>
        internal static IntPtr Native(params string[] names)
        {
            // One pointer per keyword; each points at a 32-byte record built below.
            IntPtr items = Marshal.AllocHGlobal(IntPtr.Size * names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                // Record layout as the offsets write it: local name at 0, upper-cased global name
                // at 8, bracketed option string at 16 and a flag word at 24. The 8-byte steps rely
                // on 64-bit pointers.
                IntPtr info = Marshal.AllocHGlobal(32);
                Marshal.WriteIntPtr(info, 0, Marshal.StringToHGlobalUni(names[i]));
                Marshal.WriteIntPtr(info, 8, Marshal.StringToHGlobalUni(names[i].ToUpperInvariant()));
                Marshal.WriteIntPtr(info, 16, Marshal.StringToHGlobalUni("[" + names[i] + "]"));
                Marshal.WriteInt64(info, 24, 0x0101);
                Marshal.WriteIntPtr(items, i * IntPtr.Size, info);
            }
            // Array header: the items pointer at 0, then two 32-bit counts at 8 and 12, both set
            // to the number of names.
            IntPtr array = Marshal.AllocHGlobal(16);
            Marshal.WriteIntPtr(array, 0, items);
            Marshal.WriteInt32(array, 8, names.Length);
            Marshal.WriteInt32(array, 12, names.Length);
            return array;
        }
    }

    internal sealed class Cloner : CloningHelper
    {
        internal Cloner(IntPtr helper) : base(helper, false) { }
    }

    public class PromptWrapperTests
    {
        [Fact]
        public void KeywordCollectionEnumeratesItsEntriesAndSetsDefaultVisibleAndEnabled()
        {
            // Count comes from the header, and each name from its record's string pointers, so
            // Height reads HEIGHT globally and Depth reads [Depth] as its option string.
            var keywords = new Keywords(Keywords.Native("Width", "Height", "Depth"));
            Assert.Equal(3, keywords.Count);
            List<KeywordInfo> all = keywords.Cast<KeywordInfo>().ToList();
            Assert.Equal(new[] { "Width", "Height", "Depth" }, all.Select(k => k.LocalKeyword));
            Assert.Equal("HEIGHT", all[1].GlobalKeyword);
            Assert.Equal("[Depth]", all[2].OptionString);

            // Calling SetAsDefault(1) and then SetAsDefault(2) leaves only entry 2 as default, so
            // setting a default clears the earlier one.
            keywords.SetAsDefault(1);
            keywords.SetAsDefault(2);
            Assert.Equal(new[] { false, false, true }, all.Select(k => k.IsDefault));

            // The indices are a list, so entry 1 is both hidden and disabled. The list all was
            // built before these calls, so its KeywordInfo items must read the native flags live
            // rather than hold copies.
            keywords.SetVisible(false, 0, 1);
            keywords.SetEnabled(false, 1, 2);
            Assert.Equal(new[] { false, false, true }, all.Select(k => k.IsVisible));
            Assert.Equal(new[] { true, false, false }, all.Select(k => k.IsEnabled));

            // Three entries copied into four slots from index 1 fill slots 1 to 3. A three-slot
            // array has only two slots from index 1, so that copy must throw
            // ArgumentOutOfRangeException.
            var copy = new KeywordInfo[4];
            ((System.Collections.ICollection)keywords).CopyTo(copy, 1);
            Assert.Equal("Width", copy[1].LocalKeyword);
            Assert.Throws<ArgumentOutOfRangeException>(() => ((System.Collections.ICollection)keywords).CopyTo(new KeywordInfo[3], 1));

            keywords.DeleteAll();
            Assert.Empty(keywords.Cast<KeywordInfo>());
        }

        [Fact]
        public void CloningHelperKeepsItsOptions()
        {
            // A zeroed block, so OverwriteDependentAutoCADObjects, which is never set, reads
            // false. Clearing UseTransactions later leaves IncludeDefaultDisplaySystem set, so
            // each option keeps its own bits.
            IntPtr native = Marshal.AllocHGlobal(8);
            Marshal.WriteInt64(native, 0);
            var helper = new Cloner(native);
            helper.UseTransactions = true;
            helper.IncludeDefaultDisplaySystem = true;
            helper.MergeType = DictionaryRecordMergeBehavior.Unique;
            Assert.True(helper.UseTransactions);
            Assert.False(helper.OverwriteDependentAutoCADObjects);
            Assert.True(helper.IncludeDefaultDisplaySystem);
            Assert.Equal(DictionaryRecordMergeBehavior.Unique, helper.MergeType);
            helper.UseTransactions = false;
            Assert.False(helper.UseTransactions);
            Assert.True(helper.IncludeDefaultDisplaySystem);
        }

        [Fact]
        public void IsolatedObjectsAreTheExistingOnesTheDrawingKeeps()
        {
            Host.Reset();
            // Two lines at handles 10 and 11 and no isolation record yet, so the first query is
            // false.
            Host.OpenDrawingText(
                "10 Line StartPoint=0,0,0 EndPoint=1,0,0\n" +
                "11 Line StartPoint=0,1,0 EndPoint=1,1,0\n");
            Database db = Host.Database;
            Assert.False(IsolateObjects.IsIsolatedObjects(db));
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var nod = (DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForWrite);
                // Group code 5 values are handle strings. Handle 10 is the first line; 99 names no
                // object in the drawing, and per the test name only existing objects count.
                var record = new Xrecord { Data = new ResultBuffer(new TypedValue(5, "10"), new TypedValue(5, "99")) };
                nod.SetAt("AEC_ISOLATED_OBJECTS", record);
                // Registers the new Xrecord with the transaction so that Commit keeps it in the
                // database.
                tr.AddNewlyCreatedDBObject(record, true);
                tr.Commit();
            }
            ObjectId line10 = db.GetObjectId(false, new Handle(0x10), 0);
            ObjectId line11 = db.GetObjectId(false, new Handle(0x11), 0);
            Assert.True(IsolateObjects.IsIsolatedObjects(db));
            Assert.True(IsolateObjects.IsObjectIsolated(db, line10));
            Assert.False(IsolateObjects.IsObjectIsolated(db, line11));
        }
    }
}
