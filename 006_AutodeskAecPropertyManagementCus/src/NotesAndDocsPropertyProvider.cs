/*
 * Wraps the documentation property set in a provider named "Documentation" and limits it to the
 * types that NotesAndDocsProperties.supportsType accepts.
 */
using System;

using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{	
	public class NotesAndDocsPropertyProvider : _GSimplePropertyProvider<NotesAndDocsProperties, DBObject>
	{	
		public NotesAndDocsPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
			: base(obj1, obj2, parentProvider)
		{
		}
		
		public NotesAndDocsPropertyProvider()
		{
		}
		
		protected override string getName()
		{
			return "Documentation";
		}
		
		protected override string getLocalString()
		{
			string localString = string.Empty;
			// A parent with a non-empty display name lends that name. Otherwise the localized
			// documentation category text is used, so a provider without a parent shows the same
			// title as NotesAndDocsProperties.
			if (ParentProvider != null && ParentProvider.DisplayName != string.Empty)
			{
				localString = ParentProvider.DisplayName;
			}
			else
			{
			   LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecXbase,
                                                               (uint)NotesAndDocsProperties.Constants.IDS_AECXBASE_OPM_CATEGORY_DOCUMENTATION);
			   localString = local.LocalText;
			}

			return localString;
		}

		public override bool supportsType(Type type)
		{
		   return NotesAndDocsProperties.supportsType(type);
		}
	}
}
