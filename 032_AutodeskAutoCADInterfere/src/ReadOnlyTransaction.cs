using System;

using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Interfere
{
    /// <summary>
    /// Class to encapsulate a Transaction that is
    /// meant to be used only to read the database.
    /// 
    /// Provides a simpler way to open DBObjects for read 
    /// in a transaction.
    /// </summary>
    public class ReadOnlyTransaction : IDisposable
    {
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public ReadOnlyTransaction()
        {
        }

        /// <summary>
        /// Constructor that creates the transaction object.
        /// </summary>
        public ReadOnlyTransaction(Database db)
        {
            // Starts the transaction now. The empty constructor needs Init before GetObject is
            // used.
            Init(db);
        }

        /// <summary>
        /// Inits the transaction. Use this is you did NOT use the ctor.
        /// </summary>
        /// <param name="db">Database on which to create the transaction.</param>
        /// <returns>true if a transaction was started.</returns>
        public virtual bool Init(Database db)
        {
            // Ends any transaction still open, so calling Init again never leaves two transactions
            // running.
            Commit();
            m_trans = db.TransactionManager.StartTransaction();
            return m_trans != null;

        }

        /// <summary>
        /// Implementation of IDisposable.
        /// It is important to use "using" keyword in the code 
        /// to make sure the transaction always gets disposed
        /// even in case of errors.
        ///  
        /// </summary>
        public virtual void Dispose()
        {
            // The transaction is committed, never aborted. Later calls do nothing, because Commit
            // clears m_trans.
            Commit();
        }

        /// <summary>
        /// Convenient method.
        /// </summary>
        /// <param name="objid">ObjectId</param>
        /// <returns>The DbObject or null if the handle is unknown.</returns>
        public virtual DBObject GetObject(ObjectId objid)
        {
            // Erased objects are not opened by this overload.
            return GetObject(objid, false);
        }

        /// <summary>
        /// Convenient method.
        /// </summary>
        /// <param name="objid">ObjectId</param>
        /// <param name="openErased">Whether to open erased objects.</param>
        /// <returns>The DbObject or null if the handle is unknown.</returns>
        public virtual DBObject GetObject(ObjectId objid, bool openErased)
        {
            DBObject dbobj = null;
            try
            {
                // m_trans is null if Init never ran. In that case this line throws instead of
                // returning null.
                dbobj = m_trans.GetObject(objid, OpenMode.ForRead, openErased);
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                // Only an unknown handle is turned into a null result. Every other AutoCAD error
                // still propagates.
                if (ex.ErrorStatus != ErrorStatus.UnknownHandle)
                    throw;
            }
            return dbobj;
        }

        /// <summary>
        /// The transaction used inside the class.
        /// </summary>
        public virtual Transaction Transaction
        {
            get { return m_trans; }
        }

        /// <summary>
        /// Commits and disposes the transaction.
        /// </summary>
        protected virtual void Commit()
        {
            if (m_trans != null)
            {
                m_trans.Commit();
                m_trans.Dispose();
                // Cleared so Dispose and a later Init see no live transaction.
                m_trans = null;
            }
        }

        /// <summary>
        /// Protected member that maintain the open read-only transaction.
        /// </summary>
        protected Transaction m_trans;
    }
}
