using System;
using System.Collections.Generic;
using Autodesk.Aec.Ifc;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;


namespace Autodesk.Aec.Ifc.FrameWork
{

    /// <summary>
    /// Material properties with a given name.
    /// </summary>

    public class FwMaterialPropertiesExtended : FwMaterialProperties
    {
        private bool m_alreadyDisposed;
        internal unsafe FwMaterialPropertiesExtended(OdDAIObjectId* hOdId)
            : base(hOdId)
        {
        }
            
        /// <summary>
        /// Initializes a new instance of the <see cref="FwMaterialPropertiesExtended" /> class.
        /// </summary>
		public FwMaterialPropertiesExtended(ref FwMaterial material, ref string givenName, ref IList<FwProperty> propertyList) : base(givenName,"",propertyList,ref material)
		{
            
		}
/// <summary>
/// Marks this object closed and takes no further action on 
/// subsequent calls.
/// </summary>
        private void DisposeMembers()
        {
            if (m_alreadyDisposed==false)
            {
                // The flag alone is set. Owned members are disposed by
                // FwMaterialProperties.Dispose through base.Dispose(true).
                m_alreadyDisposed=true;
            }
        }
       
/// <summary>
/// Of member 'GivenName
/// </summary>
        public String GivenName
        {
            set
            {
                // GivenName has no storage of its own. Reading or writing it goes through the
                // inherited Name.
                this.Name=value;
            }
            get
            {
                return this.Name;
            }
        }

/// <summary>
/// Initialize
/// </summary>
        private void Initialize()
        {
     
        }
/// <summary>
/// Destroy
/// </summary>
        private void Destroy()
        {
            
        }
/// <summary>
/// Sub of Dispose().
/// </summary>
/// <param name="disposing">Dispose if true, destroy if false.</param>
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if ( disposing )
			{
				try
				{
                    if ( !( this.m_alreadyDisposed ) )
		            {
                        this.m_alreadyDisposed = true;
					}
                    return;
				}
				finally
				{
					// This runs after the return, so the base always releases the material and
					// native state.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
				return;
			}
		}
	}

}
