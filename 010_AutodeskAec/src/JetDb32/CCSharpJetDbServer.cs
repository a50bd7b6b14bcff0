/*
 * Exposes ADO.NET's OLE DB classes to COM clients through the Autodesk.Aec.OleDb32 interfaces.
 * CCSharpJetDbServer is a stateless factory, and each wrapper class holds one System.Data.OleDb
 * object in m_Self and forwards calls to it. Wrappers hand their inner objects to one another
 * through internal getters by casting interface arguments back to the concrete classes here, so
 * callers must pass objects created by this code. Enum values cross the boundary as ints and are
 * cast back, and data sets travel either as DataSet objects or as XML strings.
 */
using Autodesk.Aec.OleDb32;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System;
using System.Text;
using System.IO;
using System.Data.OleDb;
using System.Data;

namespace Autodesk.Aec.JetDb32 {
    /// <summary>
    /// COM clients create this factory by the Guid and ProgId above, so changing either changes the
    /// identity they look up. Every method returns a new wrapper and keeps no state.
    /// </summary>
    [Guid("E7CD0F22-D20E-483F-9FD5-A5A3553A7556"), ProgId("Autodesk.Aec.JetDb32.CCSharpJetDbServer.8.9"), ComVisible(true)]
    public class CCSharpJetDbServer : IJetDbMgr {
        #region IJetDbMgr Members

        public Autodesk.Aec.OleDb32.IOleDbConnection CreateOleDbConnection(string initString)
        {
            // An empty initString gives a connection with no connection string. A null one throws
            // at the Length check in COleDbConnection.
            return new COleDbConnection(initString);
        }
        public Autodesk.Aec.OleDb32.IOleDbCommand CreateOleDbCommand(string commandString, 
            Autodesk.Aec.OleDb32.IOleDbConnection pOleDbConn)
        {
            // pOleDbConn may be null, but otherwise it must be a COleDbConnection from this code,
            // or the cast inside COleDbCommand throws InvalidCastException.
            return new COleDbCommand(commandString, pOleDbConn);
        }

        public Autodesk.Aec.OleDb32.IOleDbParameter CreateOleDbParameter(string paramString, int lOleDbType)
        {
            // The int is cast to OleDbType without checking, so an undefined number passes through
            // unchanged. An empty paramString gives an unnamed parameter and drops the type.
            return new COleDbParameter(paramString, (System.Data.OleDb.OleDbType)lOleDbType);
        }

        // OSNAP-3381 need overload to handle types not to be found in OleDbType
        public Autodesk.Aec.OleDb32.IOleDbParameter CreateOleDbParameter2(string paramString, object value)
        {
            // OleDbParameter infers the OLE DB type from the runtime type of value. An empty
            // paramString gives a parameter with neither name nor value.
            return new COleDbParameter(paramString, value);
        }

        public Autodesk.Aec.OleDb32.IOleDbDataAdapter CreateOleDbDataAdapter(string paramString, 
            Autodesk.Aec.OleDb32.IOleDbConnection pOleDbConn)
        {
            // A null connection passes the cast but throws NullReferenceException when its inner
            // connection is fetched.
            return new COleDbDataAdapter(paramString, pOleDbConn);
        }

        public Autodesk.Aec.OleDb32.IOleDbCommandBuilder CreateOleDbCommandBuilder(
            Autodesk.Aec.OleDb32.IOleDbDataAdapter adapter)
        {
            // The adapter must be a COleDbDataAdapter; any other implementation fails the cast.
            return new COleDbCommandBuilder(adapter);
        }

        public Autodesk.Aec.OleDb32.IOleDbParameter CreateOleDbParameterX(string paramString, object value)
        {
            // Same body as CreateOleDbParameter2.
            return new COleDbParameter(paramString, value);
        }
        #endregion
    }

    /// <summary>
    /// Wraps a reader that only COleDbCommand's ExecuteReader methods create. Every member forwards
    /// directly to it.
    /// </summary>
    [Guid("E7CD0F24-D20E-483F-9FD5-A5A3553A7556"), ComVisible(true)]
    public class COleDbDataReader : IOleDbDataReader {
        OleDbDataReader m_Self;
        internal COleDbDataReader(OleDbDataReader Self) {
            m_Self = Self;
        }
        #region IOleDbDataReader Members

        public bool Read() {
 	        return m_Self.Read();
        }

        /// <summary>
        /// Looks the column up by name through the indexer; an unknown name throws.
        /// </summary>
        public object GetObject(string name) {
 	        return m_Self[name];
        }

