using System;
using Autodesk.Aec.Ifc;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;


namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// A named unit whose meaning depends on the context it is used in.
    /// </summary>

    public class FwContextDependantUnit : Autodesk.Aec.Ifc.FrameWork.FwNamedUnit
    {
        private string m_name;
        
        /// <summary> 
        /// Creates a copy of this type as a managed object. 
        /// 1. For most application entity types, a copy constructor is the 
        ///    only constructor available to managed code.
        /// 2. The object returned is NOT a reference to the unmanaged 
        ///    memory - all of its data was copied from the unmanaged memory 
        ///    of the entity when this object was constructed.      
        /// </summary>
        /// <param name="hOdId">hOdId -- handle to associated unmanaged ODA object.</param>
        public unsafe FwContextDependantUnit(OdDAIObjectId* hOdId): base(hOdId) 
        {
        }
        /// <summary>
        /// The name is stored as given and may be null. Unit type and dimension exponents go to the
        /// base.
        /// </summary>
        public FwContextDependantUnit(ref string name, enumNamedUnitType unitEnum, ValueType dimExp): base(unitEnum, dimExp)
        {
            bool bDone = false;
            try{
				// Setting Empty first means a throw during assignment leaves a non-null value. The
				// finally block then disposes the base.
				this.m_name=string.Empty;
				// Parameter passed by reference or value:
				this.m_name=name;
                bDone = true;
			}finally {
				if (!bDone) {
					base.Dispose(true);   // undo the greater damage
				}
			}	
        }
        // This is used for entity type internal members when it is unique:
        private void Initialize()
        {
      		this.m_name=string.Empty;
        }
        // This is used for entity type internal members unique and of owned type:

        private void Destroy()
        {
        }
        



/// <summary>
/// The handle constructor never sets the name, so there Name stays null.
/// </summary>
public string Name
{
    get
    {
        return this.m_name;
    }
    set
    {
        this.m_name = value;
    }

}
}

}
