/*
 * Wraps parametric 2D profile definitions (ellipse, rectangle, hollow rectangle and asymmetric
 * I-shape) as disposable objects that keep their dimensions in fields and tag the base FwProfile
 * through m_classtype. Each class can be built by copying another instance, by wrapping an
 * OdDAIObjectId pointer, or from explicit values. Every constructor except the I-shape's copy and
 * value constructors runs the class's private Initialize, which resets the fields and sets the
 * tag, before the dimensions are filled in. The ellipse and rectangle profiles own their
 * FwCoordinate position and dispose it once on Dispose(true), and the hollow rectangle relies on
 * the rectangle's fields and disposal. The I-shape turns its dimensions into a 12-point outline
 * with a fillet radius per corner through GetPointRadius.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Ellipse profile with a position and two semi-axis lengths; unlike the rectangle sizes, the
	/// semi-axes are stored as given and never clamped.
	/// </summary>
	public class FwEllipseProfile : FwProfile
	{
		/// <summary>
		/// Copy constructor: stores the result of the source position's Clone rather than the same
		/// reference, so each object disposes its own coordinate; a null source position stays
		/// null.
		/// </summary>
		public FwEllipseProfile(FwEllipseProfile obj) : base(obj)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				// Initialize must come before the copies below because it resets the position and
				// both semi-axes to null and zero.
				this.Initialize();
				FwCoordinate position = obj.m_position;
				this.m_position = position?.Clone();
				this.m_semiAxis1 = obj.m_semiAxis1;
				this.m_semiAxis2 = obj.m_semiAxis2;
				// Keeps this object reachable until construction has finished.
				GC.KeepAlive(this);
				constructed = true;
			}
			finally
			{
				// The flag is set only after every step succeeded, so an exception above releases
				// what the base constructor set up before the exception leaves the constructor.
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Wraps an existing object through its id pointer; this constructor reads no dimensions,
		/// so the semi-axes stay 0 and the position stays null.
		/// </summary>
		public unsafe FwEllipseProfile(OdDAIObjectId* hOdProfile) : base(hOdProfile)
		{
			bool constructed = false;
			try
			{
				this.Initialize();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Keeps the passed position reference itself, and Dispose later disposes it, so ownership
		/// of that coordinate passes to this profile.
		/// </summary>
		public FwEllipseProfile(enumProfileType type, FwCoordinate position, double semiaxis1, double semiaxis2) : base(type)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.Initialize();
				this.m_position = position;
				this.m_semiAxis1 = semiaxis1;
				this.m_semiAxis2 = semiaxis2;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// The m_alreadyDisposed guard makes repeated Dispose(true) calls dispose the position only
		/// once.
		/// </summary>
		private void DisposeOwned()
		{
			if (!this.m_alreadyDisposed)
			{
				this.Destroy();
				this.m_alreadyDisposed = true;
			}
		}
		public override FwProfile Clone()
		{
			return new FwEllipseProfile(this);
		}
		public double SemiAxis1
		{
			get
			{
				return this.m_semiAxis1;
			}
		}
		public double SemiAxis2
		{
			get
			{
				return this.m_semiAxis2;
			}
		}
		public FwCoordinate Position
		{
			get
			{
				return this.m_position;
			}
		}
		/// <summary>
		/// Resets every field and tags the base as an ellipse profile definition.
		/// </summary>
		private void Initialize()
		{
			this.m_position = null;
			this.m_semiAxis1 = 0.0;
			this.m_semiAxis2 = 0.0;
			base.m_classtype = enumProfileClassificationType.kEllipseProfileDef;
		}
		/// <summary>
		/// Disposes the owned position and clears the field; a null position is skipped.
		/// </summary>
		private void Destroy()
		{
			FwCoordinate position = this.m_position;
			if (position != null)
			{
				((IDisposable)position).Dispose();
				this.m_position = null;
			}
		}
		/// <summary>
		/// With disposing true, the owned position is released first and base.Dispose(true) runs in
		/// the finally even if that throws; the finalizer path leaves the managed position alone
		/// and only calls the base.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeOwned();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		protected double m_semiAxis1;
		protected double m_semiAxis2;
		protected FwCoordinate m_position;
		private bool m_alreadyDisposed;
	}
	/// <summary>
	/// Rectangle profile with x and y sizes, an optional corner rounding radius and an owned
	/// position; the value constructors clamp negative sizes to zero.
	/// </summary>
	public class FwRectangleProfile : FwProfile
	{
		/// <summary>
		/// Same copy pattern as the ellipse: position through Clone, and the three sizes copied
		/// directly.
		/// </summary>
		public FwRectangleProfile(FwRectangleProfile obj) : base(obj)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.Initialize();
				FwCoordinate position = obj.m_position;
				this.m_position = position?.Clone();
				this.m_xDim = obj.m_xDim;
				this.m_yDim = obj.m_yDim;
				this.m_roundingRadius = obj.m_roundingRadius;
				GC.KeepAlive(this);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Each negative value becomes zero. For example, xdim -5, ydim 3 and roundingradius -1
		/// give XDim 0, YDim 3 and RoundingRadius 0. The position reference is stored and owned as
		/// in the ellipse.
		/// </summary>
		public FwRectangleProfile(enumProfileType type, FwCoordinate position, double xdim, double ydim, double roundingradius) : base(type)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.Initialize();
				this.m_position = position;
				double clampedX;
				if (xdim < 0.0)
				{
					clampedX = 0.0;
				}
				else
				{
					clampedX = xdim;
				}
				this.m_xDim = clampedX;
				double clampedY;
				if (ydim < 0.0)
				{
					clampedY = 0.0;
				}
				else
				{
					clampedY = ydim;
				}
				this.m_yDim = clampedY;
				double clampedRadius;
				if (roundingradius < 0.0)
				{
					clampedRadius = 0.0;
				}
				else
				{
					clampedRadius = roundingradius;
				}
				this.m_roundingRadius = clampedRadius;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Same as the constructor above but without a rounding radius, which keeps the 0 set by
		/// Initialize.
		/// </summary>
		public FwRectangleProfile(enumProfileType type, FwCoordinate position, double xdim, double ydim) : base(type)
		{
			bool constructed = false;
			try
			{
				this.Initialize();
				this.m_position = position;
				double clampedX;
				if (xdim < 0.0)
				{
					clampedX = 0.0;
				}
				else
				{
					clampedX = xdim;
				}
				this.m_xDim = clampedX;
				double clampedY;
				if (ydim < 0.0)
				{
					clampedY = 0.0;
				}
				else
				{
					clampedY = ydim;
				}
				this.m_yDim = clampedY;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Wraps an existing object by id; the sizes stay 0 and the position stays null.
		/// </summary>
		public unsafe FwRectangleProfile(OdDAIObjectId* hOdProfile) : base(hOdProfile)
		{
			bool constructed = false;
			try
			{
				this.Initialize();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Runs Destroy only on the first call.
		/// </summary>
		private void DisposeOwned()
		{
			if (!this.m_alreadyDisposed)
			{
				this.Destroy();
				this.m_alreadyDisposed = true;
			}
		}
		public override FwProfile Clone()
		{
			return new FwRectangleProfile(this);
		}
		public double XDim
		{
			get
			{
				return this.m_xDim;
			}
		}
		public double YDim
		{
			get
			{
				return this.m_yDim;
			}
		}
		public double RoundingRadius
		{
			get
			{
				return this.m_roundingRadius;
			}
		}
		public FwCoordinate Position
		{
			get
			{
				return this.m_position;
			}
		}
		/// <summary>
		/// Each subclass runs its own private Initialize after this one, which replaces the
		/// m_classtype set here.
		/// </summary>
		private void Initialize()
		{
			this.m_position = null;
			this.m_xDim = 0.0;
			this.m_yDim = 0.0;
			this.m_roundingRadius = 0.0;
			base.m_classtype = enumProfileClassificationType.kRectangleProfileDef;
		}
		private void Destroy()
		{
			FwCoordinate position = this.m_position;
			if (position != null)
			{
				((IDisposable)position).Dispose();
				this.m_position = null;
			}
		}
		/// <summary>
		/// Same ordering as the ellipse: the owned position first, then the base in a finally, and
		/// only the base on the finalizer path.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeOwned();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		protected double m_xDim;
		protected double m_yDim;
		protected double m_roundingRadius;
		protected FwCoordinate m_position;
		private bool m_alreadyDisposed;
	}
	/// <summary>
	/// Hollow rectangle that adds a wall thickness and an inner fillet radius; the outer fillet
	/// radius is the base RoundingRadius, and the position's ownership and disposal stay with
	/// FwRectangleProfile.
	/// </summary>
	public class FwRectangleHollowProfile : FwRectangleProfile
	{
		/// <summary>
		/// The base copy constructor has already copied the position, sizes and radius. This
		/// class's Initialize then retags the object as hollow and zeroes the two hollow fields
		/// before they are copied.
		/// </summary>
		public FwRectangleHollowProfile(FwRectangleHollowProfile obj) : base(obj)
		{
			bool constructed = false;
			try
			{
				this.Initialize();
				this.m_wallThickness = obj.m_wallThickness;
				this.m_innerFilletRadius = obj.m_innerFilletRadius;
				GC.KeepAlive(this);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// outerFilletRadius is passed to the base as roundingradius and clamped there; the wall
		/// thickness and inner radius are clamped here in the same way.
		/// </summary>
		public FwRectangleHollowProfile(enumProfileType type, FwCoordinate position, double xdim, double ydim, double innerFilletRadius, double outerFilletRadius, double wallthickness) : base(type, position, xdim, ydim, outerFilletRadius)
		{
			bool constructed = false;
			try
			{
				this.Initialize();
				double clampedThickness;
				if (wallthickness < 0.0)
				{
					clampedThickness = 0.0;
				}
				else
				{
					clampedThickness = wallthickness;
				}
				this.m_wallThickness = clampedThickness;
				double clampedRadius;
				if (innerFilletRadius < 0.0)
				{
					clampedRadius = 0.0;
				}
				else
				{
					clampedRadius = innerFilletRadius;
				}
				this.m_innerFilletRadius = clampedRadius;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// The inner fillet radius keeps the 0 from Initialize, and the outer rounding radius keeps
		/// the base's 0.
		/// </summary>
		public FwRectangleHollowProfile(enumProfileType type, FwCoordinate position, double xdim, double ydim, double wallthickness) : base(type, position, xdim, ydim)
		{
			bool constructed = false;
			try
			{
				this.Initialize();
				double clampedThickness;
				if (wallthickness < 0.0)
				{
					clampedThickness = 0.0;
				}
				else
				{
					clampedThickness = wallthickness;
				}
				this.m_wallThickness = clampedThickness;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		public unsafe FwRectangleHollowProfile(OdDAIObjectId* hOdProfile) : base(hOdProfile)
		{
			bool constructed = false;
			try
			{
				this.Initialize();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		public override FwProfile Clone()
		{
			return new FwRectangleHollowProfile(this);
		}
		public double WallThickness
		{
			get
			{
				return this.m_wallThickness;
			}
		}
		public double InnerFilletRadius
		{
			get
			{
				return this.m_innerFilletRadius;
			}
			// Stores the value as given; only the constructor clamps a negative inner radius to
			// zero.
			set
			{
				this.m_innerFilletRadius = value;
			}
		}
		/// <summary>
		/// Runs after the base constructor, so the hollow tag replaces the rectangle tag set by
		/// FwRectangleProfile.Initialize.
		/// </summary>
		private void Initialize()
		{
			this.m_wallThickness = 0.0;
			this.m_innerFilletRadius = 0.0;
			base.m_classtype = enumProfileClassificationType.kRectangleHollowProfileDef;
		}
		private void Destroy()
		{
		}
		protected double m_wallThickness;
		protected double m_innerFilletRadius;
	}
	/// <summary>
	/// I-beam profile whose top and bottom flanges can differ in width, thickness and fillet; every
	/// setter clamps negatives to zero, and GetPointRadius builds the outline from these values.
	/// </summary>
	public class FwAsymmetricIShapeProfile : FwParameterizedProfile
	{
		/// <summary>
		/// All thirteen dimensions are copied before the try, so the try block only sets the class
		/// tag.
		/// </summary>
		public FwAsymmetricIShapeProfile(FwAsymmetricIShapeProfile obj) : base(obj)
		{
			this.m_bottomFlangeWidth = obj.m_bottomFlangeWidth;
			this.m_overallDepth = obj.m_overallDepth;
			this.m_webThickness = obj.m_webThickness;
			this.m_bottomFlangeThickness = obj.m_bottomFlangeThickness;
			this.m_bottomFlangeFilletRadius = obj.m_bottomFlangeFilletRadius;
			this.m_topFlangeWidth = obj.m_topFlangeWidth;
			this.m_topFlangeThickness = obj.m_topFlangeThickness;
			this.m_topFlangeFilletRadius = obj.m_topFlangeFilletRadius;
			this.m_bottomFlangeEdgeRadius = obj.m_bottomFlangeEdgeRadius;
			this.m_bottomFlangeSlope = obj.m_bottomFlangeSlope;
			this.m_topFlangeEdgeRadius = obj.m_topFlangeEdgeRadius;
			this.m_topFlangeSlope = obj.m_topFlangeSlope;
			this.m_centreOfGravityInY = obj.m_centreOfGravityInY;
			bool constructed = false;
			try
			{
				base.m_classtype = enumProfileClassificationType.kIShapeProfileDef;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Bottom width, depth, web thickness, bottom thickness and top width start at 0; the other
		/// eight start at PositiveInfinity. PositiveInfinity lies outside the ±1E-05 band that
		/// GetPointRadius treats as zero, so it is used there as a number.
		/// </summary>
		public FwAsymmetricIShapeProfile(enumProfileType type, FwCoordinate position) : base(type, position)
		{
			this.m_bottomFlangeWidth = 0.0;
			this.m_overallDepth = 0.0;
			this.m_webThickness = 0.0;
			this.m_bottomFlangeThickness = 0.0;
			this.m_bottomFlangeFilletRadius = double.PositiveInfinity;
			this.m_topFlangeWidth = 0.0;
			this.m_topFlangeThickness = double.PositiveInfinity;
			this.m_topFlangeFilletRadius = double.PositiveInfinity;
			this.m_bottomFlangeEdgeRadius = double.PositiveInfinity;
			this.m_bottomFlangeSlope = double.PositiveInfinity;
			this.m_topFlangeEdgeRadius = double.PositiveInfinity;
			this.m_topFlangeSlope = double.PositiveInfinity;
			this.m_centreOfGravityInY = double.PositiveInfinity;
			bool constructed = false;
			try
			{
				base.m_classtype = enumProfileClassificationType.kIShapeProfileDef;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// This constructor assigns no dimensions, so all thirteen keep the default 0.0.
		/// </summary>
		public unsafe FwAsymmetricIShapeProfile(OdDAIObjectId* hOdProfile) : base(hOdProfile)
		{
			bool constructed = false;
			try
			{
				base.m_classtype = enumProfileClassificationType.kIShapeProfileDef;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		public override FwProfile Clone()
		{
			return new FwAsymmetricIShapeProfile(this);
		}
		/// <summary>
		/// Walks the outline counterclockwise from the bottom-left corner. A cursor (x, y) moves
		/// along one edge per step and its position is added after each step, so every case is a
		/// relative move. The result is centred on x = 0 and spans y from -depth/2 to depth/2.
		/// Point i gets m_RadiusList[i], which is nonzero only at the four web-to-flange corners:
		/// 3, 4, 9 and 10.
		/// </summary>
		public override FwParameterizedProfile.FwPointRadiusList GetPointRadius()
		{
			double y = 0.0;
			double x = 0.0;
			FwParameterizedProfile.FwPointRadiusList fwPointRadiusList = new FwParameterizedProfile.FwPointRadiusList();
			fwPointRadiusList.m_PointList = new System.Collections.Generic.List<FwPoint>();
			fwPointRadiusList.m_RadiusList = new double[12];
			// Example: width 200, depth 400, web 10, bottom thickness 20, top width 0 gives
			// (-100,-200), (100,-200), (100,-180), (5,-180), (5,180), (100,180), (100,200),
			// (-100,200), (-100,180), (-5,180), (-5,-180), (-100,-180).
			int i = 0;
			while (i < 12)
			{
				switch (i)
				{
				// Moves from the origin to the bottom-left corner (-width/2, -depth/2).
				case 0:
				{
					x -= this.m_bottomFlangeWidth * 0.5;
					y -= this.m_overallDepth * 0.5;
					fwPointRadiusList.m_RadiusList[0] = 0.0;
					break;
				}
				case 1:
				{
					x += this.m_bottomFlangeWidth;
					fwPointRadiusList.m_RadiusList[1] = 0.0;
					break;
				}
				case 2:
				{
					// Rises to the top face of the bottom flange on its right edge.
					y += this.m_bottomFlangeThickness;
					fwPointRadiusList.m_RadiusList[2] = 0.0;
					break;
				}
				case 3:
				{
					// Steps in to the right face of the web at x = web/2; this inner corner takes
					// the bottom fillet radius.
					x -= (this.m_bottomFlangeWidth - this.m_webThickness) * 0.5;
					fwPointRadiusList.m_RadiusList[3] = this.m_bottomFlangeFilletRadius;
					break;
				}
				case 4:
				{
					double topFlangeWidth = this.m_topFlangeWidth;
					bool topWidthIsZero;
					// A top width within ±1E-05 counts as zero, and the top flange then copies the
					// bottom flange's width and thickness, giving a symmetric I. In that case the
					// web rises depth minus twice the bottom thickness.
					if (-1E-05 < topFlangeWidth && topFlangeWidth < 1E-05)
					{
						topWidthIsZero = true;
					}
					else
					{
						topWidthIsZero = false;
					}
					if (topWidthIsZero)
					{
						y += this.m_overallDepth - this.m_bottomFlangeThickness * 2.0;
					}
					else
					{
						// With a real top width, a near-zero top thickness falls back to the
						// bottom thickness. Example: depth 400, bottom 20, top 10 moves y from
						// -180 to 190.
						double bottomFlangeThickness = this.m_bottomFlangeThickness;
						double topThickness = this.m_topFlangeThickness;
						bool topThicknessIsZero;
						if (-1E-05 < topThickness && topThickness < 1E-05)
						{
							topThicknessIsZero = true;
						}
						else
						{
							topThicknessIsZero = false;
						}
						if (topThicknessIsZero)
						{
							topThickness = bottomFlangeThickness;
						}
						y += this.m_overallDepth - bottomFlangeThickness - topThickness;
					}
					double topFlangeFilletRadius = this.m_topFlangeFilletRadius;
					bool topFilletIsZero;
					// A near-zero top fillet radius falls back to the bottom fillet radius; case 9
					// uses the same rule.
					if (-1E-05 < topFlangeFilletRadius && topFlangeFilletRadius < 1E-05)
					{
						topFilletIsZero = true;
					}
					else
					{
						topFilletIsZero = false;
					}
					if (topFilletIsZero)
					{
						fwPointRadiusList.m_RadiusList[4] = this.m_bottomFlangeFilletRadius;
					}
					else
					{
						fwPointRadiusList.m_RadiusList[4] = topFlangeFilletRadius;
					}
					break;
				}
				case 5:
				{
					double topFlangeWidth = this.m_topFlangeWidth;
					bool topWidthIsZero;
					if (-1E-05 < topFlangeWidth && topFlangeWidth < 1E-05)
					{
						topWidthIsZero = true;
					}
					else
					{
						topWidthIsZero = false;
					}
					// Moves out to the right tip of the top flange at x = topWidth/2. For example,
					// web/2 = 5 plus (100 - 10)/2 gives 50.
					if (topWidthIsZero)
					{
						x += (this.m_bottomFlangeWidth - this.m_webThickness) * 0.5;
					}
					else
					{
						x += (topFlangeWidth - this.m_webThickness) * 0.5;
					}
					fwPointRadiusList.m_RadiusList[5] = 0.0;
					break;
				}
				case 6:
				{
					double topFlangeWidth = this.m_topFlangeWidth;
					bool topWidthIsZero;
					if (-1E-05 < topFlangeWidth && topFlangeWidth < 1E-05)
					{
						topWidthIsZero = true;
					}
					else
					{
						topWidthIsZero = false;
					}
					// Rises by the top flange thickness, with the same fallbacks as case 4, so y
					// reaches depth/2.
					if (topWidthIsZero)
					{
						y += this.m_bottomFlangeThickness;
					}
					else
					{
						double topFlangeThickness = this.m_topFlangeThickness;
						bool topThicknessIsZero;
						if (-1E-05 < topFlangeThickness && topFlangeThickness < 1E-05)
						{
							topThicknessIsZero = true;
						}
						else
						{
							topThicknessIsZero = false;
						}
						if (topThicknessIsZero)
						{
							y += this.m_bottomFlangeThickness;
						}
						else
						{
							y += topFlangeThickness;
						}
					}
					fwPointRadiusList.m_RadiusList[6] = 0.0;
					break;
				}
				case 7:
				{
					double topFlangeWidth = this.m_topFlangeWidth;
					bool topWidthIsZero;
					if (-1E-05 < topFlangeWidth && topFlangeWidth < 1E-05)
					{
						topWidthIsZero = true;
					}
					else
					{
						topWidthIsZero = false;
					}
					// Crosses the top edge to x = -topWidth/2, or to -width/2 when the top width
					// is near zero.
					if (topWidthIsZero)
					{
						x -= this.m_bottomFlangeWidth;
					}
					else
					{
						x -= topFlangeWidth;
					}
					fwPointRadiusList.m_RadiusList[7] = 0.0;
					break;
				}
				case 8:
				{
					double topFlangeWidth = this.m_topFlangeWidth;
					bool topWidthIsZero;
					if (-1E-05 < topFlangeWidth && topFlangeWidth < 1E-05)
					{
						topWidthIsZero = true;
					}
					else
					{
						topWidthIsZero = false;
					}
					// Drops back to the underside of the top flange by the same thickness that
					// case 6 used.
					if (topWidthIsZero)
					{
						y -= this.m_bottomFlangeThickness;
					}
					else
					{
						double topFlangeThickness = this.m_topFlangeThickness;
						bool topThicknessIsZero;
						if (-1E-05 < topFlangeThickness && topFlangeThickness < 1E-05)
						{
							topThicknessIsZero = true;
						}
						else
						{
							topThicknessIsZero = false;
						}
						if (topThicknessIsZero)
						{
							y -= this.m_bottomFlangeThickness;
						}
						else
						{
							y -= topFlangeThickness;
						}
					}
					fwPointRadiusList.m_RadiusList[8] = 0.0;
					break;
				}
				case 9:
				{
					double topFlangeWidth = this.m_topFlangeWidth;
					bool topWidthIsZero;
					if (-1E-05 < topFlangeWidth && topFlangeWidth < 1E-05)
					{
						topWidthIsZero = true;
					}
					else
					{
						topWidthIsZero = false;
					}
					// Moves in to the left face of the web at x = -web/2; this corner takes the
					// top fillet radius or its fallback.
					if (topWidthIsZero)
					{
						x += (this.m_bottomFlangeWidth - this.m_webThickness) * 0.5;
					}
					else
					{
						x += (topFlangeWidth - this.m_webThickness) * 0.5;
					}
					double topFlangeFilletRadius = this.m_topFlangeFilletRadius;
					bool topFilletIsZero;
					if (-1E-05 < topFlangeFilletRadius && topFlangeFilletRadius < 1E-05)
					{
						topFilletIsZero = true;
					}
					else
					{
						topFilletIsZero = false;
					}
					if (topFilletIsZero)
					{
						fwPointRadiusList.m_RadiusList[9] = this.m_bottomFlangeFilletRadius;
					}
					else
					{
						fwPointRadiusList.m_RadiusList[9] = topFlangeFilletRadius;
					}
					break;
				}
				// Steps down the web by the same height that case 4 stepped up, using the same
				// fallbacks: a top width or top thickness near zero takes the bottom thickness.
				// Point 10 then lands on the bottom flange's top face.
				case 10:
				{
					double topFlangeThickness = this.m_topFlangeThickness;
					double topThickness = topFlangeThickness;
					bool topThicknessIsZero;
					if (-1E-05 < topFlangeThickness && topFlangeThickness < 1E-05)
					{
						topThicknessIsZero = true;
					}
					else
					{
						topThicknessIsZero = false;
					}
					if (topThicknessIsZero || (-1E-05 < this.m_topFlangeWidth && this.m_topFlangeWidth < 1E-05))
					{
						topThickness = this.m_bottomFlangeThickness;
					}
					y -= this.m_overallDepth - topThickness - this.m_bottomFlangeThickness;
					fwPointRadiusList.m_RadiusList[10] = this.m_bottomFlangeFilletRadius;
					break;
				}
				case 11:
				{
					// Returns to the left edge at x = -width/2. The first point is not repeated,
					// so the closing edge back to point 0 is implied.
					x -= (this.m_bottomFlangeWidth - this.m_webThickness) * 0.5;
					fwPointRadiusList.m_RadiusList[11] = 0.0;
					break;
				}
				}
				FwPoint item = new FwPoint(x, y);
				fwPointRadiusList.m_PointList.Add(item);
				i++;
			}
			// Keeps this object reachable until the list has been built.
			GC.KeepAlive(this);
			return fwPointRadiusList;
		}
		/// <summary>
		/// Each of the thirteen setters clamps a negative value to zero and checks nothing against
		/// other dimensions, such as a web wider than a flange.
		/// </summary>
		public double BottomFlangeWidth
		{
			get
			{
				return this.m_bottomFlangeWidth;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_bottomFlangeWidth = clamped;
			}
		}
		public double OverallDepth
		{
			get
			{
				return this.m_overallDepth;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_overallDepth = clamped;
			}
		}
		public double WebThickness
		{
			get
			{
				return this.m_webThickness;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_webThickness = clamped;
			}
		}
		public double BottomFlangeThickness
		{
			get
			{
				return this.m_bottomFlangeThickness;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_bottomFlangeThickness = clamped;
			}
		}
		public double BottomFlangeFilletRadius
		{
			get
			{
				return this.m_bottomFlangeFilletRadius;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_bottomFlangeFilletRadius = clamped;
			}
		}
		public double TopFlangeWidth
		{
			get
			{
				return this.m_topFlangeWidth;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_topFlangeWidth = clamped;
			}
		}
		public double TopFlangeThickness
		{
			get
			{
				return this.m_topFlangeThickness;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_topFlangeThickness = clamped;
			}
		}
		public double TopFlangeFilletRadius
		{
			get
			{
				return this.m_topFlangeFilletRadius;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_topFlangeFilletRadius = clamped;
			}
		}
		public double BottomFlangeEdgeRadius
		{
			get
			{
				return this.m_bottomFlangeEdgeRadius;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_bottomFlangeEdgeRadius = clamped;
			}
		}
		public double BottomFlangeSlope
		{
			get
			{
				return this.m_bottomFlangeSlope;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_bottomFlangeSlope = clamped;
			}
		}
		public double TopFlangeEdgeRadius
		{
			get
			{
				return this.m_topFlangeEdgeRadius;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_topFlangeEdgeRadius = clamped;
			}
		}
		public double TopFlangeSlope
		{
			get
			{
				return this.m_topFlangeSlope;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_topFlangeSlope = clamped;
			}
		}
		public double CentreOfGravityInY
		{
			get
			{
				return this.m_centreOfGravityInY;
			}
			set
			{
				double clamped;
				if (value < 0.0)
				{
					clamped = 0.0;
				}
				else
				{
					clamped = value;
				}
				this.m_centreOfGravityInY = clamped;
			}
		}
		/// <summary>
		/// Sets only the class tag, the same value each constructor assigns directly.
		/// </summary>
		private void Initialize()
		{
			base.m_classtype = enumProfileClassificationType.kIShapeProfileDef;
		}
		private void Destroy()
		{
		}
		private double m_bottomFlangeWidth;
		private double m_overallDepth;
		private double m_webThickness;
		private double m_bottomFlangeThickness;
		private double m_bottomFlangeFilletRadius;
		private double m_topFlangeWidth;
		private double m_topFlangeThickness;
		private double m_topFlangeFilletRadius;
		private double m_bottomFlangeEdgeRadius;
		private double m_bottomFlangeSlope;
		private double m_topFlangeEdgeRadius;
		private double m_topFlangeSlope;
		private double m_centreOfGravityInY;
	}
}
