/*
 * Captures a read-only snapshot of a multi-view block view definition: the block's name, path and
 * id, read once inside a transaction, and whether each of seven view directions is on.
 * ViewDefinitionCollection is a plain list of these snapshots. Every value is fixed at
 * construction, and the getters only return fields.
 */
using System;
using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.Utility;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.UI;
using R = Autodesk.Aec.PropertyManagement;
using RDb = Autodesk.Aec.DatabaseServices;
using RStru = Autodesk.Aec.Structural.DatabaseServices;
using RArc = Autodesk.Aec.Architectural.DatabaseServices;
using Autodesk.Aec.ROI.PropertyManagement.UI;
using R1 = Autodesk.Aec.PropertyViewer;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MvBlockDef
{
    public class ViewDefinition
    {
        // constructors
        public ViewDefinition()
        {
        }

        /// <summary>
        /// Reads the block first and the direction flags second; a failed block read is caught
        /// inside, so the flags are still set.
        /// </summary>
        public ViewDefinition(RDb.MultiViewBlockViewDefinition viewDef)
        {
            // initialize block related info
            initializeBlockInfo(viewDef.BlockId);

            // initialize view direction info
            initializeViewDirections(viewDef);
        }
        
        // members

        public string BlockName
        {
            get { return m_blockName; }
        }

        public string BlockPathName
        {
            get { return m_blockPath; }
        }

        public ObjectId BlockId
        {
            get { return m_blockId; }
        }

        public bool TopViewDirection
        {
            get { return m_topView; }
        }

        public bool BottomViewDirection
        {
            get { return m_bottomView; }
        }

        public bool FrontViewDirection
        {
            get { return m_frontView; }
        }

        public bool BackViewDirection
        {
            get { return m_backView; }
        }
        
        public bool LeftViewDirection
        {
            get { return m_leftView; }
        }

        public bool RightViewDirection
        {
            get { return m_rightView; }
        }

        public bool OtherViewDirection
        {
            get { return m_otherView; }
        }

        // implementation

        private void initializeBlockInfo(ObjectId objId)
        {
            // The block is opened in a transaction that is committed on success, aborted on any
            // exception and always disposed.
            TransactionManager tm = PropertyUtilities.getTransactionManager( objId );
            Transaction trans = PropertyUtilities.startTransaction( tm );

            try
            {
                DBObject dbObj = PropertyUtilities.getObject( objId, tm );
                // If the id is not a block table record, the cast gives null, reading Name throws,
                // and the catch aborts; m_blockId is assigned last, so it keeps its default unless
                // both name and path were read.
                BlockTableRecord block = dbObj as BlockTableRecord;

                m_blockName = block.Name;
                m_blockPath = block.PathName;
                m_blockId = objId;

                PropertyUtilities.commit( trans );
            }
            catch( System.Exception )
            {
                PropertyUtilities.abort( trans );
            }
            finally
            {
                PropertyUtilities.dispose( trans );
            }
        }

        private void initializeViewDirections(RDb.MultiViewBlockViewDefinition viewDef)
        {
            // Each direction is queried separately, so any combination of flags can be on.
            m_topView = viewDef.IsViewOn(RDb.ViewDirection.Top);
            m_bottomView = viewDef.IsViewOn(RDb.ViewDirection.Bottom);
            m_frontView = viewDef.IsViewOn(RDb.ViewDirection.Front);
            m_backView = viewDef.IsViewOn(RDb.ViewDirection.Back);
            m_leftView = viewDef.IsViewOn(RDb.ViewDirection.Left);
            m_rightView = viewDef.IsViewOn(RDb.ViewDirection.Right);
            m_otherView = viewDef.IsViewOn(RDb.ViewDirection.Other);
        }

        // members ...
        protected ObjectId  m_blockId;
        /// <summary>
        /// Stays null when the block could not be read.
        /// </summary>
        protected string    m_blockName;
        protected string    m_blockPath;
        protected Point3d   m_location;
        protected Scale3d   m_scale;
        protected bool      m_topView;
        protected bool      m_bottomView;
        protected bool      m_frontView;
        protected bool      m_backView;
        protected bool      m_leftView;
        protected bool      m_rightView;
        protected bool      m_otherView;

    }

    /// <summary>
    /// A plain List of ViewDefinition with no added behaviour.
    /// </summary>
    public class ViewDefinitionCollection : System.Collections.Generic.List<ViewDefinition>
    {
        public ViewDefinitionCollection()
        {
        }
    }
}
