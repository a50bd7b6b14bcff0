using Autodesk.Aec.Ifc;							// For accessing IFC-SDK API definitions
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;			// For importing PInvokes from external unmanaged dll library
using System.Diagnostics;					// For adding trace information

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// <para>
	/// The class FwFaceBound, derived from FwGeometry, is a representation for the concepts IfcFaceBound and IfcFaceOuterBound
	/// </para>
	/// <para>
	/// An instance of this class can either be created by a constructor or passed as a reference from the method that is
	/// accessing some geometry schema data by calling a module and passing an approriate output argument.
	/// If a module is updating some schema data and requires instance of this class as an input argument, the user can either
	/// create it from scratch, or request such an instance by calling an appropriate access function (OdaGeomGetXXXXXXX function).
	/// </para>
	/// </summary>
	public class FwFaceBound : FwGeometry								// extends FwGeometry
	{
		private IList<FwPoint> m_vertices;
		private bool m_outerBound;
		private bool m_alreadyDisposed;
		/// <summary>
		/// <para>
		/// Copy constructor - Parameter obj is of type FwFaceBound.
		/// </para>
		/// </summary>
		/// <param name="obj">
		/// Reference to the Source object
		/// </param>
		/// <returns>
		/// NA
		/// </returns>
		public FwFaceBound(FwFaceBound obj) : base(obj)
		{
			this.m_alreadyDisposed = false;
			bool success = false;
			try
			{
				m_vertices = new List<FwPoint>();
				GeometryType = enumGeoType.kFaceBound;
				this.OuterBound = obj.m_outerBound;
				Dim = obj.Dim;
				// Each vertex is cloned so that the copy owns its own points. Destroy disposes
				// every vertex, and shared points would be disposed twice.
				foreach (var current in obj.m_vertices)
					m_vertices.Add((FwPoint)current.Clone());
				GC.KeepAlive(this);
				success = true;
			}
			finally
			{
				// If any step above throws, the base part that is already built is released before
				// the exception leaves the constructor, because the caller never gets an object to
				// dispose.
				if (success == false)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// <para>
		/// Basic constructor
		/// </para>
		/// <para>
		/// Parameter hOdFaceBound is a pointer to an OdDAIObjectId structure. For more information on OdDAIObjectId structure refer to OdDAI.cs file.
		/// </para>
		/// </summary>
		/// <param name="hOdFaceBound">
		/// Handle to the geometry scehma FaceBound
		/// </param>
		/// <returns>
		/// NA
		/// </returns>
		public unsafe FwFaceBound(OdDAIObjectId* hOdFaceBound) : base(hOdFaceBound)
		{
			bool success = false;
			try
			{
				m_vertices = new List<FwPoint>();
				GeometryType = enumGeoType.kFaceBound;
				// An object built from a handle starts with an empty vertex list and a dimension
				// of 3.
				Dim = 3;
				success = true;
			}
			finally
			{
				if (success == false)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// <para>
		/// Default Constructor. Sets Space dimesionality to 3.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Invoking default constructor will only initialize the object but does not result in creation of a geometry instance in the geometry database.
		/// Additionally a call to InternalSet() API should be made to create a geometry instance and update the geometric database. For more information refer todocumentation for InternalSet() API.
		/// </para>
		/// </remarks>
		public FwFaceBound()
		{
			this.m_alreadyDisposed = false;
			bool success = false;
			try
			{
				m_vertices = new List<FwPoint>();
				GeometryType = enumGeoType.kFaceBound;
				// A new bound is an outer bound by default.
				m_outerBound = true;
				Dim = 3;
				success = true;
			}
			finally
			{
				if (success == false)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// <para>
		/// Private release API. This API is invoked from the overridden Dispose(bool) method when managed resources are released.
		/// It destroys the owned vertices only once.
		/// Since this is a private method user cannot invoke this method directly. User shall call a public Dispose() method that will call this method.
		/// </para>
		/// </summary>
		/// <returns>
		/// NA
		/// </returns>
		private void ReleaseResources()
		{
			if (this.m_alreadyDisposed == false)
			{
				Destroy();
				// The flag is set after Destroy. Because of it, a second Dispose does not dispose
				// the vertices again.
				this.m_alreadyDisposed = true;									//Making sure that Destroy() is not called multiple times
			}
		}
		/// <summary>
		/// <para>
		/// Clone method - implementation of abstract method Clone from base class FwGeometry
		/// </para>
		/// </summary>
		/// <returns>
		/// A deep copy of the currenct object is instantiated and returned
		/// </returns>
		public override FwGeometry Clone()
		{
			// This is a deep copy through the copy constructor, so the vertices are cloned.
			return new FwFaceBound(this);
		}
		/// <summary>
		/// <para>
		/// AddVertex Method
		/// </para>
		/// <para>
		/// Appends the input vertex at the end of the m_vertices list
		/// </para>
		/// </summary>
		/// <param name="p">
		/// Reference to the FwPoint
		/// </param>
		/// <returns>
		/// Void - Nothing is returned
		/// </returns>
		public void AddVertex(FwPoint p)
		{
			// The list stores the caller's point itself, not a copy, so the face bound takes
			// ownership. The point is disposed when this object is disposed.
			this.m_vertices.Add(p);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// <para>
		/// GetVertices Method
		/// </para>
		/// </summary>
		/// <param name="NA">
		/// NA
		/// </param>
		/// <returns>
		/// A reference to the m_vertices list is returned
		/// </returns>
		public IList<FwPoint> GetVertices()
		{
			// This returns the live list, not a copy. Changes through it affect this bound, and
			// points added through it are disposed with it.
			return this.m_vertices;
		}
		/// <summary>
		/// <para>
		/// VertexCount Method
		/// </para>
		/// </summary>
		/// <param name="NA">
		/// NA
		/// </param>
		/// <returns>
		/// Int - m_vertices.Count value is returned
		/// </returns>
		public int VertexCount()
		{
			// GC.KeepAlive keeps this object reachable until the count has been read.
			int result = this.m_vertices.Count;
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// <para>
		/// public property OuterBound
		/// </para>
		/// <para>
		/// Indicates whether the bound is the outer bound of the face
		/// </para>
		/// <para>
		/// Get and set methods for the data m_outerBound
		/// </para>
		/// </summary>
		public bool OuterBound {
			// Marshals the bool as one byte so that native code reading it sees the same value.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return this.m_outerBound;}
			[param: MarshalAs(UnmanagedType.U1)]
			set { this.m_outerBound = value;}
		}
		/// <summary>
		/// <para>
		/// Initialize Method
		/// </para>
		/// <para>
		/// Set various class data members to their default values
		/// </para>
		/// <para>
		/// 1. Geometry type to kFaceBound
		/// </para>
		/// <para>
		/// 2. Creates an instance of type generic list containing FwPoints
		/// </para>
		/// </summary>
		/// <param name="NA">
		/// NA
		/// </param>
		/// <returns>
		/// void - Nothing is returned 
		/// </returns>
		private void Initialize()
		{
			this.m_vertices = new List<FwPoint>();
			GeometryType = enumGeoType.kFaceBound;
		}
		/// <summary>
		/// <para>
		/// Destroy Method
		/// </para>
		/// <para>
		/// Iterates through the entire m_vertices list. Calls Dispose method of FwPoint on each element.
		/// Invokes the Clear() method of the list class
		/// </para>
		/// </summary>
		/// <param name="NA">
		/// NA
		/// </param>
		/// <returns>
		/// void - Nothing is returned 
		/// </returns>
		private void Destroy()
		{
			// A null list is skipped, and null entries are skipped. After disposal the list is
			// left empty, not null.
			IList<FwPoint> vertices;
			if ((vertices = this.m_vertices) != null)
			{
				foreach (FwPoint point in vertices)
				{
					FwPoint fwPoint;
					if ((fwPoint = point) != null)
					{
						fwPoint.Dispose();
					}
				}
				this.m_vertices.Clear();
			}
			GC.KeepAlive(this);
		}
		/// <summary>
		/// <para>
		/// ValidateData Method
		/// </para>
		/// <para>
		/// Generates Exceptions when
		/// </para>
		/// <para>
		/// 1. Number of vertices is less than 3 - ERR_NOT_ENOUGH_VERTICES
		/// </para>
		/// <para>
		/// 2. Different dimesionality for the vertices - ERR_VERTICES_HAVE_DIFF_DIM
		/// </para>
		/// </summary>
		/// <param name="NA">
		/// NA
		/// </param>
		/// <returns>
		/// Void - Nothing is returned
		/// </returns>
		private void ValidateData()
		{
			// A bound needs at least three points to enclose an area. Fewer points throw error
			// 1018 before the dimension check, so an empty list never reaches index 0.
			if (this.m_vertices.Count < 3)
			{
				object[] args = new object[]{"FwFaceBound"};
				throw new FwGeometryException(1018, args);
			}
			// Every point is compared with the first one. A single 2D point among 3D points throws
			// error 1001.
			int dim = this.m_vertices[0].Dim;
			foreach (FwPoint point in this.m_vertices)
			{
				if (point.Dim != dim)
				{
					object[] args = new object[]{"FwFaceBound", "The space dimensionality of all Points shall be the same"};
					throw new FwGeometryException(1001, args);
				}
			}
			GC.KeepAlive(this);
		}
		/// <summary>
		/// <para>
		/// Dispose method - Overriding the base class protected member. With the parameter having true<br />
		/// user is allowed to release resources (both managed and unmanaged). False to release unmanaged resources only.
		/// </para>
		/// <para>
		/// User cannot call this method directly but indirectly via using the public method Dispose()
		/// </para>
		/// </summary>
		/// <param name="Parameter">
		/// Bool false - To release unmanaged resources and true - to release both managed and unmanaged resources
		/// </param>
		/// <returns>
		/// void - Nothing is returned
		/// </returns>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only a true argument releases the vertices. The base is released in both paths, and
			// in the finally block even if a vertex Dispose throws.
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else base.Dispose(false);
		}
	}
	/// <summary>
	/// <para>
	/// The class FwCraneRailAShapeProfile, derived from FwParameterizedProfile, is a representation for the swept surface of a IfcCraneRailAShapeProfileDef
	/// </para>
	/// <para>
	/// An instance of this class can either be created by a constructor or passed as a reference from the method that is
	/// accessing some geometry schema data by calling a module and passing an approriate output argument.
	/// If a module is updating some schema data and requires instance of this class as an input argument, the user can either
	/// create it from scratch, or request such an instance by calling an appropriate access function (OdaGeomGetXXXXXXXXXXX function).
	/// </para>
	/// </summary>
	public class FwCraneRailAShapeProfile : FwParameterizedProfile
	{
		private double m_overallHeight;
		private double m_baseWidth2;
		private double m_radius;
		private double m_headWidth;
		private double m_headDepth2;
		private double m_headDepth3;
		private double m_webThickness;
		private double m_baseWidth4;
		private double m_baseDepth1;
		private double m_baseDepth2;
		private double m_baseDepth3;
		private double m_centreOfGravityInY;
		/// <summary>
		/// <para>
		/// Parameter obj is of type FwCraneRailAShapeProfile.
		/// </para>
		/// </summary>
		/// <param name="obj">
		/// This is used in creating an internal copy of the object
		/// </param>
		/// <returns>
		/// Void.
		/// </returns>
		public FwCraneRailAShapeProfile(FwCraneRailAShapeProfile obj) : base(obj)
		{
			bool success = false;
			try
			{
				// Initialize runs first so that the class type is set. Every field is then
				// overwritten from the source.
				Initialize();
				this.m_overallHeight = obj.m_overallHeight;
				this.m_baseWidth2 = obj.m_baseWidth2;
				this.m_radius = obj.m_radius;
				this.m_headWidth = obj.m_headWidth;
				this.m_headDepth2 = obj.m_headDepth2;
				this.m_headDepth3 = obj.m_headDepth3;
				this.m_webThickness = obj.m_webThickness;
				this.m_baseWidth4 = obj.m_baseWidth4;
				this.m_baseDepth1 = obj.m_baseDepth1;
				this.m_baseDepth2 = obj.m_baseDepth2;
				this.m_baseDepth3 = obj.m_baseDepth3;
				this.m_centreOfGravityInY = obj.m_centreOfGravityInY;
				GC.KeepAlive(this);
				success = true;
			}
			finally
			{
				if (success == false)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// <para>
		/// Parameter type is of type enumProfileType, position is of type FwCoordinate
		/// </para>
		/// <para>
		/// Parameter overheight is of type double, basewidth2 is of type double, headwidth is of type double
		/// </para>
		/// <para>
		/// Parameter headdepth2 is of type double, headdepth3 is of type double,
		/// Parameter webthickness is of type double, basewidth4 is of type double
		/// </para>
		/// <para>
		/// Parameter basedepth1 is of type double, basedepth2 is of type double, basedepth3 is of type double.
		/// </para>
		/// </summary>
		/// <param name="type">
		/// This is used in creating the desired profile based on its classification
		/// </param>
		/// <param name="position">
		/// Specifies the position of the coordinate system that this profile is defined
		/// </param>
		/// <param name="overheight">
		/// Represents the overall hight of the shape
		/// </param>
		/// <param name="basewidth2">
		/// Represents the width of the base
		/// </param>
		/// <param name="headwidth">
		/// Represents the width of the head
		/// </param>
		/// <param name="headdepth2">
		/// Represents the inward depth of the head as in definition of the IfccraneRailAShape
		/// </param>
		/// <param name="headdepth3">
		/// Represents the Outward depth of the head
		/// </param>
		/// <param name="webthickness">
		/// Represents the width of the web
		/// </param>
		/// <param name="basewidth4">
		/// Represents the width base edge
		/// </param>
		/// <param name="basedepth1">
		/// Represents the thickness of the upper base
		/// </param>
		/// <param name="basedepth2">
		/// Represents the depth of the Base
		/// </param>
		/// <param name="basedepth3">
		/// Represents the depth of second base
		/// </param>
		/// <returns>
		/// An instance of the FwCraneRailAShapeProfile.
		/// </returns>
		public FwCraneRailAShapeProfile(enumProfileType type, FwCoordinate position, double overheight, double basewidth2, double headwidth, double headdepth2, double headdepth3, double webthickness, double basewidth4, double basedepth1, double basedepth2, double basedepth3) : base(type, position)
		{
			bool success = false;
			try
			{
				Initialize();
				// Each negative dimension is stored as 0, so no field is ever negative. Example:
				// overheight = -5 stores 0. Radius and CentreOfGravityInY are not parameters here
				// and stay 0 until they are set.
				if (overheight < 0.0)
				{
					this.m_overallHeight = 0.0;
				}
				else
				{
					this.m_overallHeight = overheight;
				}
				if (basewidth2 < 0.0)
				{
					this.m_baseWidth2 = 0.0;
				}
				else
				{
					this.m_baseWidth2 = basewidth2;
				}
				if (headwidth < 0.0)
				{
					this.m_headWidth = 0.0;
				}
				else
				{
					this.m_headWidth = headwidth;
				}
				if (headdepth2 < 0.0)
				{
					this.m_headDepth2 = 0.0;
				}
				else
				{
					this.m_headDepth2 = headdepth2;
				}
				if (headdepth3 < 0.0)
				{
					this.m_headDepth3 = 0.0;
				}
				else
				{
					this.m_headDepth3 = headdepth3;
				}
				if (webthickness < 0.0)
				{
					this.m_webThickness = 0.0;
				}
				else
				{
					this.m_webThickness = webthickness;
				}
				if (basewidth4 < 0.0)
				{
					this.m_baseWidth4 = 0.0;
				}
				else
				{
					this.m_baseWidth4 = basewidth4;
				}
				if (basedepth1 < 0.0)
				{
					this.m_baseDepth1 = 0.0;
				}
				else
				{
					this.m_baseDepth1 = basedepth1;
				}
				if (basedepth2 < 0.0)
				{
					this.m_baseDepth2 = 0.0;
				}
				else
				{
					this.m_baseDepth2 = basedepth2;
				}
				if (basedepth3 < 0.0)
				{
					this.m_baseDepth3 = 0.0;
				}
				else
				{
					this.m_baseDepth3 = basedepth3;
				}
				success = true;
			}
			finally
			{
				if (success == false)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// <para>
		/// This is a basic constructor that creates a C# instance by taking unmanaged data as a basic parameter
		/// </para>
		/// <para>
		/// Parameter hOdProfile is a pointer to an OdDAIObjectId structure. For more information on OdDAIObjectId structure refer to OdDAI.cs file.
		/// </para>
		/// </summary>
		/// <param name="hOdProfile">
		/// Handle to an external object of IFC_SDK native library
		/// </param>
		/// <returns>
		/// NA
		/// </returns>
		public unsafe FwCraneRailAShapeProfile(OdDAIObjectId* hOdProfile) : base(hOdProfile)
		{
			bool success = false;
			try
			{
				// Only defaults are set here. All dimensions are 0 and the class type is
				// kCraneAShapeProfileDef.
				Initialize();
				success = true;
			}
			finally
			{
				if (success == false)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// <para>
		/// Clone method - implementation of abstract method Clone from base class FwProfile,
		/// Returns a deep copy of the current managed object
		/// </para>
		/// <para>
		/// This method invokes the copy construction and returns the object. The receiving managed object is assigned the proper value
		/// </para>
		/// </summary>
		/// <returns>
		/// An instance of FwCraneRailAShapeProfile is returned.
		/// </returns>
		public override FwProfile Clone()
		{
			// This is a copy through the copy constructor. All the fields are plain doubles.
			return new FwCraneRailAShapeProfile(this);
		}
		/// <summary>
		/// <para>
		/// GetPointRadius method - implementation of abstract method GetPointRadius from base class FwParameterizedProfile
		/// </para>
		/// <para>
		/// This method retrieves the 2D coordinates of the parameterized profile
		/// </para>
		/// </summary>
		/// <returns>
		/// A struct of type FwPointRadiusList is returned by this method.
		/// </returns>
		public override FwParameterizedProfile.FwPointRadiusList GetPointRadius()
		{
			// Builds the closed A-shape outline as 14 points walked counter-clockwise from the
			// bottom-left corner, with the profile centred on the origin. Each point is the
			// previous one moved by an offset, so the order of the cases must not change.
			// RadiusList[i] belongs to point i.
			FwParameterizedProfile.FwPointRadiusList fwPointRadiusList = new FwParameterizedProfile.FwPointRadiusList();
			fwPointRadiusList.m_PointList = new List<FwPoint>();
			fwPointRadiusList.m_RadiusList = new double[14];
			// x and y are the running coordinates. Each case only shifts them, and the point is
			// added after the switch.
			double x = 0.0;
			double y = 0.0;
			for (int i = 0; i < 14; i++)
			{
				switch (i)
				{
				// Example: BaseWidth2 = 200 and OverallHeight = 100 put point 0 at (-100, -50).
				case 0:
					x -= this.m_baseWidth2 * 0.5;
					y -= this.m_overallHeight * 0.5;
					// The two bottom corners of the base stay sharp. Every later corner takes
					// m_radius.
					fwPointRadiusList.m_RadiusList[0] = 0.0;
					break;
				case 1:
					x += this.m_baseWidth2;
					fwPointRadiusList.m_RadiusList[1] = 0.0;
					break;
				// Example: BaseDepth1 = 10 puts point 2 at (100, -40).
				case 2:
					y += this.m_baseDepth1;
					fwPointRadiusList.m_RadiusList[2] = this.m_radius;
					break;
				// This steps in to the edge of BaseWidth4 and rises to BaseDepth3. Example:
				// BaseWidth4 = 120 and BaseDepth3 = 20 give (60, -30). A BaseDepth3 below
				// BaseDepth1 makes this step go down.
				case 3:
					x -= (this.m_baseWidth2 - this.m_baseWidth4) * 0.5;
					y += this.m_baseDepth3 - this.m_baseDepth1;
					fwPointRadiusList.m_RadiusList[3] = this.m_radius;
					break;
				// This moves in to the web face at x = WebThickness / 2. Example: WebThickness =
				// 40 and BaseDepth2 = 30 give (20, -20).
				case 4:
					x -= (this.m_baseWidth4 - this.m_webThickness) * 0.5;
					y += this.m_baseDepth2 - this.m_baseDepth3;
					fwPointRadiusList.m_RadiusList[4] = this.m_radius;
					break;
				// This climbs the web to OverallHeight/2 - HeadDepth2. Example: HeadDepth2 = 30
				// gives (20, 20). The step is negative when HeadDepth2 + BaseDepth2 is greater
				// than OverallHeight.
				case 5:
					y += this.m_overallHeight - this.m_headDepth2 - this.m_baseDepth2;
					fwPointRadiusList.m_RadiusList[5] = this.m_radius;
					break;
				// The head's right edge lands at x = HeadWidth / 2. Example: HeadWidth = 120 and
				// HeadDepth3 = 10 give (60, 40).
				case 6:
					x += (this.m_headWidth - this.m_webThickness) * 0.5;
					y += this.m_headDepth2 - this.m_headDepth3;
					fwPointRadiusList.m_RadiusList[6] = this.m_radius;
					break;
				// This reaches the top, y = OverallHeight / 2. Example: (60, 50).
				case 7:
					y += this.m_headDepth3;
					fwPointRadiusList.m_RadiusList[7] = this.m_radius;
					break;
				// This crosses the head, so its left edge is at -HeadWidth / 2. Example: HeadWidth
				// = 120 gives (-60, 50).
				case 8:
					x -= this.m_headWidth;
					fwPointRadiusList.m_RadiusList[8] = this.m_radius;
					break;
				case 9:
					y -= this.m_headDepth3;
					fwPointRadiusList.m_RadiusList[9] = this.m_radius;
					break;
				// Cases 9 to 13 mirror cases 2 to 6 in reverse. Example: (-60, 40), (-20, 20),
				// (-20, -20), (-60, -30), (-100, -40). The last point is not repeated as point 0,
				// so the closing edge is implied.
				case 10:
					x += (this.m_headWidth - this.m_webThickness) * 0.5;
					y -= this.m_headDepth2 - this.m_headDepth3;
					fwPointRadiusList.m_RadiusList[10] = this.m_radius;
					break;
				case 11:
					y -= this.m_overallHeight - this.m_headDepth2 - this.m_baseDepth2;
					fwPointRadiusList.m_RadiusList[11] = this.m_radius;
					break;
				case 12:
					x -= (this.m_baseWidth4 - this.m_webThickness) * 0.5;
					y -= (this.m_baseDepth2 - this.m_baseDepth3);
					fwPointRadiusList.m_RadiusList[12] = this.m_radius;
					break;
				case 13:
					x -= (this.m_baseWidth2 - this.m_baseWidth4) * 0.5;
					y -= (this.m_baseDepth3 - this.m_baseDepth1);
					fwPointRadiusList.m_RadiusList[13] = this.m_radius;
					break;
				}
				FwPoint item = new FwPoint(x, y);
				fwPointRadiusList.m_PointList.Add(item);
			}
			GC.KeepAlive(this);
			return fwPointRadiusList;
		}
		/// <summary>
		/// <para>
		/// OverallHeight property. To retrieve the value for data OverallHeight - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of overallheight is returned
		/// </returns>
		public double OverAllHeight
		{
			get
			{
				return this.m_overallHeight;
			}
		}
		/// <summary>
		/// <para>
		/// BaseWidth2 property. To retrieve the value for data BaseWidth2 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of basewidth2 is returned
		/// </returns>
		public double BaseWidth2
		{
			get
			{
				return this.m_baseWidth2;
			}
		}
		/// <summary>
		/// <para>
		/// public property Radius- used to get and set Radius value
		/// </para>
		/// <para>
		/// Negative values are stored as 0
		/// </para>
		/// </summary>
		/// <returns>
		/// Real number with double precision is returned
		/// </returns>
		public double Radius
		{
			get
			{
				return this.m_radius;
			}
			set
			{
				// A negative radius is stored as 0, giving sharp corners in GetPointRadius.
				if (value < 0.0)
				{
					this.m_radius = 0.0;
				}
				else
				{
					this.m_radius = value;
				}
			}
		}
		/// <summary>
		/// <para>
		/// HeadWidth property. To retrieve the value for data HeadWidth - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of headwidth is returned
		/// </returns>
		public double HeadWidth
		{
			get
			{
				return this.m_headWidth;
			}
		}
		/// <summary>
		/// <para>
		/// HeadDepth2 property. To retrieve the value for data HeadDepth2 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of headdepth2 is returned
		/// </returns>
		public double HeadDepth2
		{
			get
			{
				return this.m_headDepth2;
			}
		}
		/// <summary>
		/// <para>
		/// HeadDepth3 property. To retrieve the value for data HeadDepth3 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of headdepth3 is returned
		/// </returns>
		public double HeadDepth3
		{
			get
			{
				return this.m_headDepth3;
			}
		}
		/// <summary>
		/// <para>
		/// WebThickness property. To retrieve the value for data WebThickness - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of webthickness is returned
		/// </returns>
		public double WebThickness
		{
			get
			{
				return this.m_webThickness;
			}
		}
		/// <summary>
		/// <para>
		/// BaseWidth4 property. To retrieve the value for data BaseWidth4 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of basewidth4 is returned
		/// </returns>
		public double BaseWidth4
		{
			get
			{
				return this.m_baseWidth4;
			}
		}
		/// <summary>
		/// <para>
		/// BaseDepth1 property. To retrieve the value for data BaseDepth1 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of basedepth1 is returned
		/// </returns>
		public double BaseDepth1
		{
			get
			{
				return this.m_baseDepth1;
			}
		}
		/// <summary>
		/// <para>
		/// BaseDepth2 property. To retrieve the value for data BaseDepth2 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of basedepth2 is returned
		/// </returns>
		public double BaseDepth2
		{
			get
			{
				return this.m_baseDepth2;
			}
		}
		/// <summary>
		/// <para>
		/// BaseDepth3 property. To retrieve the value for data BaseDepth3 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of basedepth3 is returned
		/// </returns>
		public double BaseDepth3
		{
			get
			{
				return this.m_baseDepth3;
			}
		}
		/// <summary>
		/// <para>
		/// public property CentreOfGravityInY- used to get and set CentreOfGravityInY value
		/// </para>
		/// <para>
		/// Negative values are stored as 0
		/// </para>
		/// </summary>
		/// <returns>
		/// Real number with double precision is returned
		/// </returns>
		public double CentreOfGravityInY
		{
			get
			{
				return this.m_centreOfGravityInY;
			}
			set
			{
				// A negative value is stored as 0. GetPointRadius does not use this value.
				if (value < 0.0)
				{
					this.m_centreOfGravityInY = 0.0;
				}
				else
				{
					this.m_centreOfGravityInY = value;
				}
			}
		}
		/// <summary>
		/// <para>
		/// Initialize Method
		/// </para>
		/// <para>
		/// Set various class data members to their default values
		/// </para>
		/// </summary>
		/// <param name="void">
		/// Nothing is passed
		/// </param>
		/// <returns>
		/// Void is returned.
		/// </returns>
		/// <remarks>
		/// <para>
		/// 1. m_overallHeight is set to 0, m_baseWidth2 is set to 0, m_headWidth is set to 0
		/// </para>
		/// <para>
		/// 2. m_headDepth2 is set to 0, m_headDepth3 is set to 0, m_webThickness is set to 0
		/// </para>
		/// <para>
		/// 3. m_baseWidth4 is set to 0, m_baseDepth1 is set to 0, m_baseDepth2 is set to 0
		/// </para>
		/// <para>
		/// 4. m_baseDepth3 is set to 0, m_centreOfGravityInY is set to 0 and m_radius is set to 0
		/// </para>
		/// <para>
		/// 5. The class type is set to enumProfileClassificationType.kCraneAShapeProfileDef
		/// </para>
		/// </remarks>
		private void Initialize()
		{
			this.m_overallHeight = 0.0;
			this.m_baseWidth2 = 0.0;
			this.m_radius = 0.0;
			this.m_headWidth = 0.0;
			this.m_headDepth2 = 0.0;
			this.m_headDepth3 = 0.0;
			this.m_webThickness = 0.0;
			this.m_baseWidth4 = 0.0;
			this.m_baseDepth1 = 0.0;
			this.m_baseDepth2 = 0.0;
			this.m_baseDepth3 = 0.0;
			this.m_centreOfGravityInY = 0.0;
			// The classification tag sets which profile kind this object reports.
			this.m_classtype = enumProfileClassificationType.kCraneAShapeProfileDef;
		}
		/// <summary>
		/// <para>
		/// Destroy Method
		/// </para>
		/// <para>
		/// The profile owns no resources, so nothing is released.
		/// </para>
		/// </summary>
		/// <param name="NA">
		/// NA
		/// </param>
		/// <returns>
		/// void - Nothing is returned
		/// </returns>
		private void Destroy()
		{
		}
	}

	/// <summary>
	/// <para>
	/// The class FwCraneRailFShapeProfile, derived from FwParameterizedProfile, is a representation for the swept surface of a IfcCraneRailFShapeProfileDef
	/// </para>
	/// <para>
	/// An instance of this class can either be created by a constructor or passed as a reference from the method that is
	/// accessing some geometry schema data by calling a module and passing an approriate output argument.
	/// If a module is updating some schema data and requires instance of this class as an input argument, the user can either
	/// create it from scratch, or request such an instance by calling an appropriate access function (OdaGeomGetXXXXXXXXXXX function).
	/// </para>
	/// </summary>
	public class FwCraneRailFShapeProfile : FwParameterizedProfile
	{
		private double m_overallHeight;
		private double m_headWidth;
		private double m_radius;
		private double m_headDepth2;
		private double m_headDepth3;
		private double m_webThickness;
		private double m_baseDepth1;
		private double m_baseDepth2;
		private double m_centreOfGravityInY;
		/// <summary>
		/// <para>
		/// Parameter obj is of type FwCraneRailFShapeProfile.
		/// </para>
		/// </summary>
		/// <param name="obj">
		/// This is used in creating an internal copy of the object
		/// </param>
		/// <returns>
		/// Void.
		/// </returns>
		public FwCraneRailFShapeProfile(FwCraneRailFShapeProfile obj) : base(obj)
		{
			bool success = false;
			try
			{
				// Each field is copied as it is, with no clamping, since the source already holds
				// clamped values.
				this.m_overallHeight = obj.m_overallHeight;
				this.m_radius = obj.m_radius;
				this.m_headWidth = obj.m_headWidth;
				this.m_headDepth2 = obj.m_headDepth2;
				this.m_headDepth3 = obj.m_headDepth3;
				this.m_webThickness = obj.m_webThickness;
				this.m_baseDepth1 = obj.m_baseDepth1;
				this.m_baseDepth2 = obj.m_baseDepth2;
				this.m_centreOfGravityInY = obj.m_centreOfGravityInY;
				GC.KeepAlive(this);
				success = true;
			}
			finally
			{
				if (success == false)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// <para>
		/// This is a basic constructor that creates a C# instance by taking unmanaged data as a basic parameter
		/// </para>
		/// <para>
		/// Parameter hOdProfile is a pointer to an OdDAIObjectId structure. For more information on OdDAIObjectId structure refer to OdDAI.cs file.
		/// </para>
		/// </summary>
		/// <param name="hOdProfile">
		/// Handle to an external object of IFC_SDK native library
		/// </param>
		/// <returns>
		/// NA
		/// </returns>
		public unsafe FwCraneRailFShapeProfile(OdDAIObjectId* hOdProfile) : base(hOdProfile)
		{
			bool success = false;
			try
			{
				// All dimensions start at 0 and the class type is set to kCraneFShapeProfileDef,
				// matching what Initialize does for the A-shape.
				this.m_overallHeight = 0.0;
				this.m_headWidth = 0.0;
				this.m_radius = 0.0;
				this.m_headDepth2 = 0.0;
				this.m_headDepth3 = 0.0;
				this.m_webThickness = 0.0;
				this.m_baseDepth1 = 0.0;
				this.m_baseDepth2 = 0.0;
				this.m_centreOfGravityInY = 0.0;
				this.m_classtype = enumProfileClassificationType.kCraneFShapeProfileDef;
				success = true;
			}
			finally
			{
				if (success == false)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// <para>
		/// Clone method - implementation of abstract method Clone from base class FwProfile,
		/// Returns a deep copy of the current managed object
		/// </para>
		/// <para>
		/// This method invokes the copy construction and returns the object. The receiving managed object is assigned the proper value
		/// </para>
		/// </summary>
		/// <returns>
		/// An instance of FwCraneRailFShapeProfile is returned.
		/// </returns>
		public override FwProfile Clone()
		{
			// This is a copy through the copy constructor. All the fields are plain doubles.
			return new FwCraneRailFShapeProfile(this);
		}
		/// <summary>
		/// <para>
		/// GetPointRadius method - implementation of abstract method GetPointRadius from base class FwParameterizedProfile
		/// </para>
		/// <para>
		/// This method retrieves the 2D coordinates of the parameterized profile
		/// </para>
		/// </summary>
		/// <returns>
		/// A struct of type FwPointRadiusList is returned by this method.
		/// </returns>
		public override FwParameterizedProfile.FwPointRadiusList GetPointRadius()
		{
			FwParameterizedProfile.FwPointRadiusList fwPointRadiusList = new FwParameterizedProfile.FwPointRadiusList();
			fwPointRadiusList.m_PointList = new List<FwPoint>();
			fwPointRadiusList.m_RadiusList = new double[12];
			double x = 0.0;
			double y = 0.0;
			for (int i = 0; i < 12; i++)
			{
				switch (i)
				{
				// Example: HeadWidth = 100 and OverallHeight = 80 put point 0 at (-50, -40). The
				// base uses HeadWidth as its width, because this profile has no base-width field.
				case 0:
					x -= this.m_headWidth * 0.5;
					y -= this.m_overallHeight * 0.5;
					break;
				case 1:
					x += this.m_headWidth;
					break;
				case 2:
					y += this.m_baseDepth1;
					break;
				// This steps in to the web face at x = WebThickness / 2 and up to BaseDepth2.
				// Example: WebThickness = 20, BaseDepth1 = 10 and BaseDepth2 = 25 give (10, -15),
				// after point 2 at (50, -30).
				case 3:
					x -= (this.m_headWidth - this.m_webThickness) * 0.5;
					y += this.m_baseDepth2 - this.m_baseDepth1;
					break;
				// This climbs to OverallHeight/2 - HeadDepth2. Example: HeadDepth2 = 20 gives (10,
				// 20).
				case 4:
					y += this.m_overallHeight - this.m_baseDepth2 - this.m_headDepth2;
					break;
				// This moves out to the full head width and up to OverallHeight/2 - HeadDepth3.
				// Example: HeadDepth3 = 10 gives (50, 30). The step is downward when HeadDepth3 is
				// greater than HeadDepth2.
				case 5:
					x += (this.m_headWidth - this.m_webThickness) * 0.5;
					y += this.m_headDepth2 - this.m_headDepth3;
					break;
				case 6:
					y += this.m_headDepth3;
					break;
				// Cases 7 to 11 mirror cases 1 to 5 on the left side. Example: (-50, 40), (-50,
				// 30), (-10, 20), (-10, -15), (-50, -30).
				case 7:
					x -= this.m_headWidth;
					break;
				case 8:
					y -= this.m_headDepth3;
					break;
				case 9:
					x += (this.m_headWidth - this.m_webThickness) * 0.5;
					y -= this.m_headDepth2 - this.m_headDepth3;
					break;
				case 10:
					y -= this.m_overallHeight - this.m_baseDepth2 - this.m_headDepth2;
					break;
				case 11:
					x -= (this.m_headWidth - this.m_webThickness) * 0.5;
					y -= this.m_baseDepth2 - this.m_baseDepth1;
					break;
				}
				FwPoint item = new FwPoint(x, y);
				fwPointRadiusList.m_PointList.Add(item);
				fwPointRadiusList.m_RadiusList[i] = this.m_radius;
			}
			return fwPointRadiusList;
		}
		/// <summary>
		/// <para>
		/// Overall Height property. To retrieve the value for data OverallHeight - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of overallheight is returned
		/// </returns>
		public double OverAllHeight
		{
			get
			{
				return this.m_overallHeight;
			}
		}
		/// <summary>
		/// <para>
		/// public property Radius- used to get and set Radius value
		/// </para>
		/// <para>
		/// Negative values are stored as 0
		/// </para>
		/// </summary>
		/// <returns>
		/// Real number with double precision is returned
		/// </returns>
		public double Radius
		{
			get
			{
				return this.m_radius;
			}
			set
			{
				// A negative radius is stored as 0, and the same value is applied to all 12
				// corners.
				if (value < 0.0)
				{
					this.m_radius = 0.0;
				}
				else
				{
					this.m_radius = value;
				}
			}
		}
		/// <summary>
		/// <para>
		/// HeadWidth property. To retrieve the value for data HeadWidth - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of headwidth is returned
		/// </returns>
		public double HeadWidth
		{
			get
			{
				return this.m_headWidth;
			}
		}
		/// <summary>
		/// <para>
		/// HeadDepth2 property. To retrieve the value for data HeadDepth2 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of headdepth2 is returned
		/// </returns>
		public double HeadDepth2
		{
			get
			{
				return this.m_headDepth2;
			}
		}
		/// <summary>
		/// <para>
		/// HeadDepth3 property. To retrieve the value for data HeadDepth3 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of headdepth3 is returned
		/// </returns>
		public double HeadDepth3
		{
			get
			{
				return this.m_headDepth3;
			}
		}
		/// <summary>
		/// <para>
		/// WebThickness property. To retrieve the value for data WebThickness - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of webthickness is returned
		/// </returns>
		public double WebThickness
		{
			get
			{
				return this.m_webThickness;
			}
		}
		/// <summary>
		/// <para>
		/// BaseDepth1 property. To retrieve the value for data BaseDepth1 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of basedepth1 is returned
		/// </returns>
		public double BaseDepth1
		{
			get
			{
				return this.m_baseDepth1;
			}
		}
		/// <summary>
		/// <para>
		/// BaseDepth2 property. To retrieve the value for data BaseDepth2 - A read only property
		/// </para>
		/// </summary>
		/// <returns>
		/// The value of basedepth2 is returned
		/// </returns>
		public double BaseDepth2
		{
			get
			{
				return this.m_baseDepth2;
			}
		}
		/// <summary>
		/// <para>
		/// public property CentreOfGravityInY- used to get and set CentreOfGravityInY value
		/// </para>
		/// <para>
		/// Negative values are stored as 0
		/// </para>
		/// </summary>
		/// <returns>
		/// Real number with double precision is returned
		/// </returns>
		public double CentreOfGravityInY
		{
			get
			{
				return this.m_centreOfGravityInY;
			}
			set
			{
				// A negative value is stored as 0. GetPointRadius does not use this value.
				if (value < 0.0)
				{
					this.m_centreOfGravityInY = 0.0;
				}
				else
				{
					this.m_centreOfGravityInY = value;
				}
			}
		}
	}
}
