/*
 * Presents a property set object as a list of property descriptors plus collected values. On
 * construction it walks the parent chain to the root, and when that root is an
 * `AutocadObjectProperties` it records the entity id used as the target of automatic properties.
 * `collectPropertyDescriptors` builds descriptors once from the set's definition. The indexed
 * `createPropertyDescriptors` lets several sets fill one shared list, merging properties by name.
 * `collectValues` opens the set in a transaction and fills raw and formatted value tables keyed by
 * descriptor, and `getValue` returns the formatted text unless `FormatValues` is false.
 */
#region Namespaces
using System;
using System.Collections;
using System.Collections.Specialized;
using Autodesk.AutoCAD.DatabaseServices;
using AcRx = Autodesk.AutoCAD.Runtime;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using AecDb = Autodesk.Aec.DatabaseServices;
using AecPd = Autodesk.Aec.PropertyData.DatabaseServices;
#endregion // Namespaces

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class PropertySetObjectProperties : SimpleObjectProperties
	{
		#region Class Data
		private AcDb.ObjectId m_propSetId = AcDb.ObjectId.Null;
		private Autodesk.Aec.DatabaseServices.ObjectId m_entityId;
		private int m_index;
		private bool m_formatValues = true;
		/// <summary>
		/// Formatted strings keyed by descriptor, kept alongside `m_propValues` and cleared and
		/// filled together with it.
		/// </summary>
		private HybridDictionary m_formattedValues = new HybridDictionary();
		#endregion	// Class Data
		
		#region Constructors
		private PropertySetObjectProperties() : base()
		{
			initialize();
		}

		public PropertySetObjectProperties(object obj) : base(obj)
		{
			initialize();
		}

		public PropertySetObjectProperties(object obj, IObjectProperties parent) : base( obj, parent)
		{
			initialize();
		}

		private void initialize()
		{
			ClassType = typeof( AecPd.PropertySet );
			if( Parent != null )
			{
				IObjectProperties parentObj = this.Parent;
				// Climbs to the topmost parent, since only the root can be the AutoCAD object the
				// set is attached to.
				while( parentObj.Parent != null )
				{
					parentObj = parentObj.Parent;
				}

				if( parentObj is AutocadObjectProperties )
				{
					AutocadObjectProperties acadObjProps = parentObj as AutocadObjectProperties;
					m_entityId = acadObjProps.TargetObjectId;
				}
			}
		}
		#endregion	// Constructors

		#region Public Members
		/// <summary>
		/// Create a list of PropertyDescriptors.  
		/// </summary>
		public override void collectPropertyDescriptors()
		{
			// Once built, the list is kept and later calls do nothing.
			if( m_properties != null ) return;

			m_properties = new System.Collections.ArrayList( );
			if( TargetObject == null ) return;
		
			// Uses the current `m_index` (0 unless set through the public overload) and sizes each
			// new descriptor for a single set.
			createPropertyDescriptors( PropertySet, 1, ref m_properties );
		}

		public override bool collectValues() 
		{	
			bool bResults = true;
			// Both tables are cleared first so that the `Add` calls in the per-set `collectValues`
			// do not meet keys left from an earlier run.
			m_propValues.Clear();
			m_formattedValues.Clear ();
			AcRx.ErrorStatus es = AcRx.ErrorStatus.OK;
			if( !PropertySet.IsNull )
			{
				AcDb.TransactionManager tm = PropertyUtilities.getTransactionManager( PropertySet );
				AcDb.Transaction trans = PropertyUtilities.startTransaction( tm );
				AcDb.DBObject propSetObj = null;
				try
				{
					propSetObj = PropertyUtilities.getObject( PropertySet, tm );
					AecPd.PropertySet propSet = propSetObj as AecPd.PropertySet;
					// False when reading at least one descriptor failed; values for the other
					// descriptors are still stored.
					bResults = collectValues( propSet );
					PropertyUtilities.commit( trans );
				}
				catch( Exception )
				{					
					PropertyUtilities.abort(trans);
					throw;
				}
				finally
				{
					PropertyUtilities.disposeOfObject( propSetObj );
					PropertyUtilities.dispose( trans );
				}			
			}
			if( es != AcRx.ErrorStatus.OK )
			{
				throw new AcRx.Exception( es );
			}
			return bResults;
		}

		/// <summary>
		/// Gets the current value for the PropertyDescriptor passed in,
		/// formatted when FormatValues is set.
		/// </summary>
		public override object getValue( IPropertyDescriptor propDesc )
		{
			if( m_formatValues ) 
			{
				return getFormattedValue( propDesc );
			}
			else
			{
				return base.getValue( propDesc );
			}
		}

		public override string getFormattedValue( IPropertyDescriptor propDesc )
		{
			try
			{
				// The `HybridDictionary` indexer returns null for a descriptor with no entry,
				// which the `as string` passes through.
				return m_formattedValues[propDesc] as string;
			}
			catch( System.IndexOutOfRangeException ){}
			return base.getValue( propDesc ).ToString();
		}

		public AcDb.ObjectId PropertySet
		{
			get { return m_propSetId; }
			set { m_propSetId = value; }
		}

		public bool FormatValues
		{
			get { return m_formatValues; }
			set { m_formatValues = value; }
		}

		public int Index
		{
			get { return m_index; }
		}

		public object TrueTargetObject
		{
			get {
				// Prefers the root entity id found during construction when it is present and not
				// null; otherwise falls back to the wrapped object.
				if( m_entityId != null && !m_entityId.Id.IsNull )
				{
					return m_entityId;
				}
				return TargetObject;
			}
		}

		public void createPropertyDescriptors( SimplePropertyProvider.ObjectIndex index, int setCount,  ref ArrayList descriptors )
		{
			// Stores the set's slot number so that every descriptor created or merged in this
			// call, and later value reads through `Index`, use that slot.
			m_index = (int)index;
			createPropertyDescriptors( m_propSetId, setCount,  ref descriptors );
		}

		public void setValue( PropertySetsDescriptor propDesc, object objValue )
		{
			m_propValues.Add( propDesc, objValue );
		}

		/// <summary>
		/// Only an AutoCAD ObjectId can qualify. Any failure while opening it is swallowed after
		/// aborting, and the result is false.
		/// </summary>
		public static bool isPropertySet( object obj )
		{
			bool bIsPropertySet = false;
			if( obj != null && obj is AcDb.ObjectId )
			{
				AcDb.ObjectId objId = (AcDb.ObjectId)obj;
				AcDb.TransactionManager tm = PropertyUtilities.getTransactionManager( objId );
				AcDb.Transaction trans = PropertyUtilities.startTransaction( tm );
				try
				{
					AcDb.DBObject dbObj = PropertyUtilities.getObject( objId, tm );
					if( dbObj is AecPd.PropertySet )
					{
						bIsPropertySet = true;
					}
					PropertyUtilities.commit( trans );
				}
				catch
				{
					PropertyUtilities.abort( trans );
				}
				finally
				{
					PropertyUtilities.dispose( trans );
				}
			}
			return bIsPropertySet;
		}

		public void removeProperty( IPropertyDescriptor propDesc )
		{
			m_propValues.Remove( propDesc );
			m_formattedValues.Remove( propDesc );
		}
		#endregion	// Public Members

		#region Protected Members
		private void createPropertyDescriptors(AcDb.ObjectId objId,  int setCount, ref System.Collections.ArrayList descriptors )
		{
			AcRx.ErrorStatus es = AcRx.ErrorStatus.OK;
			// Accepts either a property set (its definition is used) or a property set definition.
			// Any other object type raises `WrongObjectType` after the transaction has been
			// committed and disposed.
			if( !objId.IsNull )
			{
				AcDb.TransactionManager tm = PropertyUtilities.getTransactionManager( objId );
				AcDb.Transaction trans = PropertyUtilities.startTransaction( tm );
				AcDb.DBObject obj = null;
				try
				{
					obj = PropertyUtilities.getObject( objId, tm );
					if( obj is AecPd.PropertySet )
					{
						AecPd.PropertySet propSet = obj as AecPd.PropertySet;
						createPropertyDescriptors( propSet.PropertySetDefinition, setCount, ref descriptors );
					}
					else if( obj is AecPd.PropertySetDefinition )
					{
						AecPd.PropertySetDefinition propSetDef = obj as AecPd.PropertySetDefinition;
						createPropertyDescriptors( propSetDef, setCount, ref descriptors );
					}
					else
					{
						es = AcRx.ErrorStatus.WrongObjectType;
					}
					PropertyUtilities.commit(trans);
				}
				catch( Exception )
				{					
					PropertyUtilities.abort(trans);
					throw;
				}
				finally
				{
					PropertyUtilities.disposeOfObject( obj );
					PropertyUtilities.dispose( trans );
				}			
			}
			if( es != AcRx.ErrorStatus.OK )
			{
				throw new AcRx.Exception( es );
			}
		}

		/// <summary>
		/// Merges by property name. For example, if two sets both define "Width", the first creates
		/// the descriptor and the second fills its own slot (`m_index`) in that same descriptor.
		/// `setCount` only sizes descriptors that are created here.
		/// </summary>
		private void createPropertyDescriptors(AecPd.PropertySetDefinition propSetDef, int setCount,  ref ArrayList descriptors )
		{
			bool		bFound = false;
			IEnumerator	iter = propSetDef.Definitions.GetEnumerator();
			
			while( iter.MoveNext() )
			{
				bFound = false; // reset
				AecPd.PropertyDefinition propDef = iter.Current as AecPd.PropertyDefinition;
				foreach( PropertySetDescriptor info in descriptors )
				{
					if( info.Name == propDef.Name )
					{
						info.add( m_index, propDef, m_propSetId, TargetObject, TrueTargetObject );
						bFound = true;
						break;
					}
				}
				if( !bFound )
				{
					PropertySetDescriptor info = new PropertySetDescriptor( propDef, setCount );
					info.add(  m_index, propDef, m_propSetId, TargetObject, TrueTargetObject );
					descriptors.Add( info );
				}
			}
		}

		private bool collectValues( AecPd.PropertySet	propSet )
		{
			bool bReturn = true;

			// Each descriptor is read separately, so one failure marks the result false without
			// skipping the remaining properties.
			foreach( PropertySetDescriptor info in m_properties )
			{
				try
				{
					Object value = null;
					string fValue = string.Empty;

					info.getValues( propSet, Index, ref value, ref fValue );

					m_propValues.Add( info, value );
					m_formattedValues.Add( info, fValue );
				}
				catch( Exception )
				{
					bReturn = false;
				}

			}
			return bReturn;
		}		
		#endregion	// Protected Members
	}
}
