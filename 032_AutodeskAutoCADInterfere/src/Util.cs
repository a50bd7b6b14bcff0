/*
 * Shared helpers for the interference commands: access to the active document and its database,
 * object selection, object id checks, appending a new entity to the current space, lookup in a
 * ResultBuffer, and the localized message that reports how many objects are being compared. curDb,
 * curDoc, print and selectObjects read the MDI active document on each call, so they follow
 * whichever drawing is active at that moment, while ModelSpaceId() uses the working database
 * instead. SetCollection is a set built on the keys of a Hashtable.
 */
using System;
using System.Collections;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Exception = Autodesk.AutoCAD.Runtime.Exception;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.Interfere
{
    internal class Util
    {
    	// Don't allow this class to be constructed directly
        private Util(){}

    	/// <summary>
    	/// Get the current database
    	/// </summary>
        internal static Database curDb()
        {
            // Returns null when there is no active document.
            Document document = curDoc();
            return document != null ? document.Database : null;
        }

    	/// <summary>
    	/// Get the current active document
    	/// </summary>
        internal static Document curDoc()
        {
            return Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
        }

    	/// <summary>
    	/// Print a message to the command line
    	/// </summary>
    	/// <param name="s">The message</param>
        internal static void print(string s)
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            ed.WriteMessage(s);
        }
    	
    	/// <summary>
    	/// Prompts the user to select objects in the active document
    	/// </summary>
        internal static ObjectId[] selectObjects()
        {
            // Returns null, not an empty array, in three cases: no active document, a prompt that
            // did not end with OK (for example one cancelled with Escape), or a selection with no
            // objects; callers need only a null check.
            if (curDoc() == null)
                return null;
            PromptSelectionResult selResult = curDoc().Editor.GetSelection();
            if (selResult.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK ||
               selResult.Value.Count == 0)
                return null;
            return selResult.Value.GetObjectIds();
        }

    	/// <summary>
    	/// Does this id correspond to something that we can use?
    	/// </summary>
        internal static bool IsValidObjectId(ObjectId id)
        {
            return IsValidObjectId(id, false);
        }

        /// <summary>
        /// Null, invalid and erased ids fail; with bErasedOk true an erased but otherwise valid id
        /// passes, so a deleted entity's id gives false from the one-argument overload but true
        /// here.
        /// </summary>
        internal static bool IsValidObjectId(ObjectId id, bool bErasedOk)
        {
            return !id.IsNull && id.IsValid && (bErasedOk || (!id.IsErased && !id.IsEffectivelyErased));
        }

        /// <summary>
        /// Uses HostApplicationServices.WorkingDatabase, which need not be the same database that
        /// curDb() returns.
        /// </summary>
        internal static ObjectId ModelSpaceId()
        {
            return ModelSpaceId(HostApplicationServices.WorkingDatabase);
        }

        internal static ObjectId ModelSpaceId(Database db)
        {
            return (db != null) ? SymbolUtilityServices.GetBlockModelSpaceId(db) : ObjectId.Null;
        }

        /// <summary>
        /// Appends ent to the database's current space, whichever of model or paper space that is,
        /// not necessarily to ModelSpaceId. The caller owns the transaction and must commit it;
        /// AddNewlyCreatedDBObject ties the new entity to that transaction. A null argument, an
        /// unusable current space id or an AutoCAD runtime exception gives ObjectId.Null; because
        /// Exception is aliased to Autodesk.AutoCAD.Runtime.Exception, other exception types still
        /// propagate.
        /// </summary>
        internal static ObjectId PostEntityToDb(Transaction trans, Database db, Entity ent)
        {
            if (trans == null || db == null || ent == null)
                return ObjectId.Null;

            ObjectId result = ObjectId.Null;
            try
            {
                ObjectId id = db.CurrentSpaceId;
                if (!IsValidObjectId(id))
                    return ObjectId.Null;

                BlockTableRecord rec = trans.GetObject(id, OpenMode.ForWrite) as BlockTableRecord;
                if (rec != null)
                {
                    result = rec.AppendEntity(ent);
     
                    if (!result.IsNull)
                    {
                        trans.AddNewlyCreatedDBObject(ent, true);
                    }
                }
            }
            catch (Exception)
            {
                result = ObjectId.Null;
            }

            return result;
        }


        /// <summary>
        /// Scans the buffer in order and returns the first value whose type code equals code. On a
        /// null buffer or no match, tv is set to TypedValue(0) and the result is false, so check
        /// the return value rather than tv.
        /// </summary>
        internal static bool RbFind(ResultBuffer rb, DxfCode code, out TypedValue tv)
        {
            if (rb != null)
            {
                ResultBufferEnumerator iter = rb.GetEnumerator();
                while(iter.MoveNext())
                {
                    TypedValue cur = iter.Current;
                    if (cur.TypeCode == (int)code)
                    {
                        tv = cur;
                        return true;
                    }
                }
            }
            tv = new TypedValue(0);
            return false;
        }


        /// <summary>
        /// Picks one of five resource strings from the two set sizes, testing ss2 == 0 first so
        /// that a single set of any size, even ss1 = 1, uses the one-set text. Examples: (5, 0)
        /// formats the one-set string with 5; (1, 1) uses the one-one text with no count; (1, 4)
        /// inserts 4; (3, 1) inserts 3; (3, 4) inserts both.
        /// </summary>
        internal static string ObjectsComparedString(int ss1, int ss2)
        {
            string results;
            if (ss2 == 0)
            {
                results = String.Format(LocalResources.GetString("IDS_INTEREFERE_COMPARING_ONESET"), ss1);
            }
            else if (ss1 == 1)
            {
                if (ss2 == 1)
                {
                    results = LocalResources.GetString("IDS_INTEREFERE_COMPARING_TWOSETS_ONE_ONE");
                }
                else
                {
                    results = String.Format(LocalResources.GetString("IDS_INTEREFERE_COMPARING_TWOSETS_ONE_MANY"), ss2);
                }
            }
            else if (ss2 == 1)
            {
                results = String.Format(LocalResources.GetString("IDS_INTEREFERE_COMPARING_TWOSETS_MANY_ONE"), ss1);
            }
            else
            {
                results = String.Format(LocalResources.GetString("IDS_INTEREFERE_COMPARING_TWOSETS_MANY_MANY"), ss1, ss2);
            }
            return results;
        }
    }

    /// <summary>
    /// An unordered set in which membership is a Hashtable key and every stored value is null.
    /// Enumeration, Count and CopyTo all work on the keys, in hash order, so adding an item that is
    /// already present leaves Count unchanged.
    /// </summary>
    internal class SetCollection : ICollection
    {
        protected Hashtable m_items = new Hashtable();

        #region ICollection Members

        public bool IsSynchronized
        {
            get { return m_items.IsSynchronized; }
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public void CopyTo(Array array, int index)
        {
            m_items.Keys.CopyTo(array, index);
        }

        public object SyncRoot
        {
            get { return m_items.SyncRoot; }
        }

        #endregion
        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_items.Keys.GetEnumerator();
        }

        #endregion

        internal void Add(object item)
        {
            // Uses indexer assignment rather than Hashtable.Add, so a duplicate is accepted
            // quietly instead of throwing; a null item still throws from Hashtable.
            m_items[item] = null;
        }

        internal void Remove(object item)
        {
            m_items.Remove(item);
        }

        internal bool Contains(object item)
        {
            return m_items.ContainsKey(item);
        }

        internal SetCollection Clone()
        {
            SetCollection clone = new SetCollection();
            // Hashtable.Clone is shallow: the new set gets its own key table, but it shares the
            // item objects themselves with this one.
            clone.m_items = m_items.Clone() as Hashtable;
            return clone;
        }

        internal void Clear()
        {
            m_items.Clear();
        }
    }
}
