using System;
using System.Collections;
using System.Linq;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.RasterDesign.ApplicationServices
{
	internal class AeciRibbonDataDictionary
	{
		/// The dictionary of wrappers to data that is managed. The
		/// keys are the strings used to get the data (these strings
		/// are defined by the wrapper itself). The objects are
		/// the wrappers themselves: implementations of the wrapper
		/// interface, which calls the associated native object methods
		/// and store the value. 
		private Hashtable dataWrappers;

		// This class is a singleton class. Use getInstance to
		// ensure that only a single instance of this class exists
		// within an application. 
		private static AeciRibbonDataDictionary instance = null;
		/// <summary>
		/// Built lazily with no lock, so two threads calling first at the same time can each create
		/// an instance.
		/// </summary>
		public static AeciRibbonDataDictionary getInstance()
		{
			if (instance == null)
			{
				// Assigned before the wrappers are added, so addDataProvider works on this object
				// and not through a fresh getInstance call.
				instance = new AeciRibbonDataDictionary();

				// Create the wrappers for any desired native API objects
				RSnapVariables snapva = new RSnapVariables();
				// Wrappers are added in this order, and Hashtable.Add throws on the first name
				// that two wrappers share, leaving the registry only partly filled.
				instance.addDataProvider(snapva);
				IbVariables ibva = new IbVariables();
				instance.addDataProvider(ibva);				

				RemVariables remva = new RemVariables();
				instance.addDataProvider(remva);
				
				SkVariables skva =new SkVariables();
				instance.addDataProvider(skva);
				
				VtVariables vtva = new VtVariables();
				instance.addDataProvider(vtva);
				
				MgVariables mgva = new MgVariables();
				instance.addDataProvider(mgva);	
				
				ImVariables imva = new ImVariables();
				instance.addDataProvider(imva);
			}
			
			return instance; 
		}

		/// <summary>
		/// Add a data wrapper to be managed by this dictionary.
		/// </summary>
		/// <param name="wrapper">the wrapper defining the enclosed
		/// native API object to be managed</param>
		public void addDataProvider(AeciIVariableWapper wrapper)
		{			
			// A wrapper whose valueNames returns null throws here; an empty array registers
			// nothing.
			string[] names = wrapper.valueNames();
			
			int num = names.Length;
			int i = 0;
			for ( i = 0; i < num; i++)
			{
				// Each name maps to its owning wrapper, so a lookup needs no search through the
				// wrappers.
				dataWrappers.Add(names[i],wrapper);
			}
		}

		/// <summary>
		/// Get the value of the variable that has the passed name.
		/// </summary>
		/// <param name="name">the name of the variable whose value should be
		/// retrieved. This name corresponds to the name of a value that a
		/// wrapper wraps.</param>
		/// <returns>the object cached that contains the value
		/// that concrete wrappers have cached from the backend.</returns>
		public object getValue(String variableName)
		{ 
			
			// A null name makes ContainsKey throw ArgumentNullException and never reaches the null
			// return.
			if( !dataWrappers.ContainsKey(variableName))
				return null;
			
			// The same name is passed on because one wrapper serves several names.
			return ((AeciIVariableWapper)dataWrappers[variableName]).getValue(variableName);
			
		}
		
		/// <summary>
		/// Set the value of the variable that has the passed name.
		/// </summary>
		/// <param name="name">the name of the variable whose value should be
		/// set. This name corresponds to the name of a value that a
		/// wrapper wraps.</param>
		/// <discussion>The objecr which value is set will be examined to
		/// determine whether the cached copy of the value can be updated.
		/// In this case, the type of the passed object should be one
		/// recognized by this dictionary and the type of the object
		/// cached from the wrapper.</discussion>
		public void setValue(String variableName, object value)
		{ 
			// Unknown names are ignored silently; a known name goes to the wrapper, which may
			// throw on an unknown type.
			if( dataWrappers.ContainsKey(variableName))
				((AeciIVariableWapper)dataWrappers[variableName]).setValue(variableName, value);
		}
		/// <summary>
		/// Constructor
		/// </summary>
		private AeciRibbonDataDictionary()
		{
			// Created empty; getInstance fills it straight after construction.
			dataWrappers = new Hashtable();
		}
	}
}
