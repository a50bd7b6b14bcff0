/*
 * Describes one property from a property set definition so it can be shown in a property browser,
 * and reads that property's values from one or more property sets. The constructor maps the
 * definition's data type to an editor name and a return type, then creates one empty slot per set.
 * `add` fills a slot by its set index. `getPropertyValue` finds the slot whose info handles the
 * given object, and `getValueAt` opens that slot's property set in its own transaction to read the
 * value. `getValues` and `getValue` read from a property set the caller already holds, turning the
 * slot's target object into the id form the lookup needs.
 */
#region Namespaces
using System;
using System.Collections;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;
using AcRx = Autodesk.AutoCAD.Runtime;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using AecDb = Autodesk.Aec.DatabaseServices;
using AecPd = Autodesk.Aec.PropertyData.DatabaseServices;
#endregion

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class PropertySetDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
	{
		#region Member Variables
		/// <summary>
		/// Holds one `PropertySetDescriptorInfo` per set, addressed by the set index given to
		/// `add`, `getValues` and `getValue`. A slot that was never filled has Id -1 and is treated
		/// as having no value.
		/// </summary>
		private ArrayList m_info = null;
		#endregion	// Member Variables

		#region Constructors
		protected PropertySetDescriptor()
		{
		}

		public PropertySetDescriptor( AecPd.PropertyDefinition propDef, int nSetCount )
		{
			Name			= propDef.Name;
			DisplayName		= Name;
			Description		= propDef.Description;
			
           // Example: an AutoIncrement definition gets the "Integer" editor and the "System.Int32"
           // return type. Any data type not listed falls to the Unknown editor and
           // "System.Object".
           switch( propDef.DataType )
			{
				case Autodesk.Aec.PropertyData.DataType.Text:
				case Autodesk.Aec.PropertyData.DataType.AlphaIncrement:
					{
						EditorType	= toEditorString(UserInterfaceEditorType.MultiLineEdit );
						ReturnType	= typeof(string).FullName;
					}
					break;

				case Autodesk.Aec.PropertyData.DataType.Integer:
				case Autodesk.Aec.PropertyData.DataType.AutoIncrement:
					{
						EditorType	= toEditorString(UserInterfaceEditorType.Integer );
						ReturnType	= typeof(int).FullName;
					}
					break;

				case Autodesk.Aec.PropertyData.DataType.Real:
					{
						EditorType	= toEditorString(UserInterfaceEditorType.Distance );
						ReturnType	= typeof(Double).FullName;
					}
					break;
				
				case Autodesk.Aec.PropertyData.DataType.TrueFalse:
					{
						EditorType	= toEditorString(UserInterfaceEditorType.TrueFalse );
						ReturnType	= typeof(bool).FullName;
					}
					break;

				default:
					{
						EditorType	= toEditorString(UserInterfaceEditorType.Unknown );
						ReturnType	= typeof(Object).FullName;
					}
					break;
			}
			// The descriptor serves its own values, so value requests arrive at `getPropertyValue`
			// below.
			ValueProvider = this;

			// The list is filled with empty slots up front because `add` assigns by index instead
			// of appending. An index at or above `nSetCount` makes the `ArrayList` throw.
			m_info = new ArrayList();
			for( int i=0; i<nSetCount; i++ )
			{
				m_info.Add( new PropertySetDescriptorInfo());
			}
		}
		#endregion Constructors

		#region IPropertyValueProvider Overloads
		/// <summary>
		/// Returns the property value for the given object, null if no index is found for it.
		/// </summary>
		public object getPropertyValue( object obj )
		{
			// `indexOf` gives -1 when nothing matches, and a null result is returned in that case.
			int index = indexOf( obj );
			if( index < 0 )
			{
				return null;
			}

			PropertySetDescriptorInfo info = m_info[index] as PropertySetDescriptorInfo;
			return getValueAt( info );
		}

		public bool IsVisible
		{
			get
			{
				// With no slots the property is shown. Otherwise it is shown only if at least one
				// filled slot (Id not -1) comes from a visible definition.
				if( m_info == null || m_info.Count == 0 )
				{
					return true;
				}

				foreach( PropertySetDescriptorInfo info in m_info )
				{
					if( info.Id != -1 && info.IsVisible )
						return true;
				}

				return false;
			}
		}
		#endregion IPropertyValueProvider Overloads

		#region Public Members
		public void add( int index, AecPd.PropertyDefinition propDef, AcDb.ObjectId propSetId, object setOwner, object targetObject ) 
		{			
			// Overwrites the empty slot made in the constructor, so `index` must lie between 0 and
			// `nSetCount` - 1.
			m_info[index] = new PropertySetDescriptorInfo( propDef, propSetId, setOwner, targetObject );
		}

		public void getValues( AecPd.PropertySet propSet, int index, ref object value, ref string formattedValue )
		{
			if( index < 0 || index >= m_info.Count )
			{
				throw new ArgumentOutOfRangeException();
			}

			PropertySetDescriptorInfo info = m_info[index] as PropertySetDescriptorInfo;
			// An unfilled slot yields null and an empty string, so a set that lacks this property
			// shows blank instead of failing.
			if( info.Id == -1 )
			{
				value = null;
				formattedValue = string.Empty;
				return;
			}

			AecPd.PropertyValueUnitPair pair = new AecPd.PropertyValueUnitPair();

			try
			{
				// A read failure is caught and its status is handed to `FormatValue` instead of
				// being thrown, so the formatted text can reflect the error.
				AcRx.ErrorStatus es = AcRx.ErrorStatus.OK;
				try
				{
					// Automatic properties are read through the target's id and block reference
					// path. The target may be an Aec id, an AutoCAD id or a `DBObject`; any other
					// target, and every non-automatic property, is read by definition id alone.
					if( info.IsAutomatic )
					{
						object obj = info.TargetObject;
						if( obj is AecDb.ObjectId )
						{
							AecDb.ObjectId objId = obj as AecDb.ObjectId;
							pair = propSet.GetValueAndUnitAt( objId.Id, objId.BlockRefPath, info.Id );
						}
						else if( obj is AcDb.ObjectId )
						{
							// A plain AutoCAD id is converted to an Aec id so that a
							// `BlockRefPath` is available for the lookup.
							AecDb.ObjectId objId = PropertyUtilities.asAecObjectId( (AcDb.ObjectId)obj );
							pair = propSet.GetValueAndUnitAt( objId.Id, objId.BlockRefPath, info.Id );
						}
						else if( obj is AcDb.DBObject )
						{
							AecDb.ObjectId objId = PropertyUtilities.asAecObjectId( ((AcDb.DBObject)obj).ObjectId );
							pair = propSet.GetValueAndUnitAt( objId.Id, objId.BlockRefPath, info.Id );
						}
						else
						{
							pair = propSet.GetValueAndUnitAt( info.Id );
						}
					}
					else
					{
						pair = propSet.GetValueAndUnitAt( info.Id );
					}
				}
				catch( AcRx.Exception ex )
				{
					es = ex.ErrorStatus;
				}
				// The format definition, unit type, raw value and error status are combined into
				// the text shown to the user.
				Object formatValue = AecPd.PropertyDataServices.FormatValue( info.FormatId, pair.UnitType, pair.Value, es );
				formattedValue = formatValue.ToString();
				value = pair.Value;
			}
			finally
			{
				// The value/unit pair is disposed even when the lookup or the formatting throws.
				PropertyUtilities.disposeOfObject( pair );
			}
		}

		/// <summary>
		/// Resolves the target the same way as `getValues` but returns only the raw value, and lets
		/// any exception from `GetAt` propagate. A `DBObject` target is passed to `GetAt` directly
		/// instead of being converted to an id.
		/// </summary>
		public void getValue( AecPd.PropertySet propSet, int index, ref object value )
		{
			if( index < 0 || index >= m_info.Count )
			{
				throw new ArgumentOutOfRangeException();
			}

			PropertySetDescriptorInfo info = m_info[index] as PropertySetDescriptorInfo;
			if( info.Id == -1 )
			{
				value = null;
				return;
			}

			if( info.IsAutomatic )
			{
				object obj = info.TargetObject;
				if( obj is AecDb.ObjectId )
				{
					AecDb.ObjectId objId = obj as AecDb.ObjectId;
					value = propSet.GetAt( objId.Id, objId.BlockRefPath, info.Id );
				}
				else if( obj is AcDb.ObjectId )
				{
					AecDb.ObjectId objId = PropertyUtilities.asAecObjectId( (AcDb.ObjectId)obj );
					value = propSet.GetAt( objId.Id, objId.BlockRefPath, info.Id );
				}
                else if (obj is AcDb.DBObject)
                {
                    AcDb.DBObject dbObj = obj as AcDb.DBObject;
                    value = propSet.GetAt(info.Id, dbObj);
                }
                else
				{
					value = propSet.GetAt( info.Id );
				}
			}
		    else 
			{
				value = propSet.GetAt( info.Id );
			}
		}

		#endregion	// Public Members

		#region Protected Members
		protected string toEditorString( UserInterfaceEditorType type )
		{
			// Produces the enum member's name, e.g. `UserInterfaceEditorType.Integer` becomes
			// "Integer".
			return Enum.GetName( typeof(UserInterfaceEditorType), type );
		}

        protected int indexOf(object obj)
        {
            int nIndex = -1;
            // The first slot whose info matches the object as the property set, its owner or its
            // target wins.
            if (obj != null)
            {
                for (int i = 0; i < m_info.Count; i++)
                {
                    PropertySetDescriptorInfo info = m_info[i] as PropertySetDescriptorInfo;
                    if (info.handlesObject(obj))
                    {
                        return i;
                    }
                }
            }
            // An object that matched no slot is treated as an index itself: a boxed 2 gives 2, and
            // null gives 0. An object that cannot be cast leaves -1.
            try
            {
                nIndex = Convert.ToInt32(obj);
            }
            catch (System.InvalidCastException) { }

            return nIndex;
        }

		/// <summary>
		/// Opens the set named by the slot in a new transaction. It commits after reading; on any
		/// exception it aborts and rethrows; in every case it disposes the opened object and the
		/// transaction. A null set id yields null.
		/// </summary>
		protected object getValueAt( PropertySetDescriptorInfo info )
		{
			if( info.Id == -1 )
			{
				return null;
			}
			Object value = null;
			AcRx.ErrorStatus es = AcRx.ErrorStatus.OK;
			if( !info.PropertySet.IsNull )
			{
				AcDb.TransactionManager tm = PropertyUtilities.getTransactionManager( info.PropertySet );
				AcDb.Transaction trans = PropertyUtilities.startTransaction( tm );
				AcDb.DBObject propSetObj = null;
				try
				{
					propSetObj = PropertyUtilities.getObject( info.PropertySet, tm );
					AecPd.PropertySet propSet = propSetObj as AecPd.PropertySet;
					if( info.IsAutomatic )
					{
						object obj = info.TargetObject;
						if( obj is AecDb.ObjectId )
						{
							AecDb.ObjectId objId = obj as AecDb.ObjectId;
							value = propSet.GetAt( objId.Id, objId.BlockRefPath, info.Id );
						}
						else if( obj is AcDb.ObjectId )
						{
							AecDb.ObjectId objId = PropertyUtilities.asAecObjectId( (AcDb.ObjectId)obj );
							value = propSet.GetAt( objId.Id, objId.BlockRefPath, info.Id );
						}
                        else if (obj is AcDb.DBObject)
                        {
                            AcDb.DBObject dbObj = obj as AcDb.DBObject;
                            value = propSet.GetAt(info.Id, dbObj);
                        }
                        else
						{
							value = propSet.GetAt( info.Id );
						}
					}
					else 
					{
						value = propSet.GetAt( info.Id );
					}
					PropertyUtilities.commit(trans);
				}
				catch( System.Exception )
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
			return value;
		}
		#endregion	// Protected Members
	}
}
