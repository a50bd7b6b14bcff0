/*
 * Hands out OLE DB wrapper objects through COM-visible interfaces: connections, commands,
 * parameters, data adapters and command builders. Each method builds one wrapper from its
 * arguments and returns it, without keeping any state between calls. Callers chain the results: a
 * connection feeds commands and adapters, and an adapter feeds a command builder.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using Autodesk.Aec.OleDb32;

namespace Autodesk.Aec.JetDb32
{
    /// <summary>
    ///  This class implements the COM interface IJetDbMgr.  The public members are
    /// exposed for COM via the interface.
    /// </summary>
    [ComVisible(true), Guid("F8540F22-D20E-483F-9FD5-A5A3553A7556")]
    public class CCSharpJetDbServer2 : IJetDbMgr
    {
        /// <summary>
        /// Creates the ole db connection.
        /// </summary>
        /// <param name="initString">Initialize string.</param>
       public IOleDbConnection CreateOleDbConnection(string initString)
       {
          IOleDbConnection pOleDbConnection = new COleDbConnection(initString);
          return pOleDbConnection;
       }

       /// <summary>
       /// The command is tied to whatever IOleDbConnection the caller passes, usually one returned
       /// by CreateOleDbConnection.
       /// </summary>
       public IOleDbCommand CreateOleDbCommand(string commandString, IOleDbConnection pOleDbConn)
       {
          IOleDbCommand pOleDbCommand = new COleDbCommand(commandString, pOleDbConn);
          return pOleDbCommand;
       }

       public IOleDbParameter CreateOleDbParameter(string paramString, int lOleDbType)
       {
          // The int is cast directly to OleDbType, so callers pass the numeric value of an
          // OleDbType member.
          IOleDbParameter pOleDbParameter = new COleDbParameter(paramString, (System.Data.OleDb.OleDbType)lOleDbType ); 
          return pOleDbParameter;
       }
       /// <summary>
       /// Takes a value rather than a type; CreateOleDbParameterX builds its parameter the same
       /// way.
       /// </summary>
       public IOleDbParameter CreateOleDbParameter2(string paramString, object value)
       {
          IOleDbParameter pOleDbParameter = new COleDbParameter(paramString, value);
          return pOleDbParameter;
       }

       public IOleDbDataAdapter CreateOleDbDataAdapter(string paramString, IOleDbConnection pOleDbConn)
       {
          IOleDbDataAdapter pOleDbAdapter = new COleDbDataAdapter(paramString, pOleDbConn);
          return pOleDbAdapter;
       }

       /// <summary>
       /// Needs an adapter, so CreateOleDbDataAdapter must be called first.
       /// </summary>
       public IOleDbCommandBuilder CreateOleDbCommandBuilder(IOleDbDataAdapter adapter)
       {
          IOleDbCommandBuilder pOleDbCommandBuilder = new COleDbCommandBuilder(adapter);
          return pOleDbCommandBuilder;
       }


       public IOleDbParameter CreateOleDbParameterX(string paramString, object value)
       {
          IOleDbParameter pOleDbParameter = new COleDbParameter(paramString, value);
          return pOleDbParameter;
       }
    }
}
