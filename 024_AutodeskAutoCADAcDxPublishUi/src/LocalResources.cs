using System.Resources;

namespace Autodesk.AutoCAD.AcDxPublishUi
{
	// Class which retrieves LOCAL resource files based on the assembly this maps to
  // Any string accessible here will use the LocalResources resources
  // specified via rm_.
	//
	internal class LocalResources
	{
    static ResourceManager rm_ = null;


		public static string GetString( string name )
		{
			if( rm_ == null )
				rm_ = new ResourceManager( typeof(LocalResources) );

			// With no culture given, this follows the current UI culture. An unknown name returns
			// null.
			return( rm_.GetString( name ) );
		}
	} // LocalResources
} // Autodesk.AutoCAD.AcDxPublishUi
