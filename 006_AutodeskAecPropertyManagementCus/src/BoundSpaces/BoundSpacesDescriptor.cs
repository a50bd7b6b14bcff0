/*
 * Exposes a read-only BoundSpaces property for drawing entities. getPropertyValue accepts either
 * an AutoCAD or an AEC ObjectId, wrapping an AutoCAD id into an AEC one.
 * getBoundSpacesFromObjectId then opens the object in its own transaction and hands it to
 * getBoundSpaces, which asks the AEC utility for the entity's automatic space boundary setting.
 * The static isValid overloads gate both this lookup and the provider factory.
 */
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BoundSpaces
{
	public class BoundSpacesDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
	{
		private enum Constants
		{
			IDS_AECXBASE_OPM_BOUND_SPACES = 21790
		}

		public BoundSpacesDescriptor()
		{
			Name = "BoundSpaces";
			LocalizableString localizableString = new LocalizableString(LocalizableString.CommonResourceDll.AecXBaseResourceDll, (uint)Constants.IDS_AECXBASE_OPM_BOUND_SPACES);
			DisplayName = localizableString.LocalText;
			Description = DisplayName;
			// Registering itself as value provider makes the framework call getPropertyValue on
			// this instance when the property is read.
			ValueProvider = this;
		}

		public virtual object getPropertyValue(object obj)
		{
			if (obj == null)
			{
				return null;
			}
			// Inputs of any other type fall through to null, so the property shows no value rather
			// than failing.
			if (PropertyUtilities.isObjectId(obj))
			{
				Autodesk.Aec.DatabaseServices.ObjectId aecObjId = new Autodesk.Aec.DatabaseServices.ObjectId((Autodesk.AutoCAD.DatabaseServices.ObjectId)obj);
				return getBoundSpacesFromObjectId(aecObjId);
			}
			if (PropertyUtilities.isAecObjectId(obj))
			{
				return getBoundSpacesFromObjectId((Autodesk.Aec.DatabaseServices.ObjectId)obj);
			}
			return null;
		}

		/// <summary>
		/// Type-level check used by the factory. Null and AutoCAD ObjectIds pass without their
		/// class being examined; any other value passes only when it is an AEC ObjectId.
		/// </summary>
		internal static bool isValid(object obj)
		{
			if (obj != null && !PropertyUtilities.isObjectId(obj))
			{
				return PropertyUtilities.isAecObjectId(obj);
			}
			return true;
		}

		internal static bool isValid(Autodesk.AutoCAD.DatabaseServices.ObjectId objId)
		{
			if (objId.IsNull)
			{
				return false;
			}
			// True only for classes derived from the AutoCAD Entity class but not from the AEC
			// Entity class, so AEC objects and non-entities yield false.
			if (!objId.ObjectClass.IsDerivedFrom(Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.Aec.DatabaseServices.Entity)))
				&& objId.ObjectClass.IsDerivedFrom(Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.AutoCAD.DatabaseServices.Entity))))
			{
				return true;
			}
			return false;
		}

		internal static bool isValid(Autodesk.Aec.DatabaseServices.ObjectId aecObjId)
		{
			return isValid(aecObjId.Id);
		}

		protected object getBoundSpaces(Autodesk.AutoCAD.DatabaseServices.DBObject dbObj, Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection blockRefPath)
		{
			if (!isValid(dbObj.Id))
			{
				return null;
			}
			Autodesk.Aec.DatabaseServices.AutomaticSpaceBoundary boundary = default(Autodesk.Aec.DatabaseServices.AutomaticSpaceBoundary);
			Autodesk.Aec.DatabaseServices.Utility.GetAutomaticallyBoundSpaces(dbObj, blockRefPath, ref boundary);
			return boundary;
		}

		protected object getBoundSpacesFromObjectId(Autodesk.Aec.DatabaseServices.ObjectId objId)
		{
			if (!isValid(objId))
			{
				return null;
			}
			// Starts as -1 cast to the enum; that value is returned when reading the object throws
			// before a result is assigned.
			Autodesk.Aec.DatabaseServices.AutomaticSpaceBoundary boundary = (Autodesk.Aec.DatabaseServices.AutomaticSpaceBoundary)(-1);
			if (!objId.Id.IsNull)
			{
				Autodesk.AutoCAD.DatabaseServices.TransactionManager idTransactionManager = PropertyUtilities.getTransactionManager(objId.Id);
				Autodesk.AutoCAD.DatabaseServices.Transaction transaction = PropertyUtilities.startTransaction(idTransactionManager);
				Autodesk.AutoCAD.DatabaseServices.DBObject dbObject = null;
				try
				{
					dbObject = PropertyUtilities.getObject(objId.Id, idTransactionManager);
					boundary = (Autodesk.Aec.DatabaseServices.AutomaticSpaceBoundary)getBoundSpaces(dbObject, objId.BlockRefPath);
					PropertyUtilities.commit(transaction);
				}
				catch
				{
					// The exception is swallowed after aborting, so callers get the initial value
					// instead of an error.
					PropertyUtilities.abort(transaction);
				}
				finally
				{
					// Runs on success and failure alike; dbObject may still be null here if
					// getObject threw.
					PropertyUtilities.disposeOfObject(dbObject);
					PropertyUtilities.dispose(transaction);
				}
			}
			return boundary;
		}
	}
}
