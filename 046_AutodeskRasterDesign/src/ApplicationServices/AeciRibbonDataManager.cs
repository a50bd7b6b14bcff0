using System;


namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// A data repository class that allows for the sharing of data
	/// between AeciDialog objects. The data is implemented using
	/// the Singleton Pattern.
	/// </summary>
	public class AeciRibbonDataManager
	{
		/// <summary>
		/// Registering a name that is already present throws, because the registry adds keys
		/// without replacing them.
		/// </summary>
		public static void addDataProvider(AeciIVariableWapper wrapper)
		{
			AeciRibbonDataDictionary.getInstance().addDataProvider(wrapper);	
		}
		
		/// <summary>
		/// Get the cached values of the gloabal properties
		/// </summary>
		/// <param name="variableName">variable to get the value</param>
		/// <returns>The object that has the value of the variable</returns>
		public static object getValue(String variableName)
		{ 
			// Gives null when no wrapper registered the name.
			return AeciRibbonDataDictionary.getInstance().getValue(variableName);
		}
		
		/// <summary>
		/// Set the value of a change
		/// </summary>
		/// <param name="variableName">variable to set the value</param>
		/// <param name="value">object that has the value of the variable</param>
		public static void setValue(String variableName, object value)
		{
			// Better set value only when process is AeciDlgTester instead of acad.exe
			if (System.Diagnostics.Process.GetCurrentProcess().ProcessName == "AeciDlgTester")
			{
				// Outside the named process the call does nothing, and no error is raised.
				AeciRibbonDataDictionary.getInstance().setValue( variableName, value);
			}
		}
	}
}
