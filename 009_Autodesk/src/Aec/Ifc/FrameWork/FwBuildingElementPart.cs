/*
 * A building-element part that adds only a private name field. Both constructors set it to an
 * empty string and dispose the object if that step throws.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwBuildingElementPart : FwBuildingElementBase
	{
		String					m_name ;
		public unsafe FwBuildingElementPart(OdDAIObjectId* hOdBuildingElementPart) : base(hOdBuildingElementPart)
		{
			bool complete = false ;
			try{
				m_name = string.Empty ;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}
		public FwBuildingElementPart( ref String globalid, ref String name )
			:base( ref globalid, ref name)
		{
			bool complete = false ;
			try{
				m_name = string.Empty ;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}


		private void Initialize()
		{
			m_name	= string.Empty ;
		}
		private void Destroy()
		{
		}
	}
}