        public void Close() {
 	        m_Self.Close();
        }
        #endregion

        #region IDataRecord Members

        public object GetValue(int ordinal) {
 	        return m_Self.GetValue(ordinal);
        }
         
        // instead of GetValues - which does not work in .net
        public int GetValuesEx(out object[] values) {
            // Sizing the array to FieldCount lets GetValues fill every column. For example, a
            // 3-column row gives a 3-element array and a return of 3, with database nulls stored
            // as DBNull.Value.
            values = new object[m_Self.FieldCount];
            return m_Self.GetValues(values);
        }

        public string GetName(int index) {
 	        return m_Self.GetName(index);
        }

        public string GetDataTypeName(int index) {
 	        return m_Self.GetDataTypeName(index);
        }

        public int GetInt32(int ordinal) {
 	        return m_Self.GetInt32(ordinal);
        }

        public string GetString(int ordinal) {
            return m_Self.GetString(ordinal);
        }

        public bool GetBoolean(int ordinal)
        {
            return m_Self.GetBoolean(ordinal);
        }

        public double GetDouble(int ordinal)
        {
            return m_Self.GetDouble(ordinal);
        }

        /// <summary>
        /// Call this before the typed getters, which throw on a DBNull column.
        /// </summary>
        public bool IsDBNull(int ordinal)
        {
            return m_Self.IsDBNull(ordinal);
        }

        public int FieldCount { 
            get {
 	            return m_Self.FieldCount;
            }
        }

        /// <summary>
        /// Same behaviour as GetObject.
        /// </summary>
        public object GetObjectX(string name)
        {
            return m_Self[name];
        }

        /// <summary>
        /// Same behaviour as GetValue.
        /// </summary>
        public object GetValueX(int ordinal)
        {
            return m_Self.GetValue(ordinal);
        }
        #endregion
    }

    [Guid("E7CD0F26-D20E-483F-9FD5-A5A3553A7556"), ComVisible(true)]
    public class COleDbParameter : IOleDbParameter {
        
        OleDbParameter m_Self;

        /// <summary>
        /// COleDbParameterCollection.AddParam uses this to add the same underlying parameter to a
        /// command.
        /// </summary>
        internal OleDbParameter GetOleDbParameter()
        {
            return m_Self;
        }

        /// <summary>
        /// Wraps a parameter already owned by a command's collection, so setting value or Direction
        /// here changes that command's parameter.
        /// </summary>
        internal COleDbParameter(OleDbParameter Self) {
            m_Self = Self;
        }

        public COleDbParameter(string paramString, OleDbType oleDbType)
        {
            // A null paramString throws here, and an empty one yields an unnamed parameter whose
            // type is discarded.
            if (paramString.Length != 0)
                m_Self = new OleDbParameter(paramString, oleDbType);
            else
                m_Self = new OleDbParameter();
        }

        public COleDbParameter(string paramString, object value)
        {
            if (paramString.Length != 0)
                m_Self = new OleDbParameter(paramString, value);
            else
                m_Self = new OleDbParameter();
        }


        #region IOleDbParameter Members 

        // The Value property changed from VBString to VARIANT; calling code is working unchanged
        public object value
        {
            // Returns whatever the OleDbParameter holds, including DBNull.Value or null.
            get
            {
                return m_Self.Value;
            }
            set
            {
                // Inside the setter, value is the incoming argument, not this property, so this
                // assigns the caller's value.
                m_Self.Value = value;
            }
        }

        /// <summary>
        /// The int maps to ParameterDirection: Input 1, Output 2, InputOutput 3, ReturnValue 6.
        /// </summary>
        public int Direction
        {
            get {
                return (int)m_Self.Direction;
            }
            set {
                m_Self.Direction = (System.Data.ParameterDirection)value;
            }
        }
        #endregion

    }

    /// <summary>
    /// Wraps a command's live parameter collection. COleDbCommand.Parameters makes a new wrapper on
    /// each read, but all of them share that one collection.
    /// </summary>
    [Guid("E7CD0F28-D20E-483F-9FD5-A5A3553A7556"), ComVisible(true)]
    public class COleDbParameterCollection : IOleDbParameterCollection
    {
        OleDbParameterCollection m_Self;
        internal COleDbParameterCollection(OleDbParameterCollection Self)
        {
            m_Self = Self;
        }
        #region IOleDbParameterCollection Members

