/*
 * Creates the documentation provider when either of two objects is an id of a supported database
 * object. Ids arrive as a plain ObjectId or an Aec ObjectId wrapper. isValid unwraps both forms,
 * rejects null ids, and checks the type against NotesAndDocsProperties.supportsType.
 */
using System.Collections;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.PropertyManagement;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class NotesAndDocsPropertyProviderFactory : IPropertyProviderFactory
	{
		public IPropertyProvider createProvider(object object1, object object2, IPropertyProvider parent)
		{
			if (object1 != null || object2 != null)
			{
				// One valid object is enough, and both raw objects are still handed to the
				// provider.
				if (isValid(object1) || isValid(object2))
				{
					return new NotesAndDocsPropertyProvider(object1,object2,parent);
				}
			}

			return null;
		}

		public PropertyCollectionBehaviorType Behavior
		{
			get
			{
				return PropertyCollectionBehaviorType.ExternalOnly;
			}
		}
				
		public System.Collections.ArrayList SupportedTypes
		{
			get
         {
            // A new list is built on every read, so changing a returned list has no effect on
            // later reads.
            System.Collections.ArrayList supportedTypes = new System.Collections.ArrayList();
            supportedTypes.Add(typeof(Autodesk.AutoCAD.DatabaseServices.ObjectId));
			   supportedTypes.Add(typeof(Autodesk.Aec.DatabaseServices.ObjectId));

			   return supportedTypes;
            }
		}

      protected static bool isValid(object obj)
      {
         if (obj == null)
         {
            return false;
         }

         Autodesk.AutoCAD.DatabaseServices.ObjectId objId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
         if (PropertyUtilities.isObjectId(obj))
         {
            objId = (Autodesk.AutoCAD.DatabaseServices.ObjectId)obj;
         }
         else if (PropertyUtilities.isAecObjectId(obj))
         {
            Autodesk.Aec.DatabaseServices.ObjectId aecObjId = obj as Autodesk.Aec.DatabaseServices.ObjectId;
            objId = aecObjId.Id;
         }
         else
         {
            return false;
         }

         if (objId.IsNull)
         {
            return false;
         }

         // The type check is given the original object, not the unwrapped id.
         return NotesAndDocsProperties.supportsType(PropertyUtilities.getType(obj));
      }
	}
}
