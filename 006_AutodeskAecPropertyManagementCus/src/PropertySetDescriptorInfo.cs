/*
 * Records what one property set contributes to a `PropertySetDescriptor`: the property
 * definition's id, format, visibility and automatic flag, plus the set's id, the object that owns
 * the set and the object the values are for. A default instance keeps Id -1, which the descriptor
 * reads as an empty slot. `handlesObject` lets a caller locate a slot by the property set, the
 * owner or the target. The owner and target can be given as a `DBObject`, an AutoCAD ObjectId or
 * an Aec ObjectId, and the `sameObject` overloads reduce every form to an id comparison.
 */
#region Namespaces
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using AecDb = Autodesk.Aec.DatabaseServices;
using AecPd = Autodesk.Aec.PropertyData;
using Autodesk.Aec;
#endregion

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class PropertySetDescriptorInfo
	{
		#region Member Variables
		private object m_targetObject = null;
		private object m_propSetOwner = null;
		private bool m_automatic = false;
		/// <summary>
		/// -1 marks an info with no property definition assigned; the descriptor checks for this
		/// before every read.
		/// </summary>
		private int m_id = -1;
		private AcDb.ObjectId m_formatId = AcDb.ObjectId.Null;
		private AcDb.ObjectId m_propSetId = AcDb.ObjectId.Null;
		private bool m_visible = true;
		#endregion	// Member Variables

		#region Constructors
		public PropertySetDescriptorInfo()
		{ }
	
		public PropertySetDescriptorInfo( AecPd.DatabaseServices.PropertyDefinition propDef, AcDb.ObjectId propSetId, 
											object propSetOwner, object targetObject )
		{
			m_id		= propDef.Id;
			m_formatId	= propDef.FormatId;
			m_propSetId = propSetId;
			m_targetObject = targetObject;
			m_propSetOwner = propSetOwner;
			m_visible		= propDef.IsVisible;
			m_automatic		= propDef.Automatic;
		}
		#endregion	// Constructors

		#region Public Members
		public int Id
		{
			get { return m_id; }
		}

		public AcDb.ObjectId FormatId
		{
			get { return m_formatId; }
		}

		public AcDb.ObjectId PropertySet
		{
			get { return m_propSetId; }
		}

		public object TargetObject
		{
			get{ return m_targetObject; }
		}

		public object PropertySetOwner
		{
			get{ return m_propSetOwner; }
		}

		public bool IsVisible
		{
			get { return m_visible; }
		}

		public bool IsAutomatic
		{
			get { return m_automatic; }
		}

		/// <summary>
		/// Checks in this order: the property set, then the target, then the owner.
		/// </summary>
		public bool handlesObject( object obj )
		{
			return isPropertySet( obj ) || isTargetObject( obj ) || isPropSetOwner( obj );
		}

		public bool isTargetObject( object obj )
		{
			return sameObject( TargetObject, obj );
		}

		public bool isTargetObject( AcDb.ObjectId objId )
		{
			return sameObject( TargetObject, objId );
		}

		public bool isTargetObject( AecDb.ObjectId objId )
		{
			return sameObject( TargetObject, objId );
		}

		/// <summary>
		/// Only a `PropertySet` object or an AutoCAD ObjectId can match the stored set id; an Aec
		/// id or any other type returns false.
		/// </summary>
		public bool isPropertySet( object obj )
		{
			if( obj is AecPd.DatabaseServices.PropertySet )
			{
				AecPd.DatabaseServices.PropertySet propSet = obj as AecPd.DatabaseServices.PropertySet;
				AcDb.ObjectId objId = propSet.ObjectId;
				if( PropertySet == objId )
				{
					return true;
				}
			}
			else if( obj is AcDb.ObjectId )
			{
				AcDb.ObjectId objId = (AcDb.ObjectId)obj;
				if( PropertySet == objId )
				{
					return true;
				}
			}
			return false;

		}
		public bool isPropSetOwner( object obj )
		{
			return sameObject( PropertySetOwner, obj );
		}

		public bool isPropSetOwner( AcDb.ObjectId objId )
		{
			return sameObject( PropertySetOwner, objId );
		}

		public bool isPropSetOwner( AecDb.ObjectId objId )
		{
			return sameObject( PropertySetOwner, objId );
		}

		/// <summary>
		/// Dispatches on the runtime type of the second object. Null or any unsupported type
		/// compares as not the same.
		/// </summary>
		private bool sameObject( object obj1, object obj2 )
		{
			if( obj2 is AcDb.DBObject )
			{
				AcDb.DBObject dbObj2 = obj2 as AcDb.DBObject;
				return sameObject( obj1, dbObj2.ObjectId );
			}
			else if( obj2 is AcDb.ObjectId )
			{
				return sameObject( obj1, (AcDb.ObjectId)obj2 );	
			}
			else if( obj2 is AecDb.ObjectId )
			{
				AecDb.ObjectId aecObjId2 = obj2 as AecDb.ObjectId;
				return sameObject( obj1, aecObjId2 );
			}
			return false;
		}
		
		/// <summary>
		/// A stored Aec id is compared through its `Id` part alone, so a stored Aec id whose `Id`
		/// equals `objId2` matches whatever its block reference path.
		/// </summary>
		private bool sameObject( object obj1, AcDb.ObjectId objId2 )
		{
			if( obj1 is AcDb.DBObject )
			{
				AcDb.DBObject dbObj1 = obj1 as AcDb.DBObject;
				return dbObj1.ObjectId == objId2;
			}
			else if( obj1 is AcDb.ObjectId )
			{
				AcDb.ObjectId objId1 = (AcDb.ObjectId)obj1;
				return objId1 == objId2;
			}
			else if( obj1 is AecDb.ObjectId )
			{
				AecDb.ObjectId aecObjId1 = obj1 as AecDb.ObjectId;
				return aecObjId1.Id == objId2;
			}
			return false;
		}

		/// <summary>
		/// When both sides are Aec ids they are compared with `==`; otherwise only the AutoCAD part
		/// of `objId2` is compared.
		/// </summary>
		private bool sameObject( object obj1, AecDb.ObjectId objId2 )
		{
			if( obj1 is AecDb.ObjectId )
			{
				AecDb.ObjectId aecObjId1 = obj1 as AecDb.ObjectId;
				return aecObjId1 == objId2;
			}
			return sameObject( obj1, objId2.Id );
		}
		#endregion	// Public Members
	}
}