        /// <summary>
        /// OLE DB binds parameters by position, so the order of Add calls must match the order of
        /// placeholders in the command text.
        /// </summary>
        public IOleDbParameter Add(string parameterName, int oleDbType)
        {
            // The returned wrapper shares the parameter that now sits in the collection.
            return new COleDbParameter(m_Self.Add(parameterName, (System.Data.OleDb.OleDbType)oleDbType));
        }

        public IOleDbParameter AddParam(IOleDbParameter oleDbParameter)
        {
            // The argument must be a COleDbParameter. Its own OleDbParameter instance is inserted,
            // so adding one that already belongs to another collection throws ArgumentException.
            return new COleDbParameter(m_Self.Add((
                (COleDbParameter)oleDbParameter).GetOleDbParameter()));
        }

        public IOleDbParameter AddWithValue(string parameterName, object value)
        {
            return new COleDbParameter(m_Self.AddWithValue(parameterName, value));
        }

        /// <summary>
        /// Same behaviour as AddWithValue.
        /// </summary>
        public IOleDbParameter AddWithValueX(string parameterName, object value)
        {
            return new COleDbParameter(m_Self.AddWithValue(parameterName, value));
        }

        public void Clear() {
            m_Self.Clear();
        }
        #endregion
    }

    
    [Guid("E7CD0F2A-D20E-483F-9FD5-A5A3553A7556"), ComVisible(true)]
    public class COleDbCommand : IOleDbCommand
    {
        OleDbCommand m_Self;

        #region Constructors
        public COleDbCommand(string commandString, IOleDbConnection pOleDbConn)
        {
            // A null commandString throws. An empty one gives a command with no text and ignores
            // pOleDbConn, even when one is given.
            if (commandString.Length != 0)
            {
                if (pOleDbConn != null)
                    m_Self = new OleDbCommand(commandString,
                    ((COleDbConnection)pOleDbConn).GetOleDbConnection());
                else
                    m_Self = new OleDbCommand(commandString);
            }
            else
                m_Self = new OleDbCommand();
        }
        /// <summary>
        /// COleDbConnection.CreateCommand and COleDbCommandBuilder's Get*Command methods wrap their
        /// commands through this constructor.
        /// </summary>
        internal COleDbCommand(OleDbCommand Self) {
            m_Self = Self;
        }
        #endregion

        #region IOleDbCommand Members (Properties)
        public string CommandText {
            get {
                return m_Self.CommandText;
            }
            set {
                m_Self.CommandText = value;
            }
        }

        /// <summary>
        /// The int maps to System.Data.CommandType: Text 1, StoredProcedure 4, TableDirect 512.
        /// </summary>
        public int CommandType {
            get {
                return (int)m_Self.CommandType;
            }
            set {
                m_Self.CommandType = (System.Data.CommandType)value;
            }
        }

         public int ExecuteNonQuery() {
            // Returns the number of rows affected.
            return m_Self.ExecuteNonQuery();
        }

        public void Dispose() {
            m_Self.Dispose();
        }

        public IOleDbParameterCollection Parameters {
            get {
                return new COleDbParameterCollection(m_Self.Parameters);
            }
        }
        #endregion
        #region IOleDbCommand Members (methods)
        public IOleDbDataReader ExecuteReader() {
            return new COleDbDataReader(m_Self.ExecuteReader());
        }

        /// <summary>
        /// The VARIANT must hold a boxed int, which is unboxed first and then cast to
        /// CommandBehavior. A boxed value of another numeric type throws InvalidCastException at
        /// the unboxing.
        /// </summary>
        public IOleDbDataReader ExecuteReader2(object behavior)
        {
            return new COleDbDataReader(m_Self.ExecuteReader(
                (System.Data.CommandBehavior)(int)behavior));
        }

        /// <summary>
        /// When no transaction is set, the getter returns a wrapper holding null. The setter needs
        /// a COleDbTransaction, and while the connection has a pending transaction, OleDb requires
        /// it to be set before executing.
        /// </summary>
        public IOleDbTransaction Transaction {
            get {
                return new COleDbTransaction(m_Self.Transaction);
            }
            set {
                m_Self.Transaction = ((COleDbTransaction)value).GetOleDbTransaction();
            }
        }

        public object ExecuteScalar() {
            // Returns the first column of the first row, or null when there are no rows.
            return m_Self.ExecuteScalar();
        }

        public IOleDbDataReader ExecuteReaderX(object behavior)
        {
            // Unboxes the VARIANT straight to CommandBehavior, without the intermediate int cast
            // that ExecuteReader2 uses.
            return new COleDbDataReader(m_Self.ExecuteReader(
                (System.Data.CommandBehavior)behavior));
        }

