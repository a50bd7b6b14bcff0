using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.RasterDesign.Utilities;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/**
	*	The wrapper of native arx mgd application,
	*	it encapsulates the dll loading and initializing,
	*	provides interfaces for easy call.
	*/
	public class MgdApiArx
	{
		/// <summary>
		/// Every name here is loaded in order by LoadModule and unloaded by Terminate, so a new
		/// entry is handled at both ends.
		/// </summary>
		static private string[] requiredApps = { "AeciRibbonUiApi" };

		public static void Initialize()
		{
			// load application module
			LoadModule();
		}
		public static void Terminate()
		{
			// unload application module
			int num = requiredApps.Length;
			for (int i = 0; i < num; i++)
			{
				string appName = (string)requiredApps.GetValue(i);
				// Unloads each required module even if LoadModule failed for it; the false
				// argument is passed the same way as on load.
				SystemObjects.DynamicLinker.UnloadApp(appName, false);
			}

			// we need to unload the module that we loaded in Initialize method
			// sometime application framework may have already loaded it so we
			// need to check the loaded flag before we can unload it. 
			if( AeciAppFrameUtil.bLoadedAeciIbUi )
			{
				// Clearing the flag after the unload keeps a second Terminate from unloading a
				// module this add-in no longer holds.
				SystemObjects.DynamicLinker.UnloadApp("AeciIbUi", false);
				AeciAppFrameUtil.bLoadedAeciIbUi = false;
			}
		}
		public static void LoadModule()
		{
			int num = requiredApps.Length;
			int i = 0;
			for ( i = 0; i < num; i++)
			{
				string appName = (string)requiredApps.GetValue(i);
				SystemObjects.DynamicLinker.LoadApp(appName, false, false);
			}
		}
	}
}
