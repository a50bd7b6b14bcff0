/*
 * Face list plus face set type. Clone goes through the copy constructor, which copies the type and
 * makes a new list holding the same face objects.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A set of faces (IfcConnectedFaceSet: closed or open shell).</summary>
	public class FwFaceSet : FwGeometry
	{
		private IList<FwFace> m_faces = new List<FwFace>();
		private enumFaceSetType m_faceSetType;

		/// <summary>
		/// For a loaded wrapper, Faces starts empty and the face set type keeps its default value.
		/// </summary>
		internal unsafe FwFaceSet(OdDAIObjectId* hOdFaceSet) : base(hOdFaceSet)
		{
			this.GeometryType = enumGeoType.kFaceSet;
		}

		public FwFaceSet(IList<FwFace> faces, enumFaceSetType faceSetType)
		{
			// A null list becomes an empty one. A given list is kept as is, so the caller's later
			// changes show through Faces.
			m_faces = faces ?? new List<FwFace>();
			m_faceSetType = faceSetType;
			this.GeometryType = enumGeoType.kFaceSet;
		}

		public FwFaceSet(FwFaceSet obj) : base(obj)
		{
			m_faces = new List<FwFace>(obj.m_faces);
			m_faceSetType = obj.m_faceSetType;
		}

		public IList<FwFace> Faces { get { return m_faces; } }

		public enumFaceSetType FaceSetType { get { return m_faceSetType; } set { m_faceSetType = value; } }

		public override FwGeometry Clone()
		{
			return new FwFaceSet(this);
		}
	}
}