        public object ExecuteScalarX() {
            return m_Self.ExecuteScalar();
        }
        #endregion

    }
    
    [Guid("E7CD0F2C-D20E-483F-9FD5-A5A3553A7556"), ComVisible(true)]
    public class COleDbConnection : IOleDbConnection {
        OleDbConnection m_Self;
        internal OleDbConnection GetOleDbConnection()
        {
            return m_Self;
        }
        internal COleDbConnection(string connectionString) {
            // A null connectionString throws, and an empty one gives a connection with no
            // connection string.
            if (connectionString.Length == 0)
                m_Self = new OleDbConnection();
            else
                m_Self = new OleDbConnection(connectionString);
        }
        #region IOleDbConnection Members
        public void Open() {
            m_Self.Open();
        }
        public void Close() {
            m_Self.Close();
        }
        public void Dispose() {
            m_Self.Dispose();
        }

        /// <summary>
        /// Returns the schema DataTable boxed as object. The layout of restrictions depends on the
        /// schema Guid.
        /// </summary>
        public object GetOleDbSchemaTable(Guid schema, object[] restrictions) {
            return m_Self.GetOleDbSchemaTable(schema, restrictions);
        }

        /// <summary>
        /// Writing the schema with the data lets the receiver rebuild the typed table. If no table
        /// comes back, the result is an empty string.
        /// </summary>
        public object GetOleDbSchemaTableAsXML(Guid schema, object[] restrictions) {
            StringWriter sw = new StringWriter();
            DataTable dt = m_Self.GetOleDbSchemaTable(schema, restrictions);
            if (dt != null) {
                dt.WriteXml(sw, XmlWriteMode.WriteSchema);
            }
            return sw.ToString();
        }

        public IOleDbCommand CreateCommand() {
            return new COleDbCommand(
                        m_Self.CreateCommand());
        }

        /// <summary>
        /// The returned transaction must also be assigned to each command through
        /// COleDbCommand.Transaction.
        /// </summary>
        public IOleDbTransaction BeginTransaction() {
            return new COleDbTransaction(m_Self.BeginTransaction());
        }

