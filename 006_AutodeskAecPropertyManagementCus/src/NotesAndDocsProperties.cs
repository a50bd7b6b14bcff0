/*
 * Builds the documentation property set, which holds the note and reference-document properties,
 * and decides which object types receive it.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{									
	public class NotesAndDocsProperties : _GSimpleObjectProperties<DBObject>
	{
		internal enum Constants
		{
			//localizable field names
			IDS_AECXBASE_OPM_CATEGORY_DOCUMENTATION = 21486
		}

		public NotesAndDocsProperties()
			: base()
		{
		}

		public NotesAndDocsProperties(object obj)
			: base(obj)
		{
		}
		
		public NotesAndDocsProperties(object obj, IObjectProperties parent)
			: base(obj, parent)
		{
		}
	
		protected override string getLocalString()
		{
			// getLocalString also sets Name, so the set is named "Documentation" only once its
			// title has been requested.
			Name = "Documentation";

         LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecXbase,
                                                         (uint)Constants.IDS_AECXBASE_OPM_CATEGORY_DOCUMENTATION);
			return local.LocalText;
		}

		protected override void addPropertyDescriptors()
		{
			m_properties.Add(new NoteContentDescriptor());
			m_properties.Add(new ReferenceDocsContentDescriptor());
		}

		public static bool supportsType(Type type)
		{
         // IsSubclassOf excludes DBObject itself, and IsAssignableFrom excludes ReferenceDocument
         // and anything derived from it. As a result, reference documents never get documentation
         // properties of their own.
         return type.IsSubclassOf(typeof(DBObject)) &&
                !typeof(Autodesk.Aec.DatabaseServices.ReferenceDocument).IsAssignableFrom(type);
		}
	}
}
