using System;
using System.Collections.Generic;
using Autodesk.Aec.Ifc;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;


namespace Autodesk.Aec.Ifc.FrameWork
{

    /// <summary>
    /// Usage of a material layer set: the layer set together with its axis,
    /// direction sense and offset from the reference line.
    /// </summary>

    public class FwMaterialLayerSetUsage : FwMaterialUsageDefinition
    {
        /// <summary>
        /// The axis, direction sense and offset are held only in these fields. The handle
        /// constructor never sets them, so there they keep their default values.
        /// </summary>
        private enumMaterialLayerSetAxis m_layerSetAxis;
        private enumDirectionSense m_layerDirectionSense;
        private Double m_offsetRefLine;
        /// <summary>
        /// This layer set is owned. Destroy disposes it, even when it was passed in by the caller.
        /// </summary>
        private FwMaterialLayerSet m_materialLayerSet;

		// This is used for entity type internal members when it is unique:

        private void Initialize()
        {
            m_materialLayerSet = null;
        }
	
		// This is used for entity type internal members unique and of owned type:

        private void Destroy()
        {
			// A null check lets disposal run when no layer set was ever assigned. Setting the
			// field to null afterwards stops a second Dispose call on it.
			if (m_materialLayerSet != null)
			{
				m_materialLayerSet.Dispose();
				m_materialLayerSet = null;
			}	
        }

        private bool m_alreadyDisposed=false;

/// <summary> 
/// Creates a copy of this type as a managed object. 
/// 1. For most application entity types, a copy constructor is the 
///    only constructor available to managed code.
/// 2. The object returned is NOT a reference to the unmanaged 
///    memory - all of its data was copied from the unmanaged memory 
///    of the entity when this object was constructed.      
/// </summary>
/// <param name="hOdId"> hOdId -- handle to associated unmanaged ODA object.</param>
        internal unsafe FwMaterialLayerSetUsage(OdDAIObjectId* hOdId)
            : base(hOdId)
        {
            // bDone turns true only after every step has run. The finally block then tells a throw
            // apart from a normal exit without catching the exception.
            bool bDone = false;
            try
            {
                this.m_materialLayerSet = null;
                // The handle is dereferenced here, so hOdId must not be null.
                this.SetIfcHandle(*hOdId);
                bDone = true;
            }
            finally
            {
                if (!bDone)
                {
                    // This releases what the base constructor acquired. Without it, a throw here
                    // would strand the native handle, because a half-built object is never
                    // disposed.
                    base.Dispose(true);   // undo the greater damage
                }
            }
        }
/// <summary>
/// FwMaterialLayerSetUsage
/// </summary>
/// <param name="materialLayerSet">reference to materiallayerset</param>
/// <param name="layerSetAxis">reference to component axis direction enumerator</param>
/// <param name="directionSense">reference to direction of layers along refline</param>
/// <param name="offsetRefLine">Two-dimensional offset from refline for layersetusage</param>
        public FwMaterialLayerSetUsage(ref FwMaterialLayerSet materialLayerSet, ref enumMaterialLayerSetAxis layerSetAxis, ref enumDirectionSense directionSense, Double offsetRefLine)
        {
			bool bDone = false;
            m_alreadyDisposed=false;		  
			try{
				this.m_materialLayerSet = null;
				enumMaterialLayerSetAxis mLayerSetAxis;
				enumDirectionSense dirSenseAxis;
				mLayerSetAxis=layerSetAxis;
				this.m_layerSetAxis=mLayerSetAxis;
				dirSenseAxis = directionSense;
				this.m_layerDirectionSense = dirSenseAxis;
				this.m_offsetRefLine = offsetRefLine;

				// Managed/unmanaged types via members sent to constructor.
				// m_materialLayerSet - set to reference of materialLayerSet type.
				m_materialLayerSet = materialLayerSet;
                bDone = true;
			}finally {
				if (!bDone) {
					base.Dispose(true);   // undo the greater damage
				}
			}	
             
        }
/// <summary>
/// FwMaterialLayerSetUsage, second constructor on enumMaterialLayerSetAxis and enumDirectionSense.
/// Creates a new FwMaterialLayerSetUsage For Use by calling code.
/// </summary>
/// <param name="name">reference to materiallayerset name handle</param>
/// <param name="materialSet">reference to materiallayerset </param>
/// <param name="layerSetAxis">reference to component axis direction enumerator</param>
/// <param name="directionSense">reference to direction of layers along refline</param>
/// <param name="offsetRefLine">Two-dimensional offset from refline for layersetusage</param>
        public FwMaterialLayerSetUsage(String name, IList<FwMaterialLayer> materialSet, ref enumMaterialLayerSetAxis layerSetAxis, ref enumDirectionSense directionSense, Double offsetRefLine)
        {
            m_alreadyDisposed=false;
			bool bDone = false;
			try{
				this.m_materialLayerSet = null;
				
				// A new layer set is built from the name and layers. The usage owns it and
				// disposes it with itself.
				m_materialLayerSet = new FwMaterialLayerSet(name, materialSet);
				enumMaterialLayerSetAxis mLayerSetAxis;
				enumDirectionSense dirSenseAxis;
				
				mLayerSetAxis=layerSetAxis;
				this.m_layerSetAxis=mLayerSetAxis;
				dirSenseAxis = directionSense;
				this.m_layerDirectionSense = dirSenseAxis;
				this.m_offsetRefLine = offsetRefLine;
                bDone = true;
			}finally {
				if (!bDone) {
					base.Dispose(true);   // undo the greater damage
				}
			}	
        }


/// <summary>
/// Marks this object closed and takes no further action on 
/// subsequent calls
/// </summary>
        private void DisposeMembers()
        {
            // The flag makes disposal idempotent. A second Dispose call skips Destroy, so the
            // layer set is not disposed twice.
            if (m_alreadyDisposed==false) {
                Destroy();
                m_alreadyDisposed=true;
            }
        }
/// <summary>
/// ComponentsAxis for FwMaterialLayerSetUsage
/// </summary>
        internal enumMaterialLayerSetAxis ComponentsAxis
        {
            set
            {
                this.m_layerSetAxis = value;
            }
            get
            {
                return this.m_layerSetAxis;
            }
        }
/// <summary>
/// Direction sense FwMaterialLayerSetUsage
/// </summary>
        internal enumDirectionSense DirectionSense
        {
            set
            {
                this.m_layerDirectionSense = value;
            }
            get
            {
                return this.m_layerDirectionSense;
            }
        }
/// <summary>
/// Offset from the center reference line for the layer set usage.
/// </summary>
		internal Double OffsetFromRefLine
		{
			set
			{
				m_offsetRefLine = value;
			}
			get
			{
				return m_offsetRefLine;
			}
    	}
/// <summary>
/// TypedMaterialLayerSet
/// </summary>
		internal FwMaterialLayerSet MaterialLayerSet
		{
			set
			{
				// Assigning here does not dispose the earlier layer set. The new value becomes the
				// owned one and is disposed with this object.
				m_materialLayerSet = value;
			}
			get
			{
				return m_materialLayerSet;
			}
		}
		
/// <summary>
/// Sub of Dispose().
/// </summary>
/// <param name="disposing">Dispose if true, destroy if false.</param>
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// On a true argument, the owned members are released before the base is disposed. The
			// finally block still disposes the base if member disposal throws. On false, only the
			// base is called and owned members are left alone.
			if ( disposing )
			{
				try
				{
					DisposeMembers();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
    }

}
