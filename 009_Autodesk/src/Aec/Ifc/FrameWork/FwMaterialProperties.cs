using System.Collections.Generic;
using Autodesk.Aec.Ifc;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;


namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Extended property set that belongs to a material.
    /// </summary>

    public class FwMaterialProperties : FwExtendedProperties
    {
       		/// <summary>
       		/// The material is owned. Destroy disposes it, including one passed into the
       		/// constructor or set through Material.
       		/// </summary>
       		private FwMaterialDefinition m_material;
        private bool m_alreadyDisposed=false;
		private void Initialize()
		{
			m_material = null;
		}

/// <summary>
/// Called on entity's destruction.
/// </summary>

		private void Destroy()
		{
			if ( m_material != null)
			{
				m_material.Dispose();
				m_material = null;
			}
		}
/// <summary> 
/// Creates a copy of this type as a managed object. 
/// 1. For most application entity types, a copy constructor is the 
///    only constructor available to managed code.
/// 2. The object returned is NOT a reference to the unmanaged 
///    memory - all of its data was copied from the unmanaged memory 
///    of the entity when this object was constructed.      
/// </summary>
/// <param name="hOdId">hOdId -- handle to associated unmanaged ODA object.</param>
        internal unsafe FwMaterialProperties(OdDAIObjectId* hOdId) : base(hOdId)
        {
			bool bDone = false;
			try
			{
				m_material = null;
				bDone = true;
			}
			finally
			{
				if (!bDone)
				{
					// This releases what the base constructor acquired, so a failed construction
					// does not leak it.
					base.Dispose(true);   // undo the greater damage
				}
			}
        }
/// <summary>
/// FwMaterialProperties - constructor
/// </summary>
		public FwMaterialProperties(string in_name, string in_description, IList<FwProperty> in_propertyList, ref FwMaterial material) : base(in_name, in_description, in_propertyList)
		{
            bool bDone = false;
            m_alreadyDisposed=false;
			
			try
			{	
				m_material = null;
				// The caller's instance is stored, not a copy. Disposing these properties also
				// disposes the caller's material.
				m_material = material;
				bDone = true;
			}
			finally
			{
				if (!bDone)
				{
					base.Dispose(true);   
				}
			}
		}
/// <summary>
/// See base for notes.
/// </summary>

        private void DisposeMembers()
        {
            if (m_alreadyDisposed==false) 
            {
                Destroy();
				m_alreadyDisposed = true;
            }
        }
/// <summary>
/// Material for FwMaterialProperties.
/// </summary>
        public FwMaterialDefinition Material
        {
            get
            {
                return this.m_material;
            }
            set
            {
                // The earlier material is replaced without being disposed. Only the current value
                // is disposed with this object.
                this.m_material = value;
            }

        }
/// <summary>
/// Sub of Dispose() - this must be overridden if additional unmanaged 
/// members are added to the entity type. However, this function will still need to be 
/// called as well before destroying the new member.
/// </summary>
/// <param name="disposing">Dispose if true, destroy if false.</param>
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if ( disposing )
			{
				try
				{
                    DisposeMembers();
                    // Even with this return, the finally block runs, so the base is always
                    // disposed after the members are.
                    return;
				}
				finally
				{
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