        /// <summary>
        /// Casts ConnectionState to int, so Closed is 0 and Open is 1.
        /// </summary>
        public int State {
            get {
                return (int)m_Self.State;
            }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the event data passed to a row-updating handler. Setting Status changes how the
    /// adapter treats the current row.
    /// </summary>
    [Guid("E7CD0F2E-D20E-483F-9FD5-A5A3553A7556"), ComVisible(true)]
    public sealed class COleDbRowUpdatingEventArgs : IOleDbRowUpdatingEventArgs {
        private OleDbRowUpdatingEventArgs m_Self;
        internal OleDbRowUpdatingEventArgs GetOleDbRowUpdatingEventArgs() {
            return m_Self;
        }
        internal COleDbRowUpdatingEventArgs(OleDbRowUpdatingEventArgs Self) {
            m_Self = Self;
        }
        #region IOleDbRowUpdatingEventArgs Members

        public object Row {
            get {
                return m_Self.Row;
            }
        }

        /// <summary>
        /// StatementType as int: Select 0, Insert 1, Update 2, Delete 3, Batch 4.
        /// </summary>
        public int StatementType {
            get {
                return (int)m_Self.StatementType;
            }
        }

        /// <summary>
        /// UpdateStatus as int: Continue 0, ErrorsOccurred 1, SkipCurrentRow 2,
        /// SkipAllRemainingRows 3.
        /// </summary>
        public int Status {
            get {
                return (int)m_Self.Status;
            }
            set {
                m_Self.Status = (System.Data.UpdateStatus)value;
            }
        }
        #endregion

    }
    
    [Guid("E7CD0F30-D20E-483F-9FD5-A5A3553A7556"), ComVisible(true)]
    public sealed class COleDbDataAdapter : IOleDbDataAdapter {
        OleDbDataAdapter m_Self;

        internal OleDbDataAdapter GetOleDbDataAdapter() {
            return m_Self;
        }

        internal COleDbDataAdapter(OleDbDataAdapter Self) {
            m_Self = Self;
        }
        /// <summary>
        /// The connection must be a non-null COleDbConnection; null throws NullReferenceException
        /// when its inner connection is fetched.
        /// </summary>
        public COleDbDataAdapter(string selectCommandText, 
                                IOleDbConnection selectConnection) {
            m_Self = new OleDbDataAdapter(
                    selectCommandText, 
                    ((COleDbConnection)selectConnection).GetOleDbConnection()
                    );
        }
        
        /// <summary>
        /// The object must be a DataSet, and it is filled in place; the ref argument is never
        /// reassigned. Returns the number of rows added or refreshed.
        /// </summary>
        public int FillEx(ref object dataSet, string bstrTableName) {
            return m_Self.Fill((DataSet)dataSet, bstrTableName);
        }

        /// <summary>
        /// Needs insert, update and delete commands, for example from a COleDbCommandBuilder built
        /// on this adapter. Returns the number of rows updated.
        /// </summary>
        public int UpdateEx(ref object dataSet, string bstrTableName) {
            return m_Self.Update((DataSet)dataSet, bstrTableName);
        }

        private string GetXmlWithSchema(DataSet dataSet) { 
            StringWriter sw = new StringWriter();
            dataSet.WriteXml(sw, XmlWriteMode.WriteSchema);
            return sw.ToString();
        }

        /// <summary>
        /// Round-trips through XML. The caller's string is loaded into a new DataSet, Fill adds
        /// rows, and the ref argument is replaced with the whole DataSet written with its schema.
        /// For example, XML for an empty set comes back holding the table that Fill created and its
        /// rows.
        /// </summary>
        public int FillDataSetXml(ref object dataSetXml, string bstrTableName) {
            DataSet dataSet = new DataSet();

            dataSet.ReadXml(new StringReader((string)dataSetXml));
            int ret = m_Self.Fill(dataSet, bstrTableName);
            dataSetXml = GetXmlWithSchema(dataSet);
            
            return ret;
        }

        public int UpdateDataSetXml(string dataSetXml, string diffGramXml, string bstrTableName) {
            DataSet dataSet = new DataSet();

            // The schema must be read first so that the DiffGram can load into matching tables.
            dataSet.ReadXmlSchema(new StringReader(dataSetXml));
            // The DiffGram carries row states and original values, which is how Update decides
            // which rows to insert, update or delete.
            dataSet.ReadXml(new StringReader(diffGramXml), XmlReadMode.DiffGram);
            int ret = m_Self.Update(dataSet, bstrTableName);
            return ret;
        }

    }
    
    /// <summary>
    /// Created only by COleDbConnection.BeginTransaction; COleDbCommand reaches the inner object
    /// through GetOleDbTransaction.
    /// </summary>
    [Guid("E7CD0F32-D20E-483F-9FD5-A5A3553A7556"), ComVisible(true)]
    public sealed class COleDbTransaction : IOleDbTransaction {
        OleDbTransaction m_Self;
        internal OleDbTransaction GetOleDbTransaction() {
            return m_Self;
        }
        internal COleDbTransaction(OleDbTransaction Self) {
            m_Self = Self;
        }

        public void Dispose() {
            m_Self.Dispose();
        }

        public void Commit() {
            m_Self.Commit();
        }

        public void Rollback() {
            m_Self.Rollback();
        }
    }
    
    /// <summary>
    /// Building this registers it with the adapter, so the adapter's Update uses the insert, update
    /// and delete commands generated from its SELECT text.
    /// </summary>
    [Guid("E7CD0F34-D20E-483F-9FD5-A5A3553A7556"), ComVisible(true)]
    public sealed class COleDbCommandBuilder : IOleDbCommandBuilder {
        OleDbCommandBuilder m_Self;
        internal COleDbCommandBuilder(OleDbCommandBuilder Self) {
            m_Self = Self;
        }
        public COleDbCommandBuilder(IOleDbDataAdapter adapter) {
            m_Self = new OleDbCommandBuilder(((COleDbDataAdapter)adapter).GetOleDbDataAdapter());
        }

        public IOleDbCommand GetUpdateCommand() {
            // Generating update and delete commands needs the SELECT to return a primary key or
            // unique column, or it throws InvalidOperationException.
            return new COleDbCommand(m_Self.GetUpdateCommand());
        }

        public IOleDbCommand GetInsertCommand() {
            return new COleDbCommand(m_Self.GetInsertCommand());
        }

        public IOleDbCommand GetDeleteCommand() {
            return new COleDbCommand(m_Self.GetDeleteCommand());
        }

        /// <summary>
        /// Quote characters placed around identifiers, such as "[" and "]". They must be set before
        /// any command is generated, because changing them afterwards throws.
        /// </summary>
        public string QuotePrefix {
            get {
                return m_Self.QuotePrefix;
            }
            set {
                m_Self.QuotePrefix = value;
            }
        }
        public string QuoteSuffix {
            get {
                return m_Self.QuoteSuffix;
            }
            set {
                m_Self.QuoteSuffix = value;
            }
        }
    }

}
