namespace Autodesk.RasterDesign.ApplicationServices
{
	public class AeciRibbonEventManager
	{
		/// <summary>
		/// Add a listener for events
		/// </summary>
		/// <param name="reactor">the listener to be added</param>
		/// <param name="varName">the name of the variable whose value should be
		/// watched. This name corresponds to the name of a value that a
		/// wrapper wraps.</param>
		public static void addListener(AeciIValueReactor reactor, string varName)
		{
			// Listeners for one name are kept in the order they were added and called in that
			// order.
			AeciRibbonDictionary.getInstance().addListener(reactor, varName);													 			
		}

		/// <summary>
		/// add a listener that will get any value changes.
		/// </summary>
		/// <param name="reactor">the listener to be added</param>
		public static void addGlobalListener(AeciIValueReactor reactor)
		{
			// Global listeners are told about every name before the per-name listeners.
			AeciRibbonDictionary.getInstance().addGlobalListener(reactor);
		}
		
		/// <summary>
		/// Dispatch the event 
		/// </summary>
		/// <param name="varName">notify listens which listen the variable name</param>
		public static void dispatchEvent(string varName)
		{
			// A name with no listeners, global or per-name, produces no call.
			AeciRibbonDictionary.getInstance().dispatchEvent(varName);
		}
	}
}
