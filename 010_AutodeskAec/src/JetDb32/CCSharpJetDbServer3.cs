/*
 * Builds OleDb wrapper objects for COM callers and hands them back as interfaces, so that one
 * object can be passed into the next factory call. A connection made from an init string feeds
 * command and data-adapter creation, and an adapter feeds command-builder creation.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using Autodesk.Aec.OleDb32 ;

namespace Autodesk.Aec.JetDb32
{
	[ComVisible(true)]
	[Guid("F9540F22-D20E-483F-9FD5-A5A3553A7556")]
	public class CCSharpJetDbServer3 :IJetDbMgr
	{
		public CCSharpJetDbServer3()
		{
		}

		//IJetDbMgr interface implementation
		public IOleDbConnection CreateOleDbConnection(string initString)
		{
			return (new COleDbConnection(initString));
		}

		public IOleDbCommand CreateOleDbCommand(string commandString,IOleDbConnection pOleDbConn)
		{
			return(new COleDbCommand(commandString,pOleDbConn));
		}

		public IOleDbParameter CreateOleDbParameter(string paramString,int lOleDbType)
		{
			// The caller passes the OleDbType as its raw integer value, and it is cast here
			// without a range check.
			return(new COleDbParameter(paramString,(OleDbType)lOleDbType));
		}
	 
		public IOleDbParameter CreateOleDbParameter2(string paramString,object value)
		{
			return(new COleDbParameter(paramString,value));
		}
	 
		public IOleDbDataAdapter CreateOleDbDataAdapter(string paramString,IOleDbConnection pOleDbConn)
		{
			return(new COleDbDataAdapter(paramString,pOleDbConn));
		}
	 
		public IOleDbCommandBuilder CreateOleDbCommandBuilder(IOleDbDataAdapter adapter)
		{
			return(new COleDbCommandBuilder(adapter));
		}

		/// <summary>
		/// Builds the parameter exactly as CreateOleDbParameter2 does.
		/// </summary>
		public IOleDbParameter CreateOleDbParameterX(string paramString,object value)
		{
			return(new COleDbParameter(paramString,value)); 
		}
 
	}
}
