/*
 * Defines two case-insensitive documentation properties for any database object: its standard text
 * note and the ids of its attached reference documents. Both check the object with
 * ClassValidator.isDerivedFrom and swallow failures, returning null instead of throwing. Reference
 * documents are found inside one transaction. The code walks from the object's extension
 * dictionary to a named subdictionary and keeps each entry that opens as a ReferenceDocument.
 */
using System.Collections;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{	
	public class NoteContentDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
	{
		public NoteContentDescriptor()
		{
			Name = "Notes";
			// The resource key is the property name itself, so if the lookup fails, GetString
			// shows "Notes" as it is.
			DisplayName = StringResourceManager.GetString(Name);
			Description = DisplayName;

         CompareType = Autodesk.Aec.PropertyManagement.CompareType.CaseInsensitive;

			ValueProvider = this;		
		}
		
		public virtual object getPropertyValue(object obj)
		{      
         if (ClassValidator.isDerivedFrom(obj, typeof(DBObject)))
         {
				try
				{
               DBObject dbObj = obj as DBObject;
               string note = Autodesk.Aec.DatabaseServices.TextNote.GetStandardNote(dbObj);
					// An empty note counts as no value, so null comes back both for empty notes
					// and for lookups that throw.
					if (note != string.Empty)
						return note;
				}
				catch{}
			}

			return null;
		}
	}

	public class ReferenceDocsContentDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
	{
		public ReferenceDocsContentDescriptor()
		{
			Name = "ReferenceDocuments";
			DisplayName = StringResourceManager.GetString(Name);
			Description = DisplayName;

         CompareType = Autodesk.Aec.PropertyManagement.CompareType.CaseInsensitive;
			
			ValueProvider = this;		
		}
		
		public virtual object getPropertyValue(object obj)
		{
         if (ClassValidator.isDerivedFrom(obj, typeof(DBObject)))
         {
				try
				{
               DBObject dbObj = (DBObject)obj;

               ObjectIdCollection objIds = new ObjectIdCollection();

               // Get a reference to the transaction manger.
               TransactionManager tm = PropertyUtilities.getTransactionManager(dbObj.ObjectId);

            Transaction trans = PropertyUtilities.startTransaction(tm);

            try
               {
                  // Get the dictionary from the object
                  ObjectId extDictID = dbObj.ExtensionDictionary;

                  if (!extDictID.IsNull && !extDictID.IsErased)
                  {
                     // The two false arguments tell GetObject not to open erased objects and not
                     // to force opening on locked layers.
                     DBObject extDictObj = tm.GetObject(extDictID, OpenMode.ForRead, false, false);
                     DBDictionary dbDict = (extDictObj as DBDictionary);

                     if (null != dbDict)
                     {
                        ObjectId subdictionaryId = dbDict.GetAt(Autodesk.Aec.DatabaseServices.ReferenceDocument.ExtensionDictionaryName);
                        
                        if (subdictionaryId.IsValid == true)
                        {
                           DBObject docDbObj = tm.GetObject(subdictionaryId, OpenMode.ForRead, false, false);
                           dbDict = (docDbObj as DBDictionary);
                           // dbDict now refers to the subdictionary, whose entries map names to
                           // object ids.
                           foreach (DBDictionaryEntry entry in dbDict)
                           {
                              DictionaryEntry de = (DictionaryEntry)entry;
                              // Get the actual referenced document
                              DBObject entryObj = tm.GetObject((ObjectId)de.Value, OpenMode.ForRead, false, false);
                           
                              // Entries of other types are skipped, so the result holds only
                              // reference documents.
                              if (entryObj is Autodesk.Aec.DatabaseServices.ReferenceDocument)
                              {
                                 Autodesk.Aec.DatabaseServices.ReferenceDocument doc = entryObj as Autodesk.Aec.DatabaseServices.ReferenceDocument;
                                 objIds.Add(doc.ObjectId);
                              }
                           }
                        }
                     }
                  }

                  PropertyUtilities.commit(trans);
               }
               catch
               {
                  // After the abort, the ids gathered so far are still returned, so the result may
                  // be partial or empty rather than null.
                  PropertyUtilities.abort(trans);
               }
               finally
               {
                  PropertyUtilities.dispose(trans);
               }
               return objIds;
				}
				catch{}
			}

			// Null is returned for objects that are not database objects and when setting up the
			// transaction throws.
			return null;
		}
	}
}
