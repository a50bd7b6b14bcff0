/*
 * Routes value-change events by variable name. Listeners for one name are chained under that name
 * in a hashtable, while global listeners share one chain that hears every name. A dispatch
 * notifies the global chain first, then the chain for that name.
 */
using System;
using System.Collections;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.RasterDesign.ApplicationServices
{
	internal partial class AeciRibbonDictionary
	{
		private Hashtable eventDispatcher;
		/// <summary>
		/// Head of the chain of listeners for all names; it stays null until the first global
		/// listener is added.
		/// </summary>
		private AeciEventDelegator globalEventListener;

		#region Attributes

		// This class is a singleton class. Use getInstance to
		// ensure that only a single instance of this class exists
		// within an application. 
		private static AeciRibbonDictionary instance = null;

		public  void addListener(AeciIValueReactor reactor, String varName)
		{ 
			if (eventDispatcher.ContainsKey(varName))
			{
				((AeciEventDelegator)eventDispatcher[varName]).addReactor(reactor);
			}
			else
			{
				eventDispatcher.Add(varName, new AeciEventDelegator(reactor));
			}
			return; 
		}
		public void addGlobalListener(AeciIValueReactor reactor)
		{
			AeciEventDelegator delegator =new AeciEventDelegator(reactor);			
			AeciEventDelegator global = globalEventListener;
			if( global == null)
				globalEventListener = delegator;
			else
				global.addReactor(reactor);
		}
		
		public void dispatchEvent(String sVarName)
		{ 
			AeciEventDelegator global = globalEventListener;
			if( global != null)
				global.delegateEvent(sVarName);
			
			// A name with no listener is skipped. Keys are compared case-sensitively, so
			// "EdgeSnap" does not match "edgesnap".
			if( eventDispatcher.ContainsKey(sVarName))
				((AeciEventDelegator)eventDispatcher[sVarName]).delegateEvent(sVarName);
		}
		#endregion

		#region Constructors
		private AeciRibbonDictionary()
		{
			eventDispatcher = new Hashtable();
			globalEventListener = null;
		}
		#endregion
	}
}
