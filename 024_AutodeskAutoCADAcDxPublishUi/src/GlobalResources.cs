using System.Resources;
using System.Globalization;


namespace Autodesk.AutoCAD.AcDxPublishUi
{
	// Class which retrieves GLOBAL resource files based on the assembly this maps to
	//
	internal class GlobalResources
	{
		static ResourceManager rm_ = null;

		public static object GetObject( string name )
		{
			if( rm_ == null )
				rm_ = new ResourceManager( typeof(GlobalResources) );

			// InvariantCulture always returns the neutral resources, whatever the current UI
			// culture.
			return( rm_.GetObject( name, System.Globalization.CultureInfo.InvariantCulture ) );
		}
	} //GlobalResources
} //Autodesk.AutoCAD.AcDxPublishUi
