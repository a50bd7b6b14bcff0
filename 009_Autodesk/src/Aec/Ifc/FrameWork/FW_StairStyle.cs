/*
 * Plain settable data holders describe a stair style: tread, riser and landing settings,
 * stringers, design rules and landing extensions, all gathered under FwStairStyle. All members are
 * auto-properties with no validation, so values are stored as given and never checked against each
 * other. FwStairStyle is built through its base class from either a native object id pointer or a
 * name, and its disposal passes straight to the base class.
 */
using System;
using System.Collections.Generic;


namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Tread, riser and landing settings shared by a style; a new instance starts with false flags,
    /// 0.0 sizes and null material strings.
    /// </summary>
    public class FwStairComponents : FwComponentBase
    {
        public FwStairComponents() { }

        /// <summary>
        /// FwStairLandingExtensions has its own flag with the same name, and nothing here keeps the
        /// two in step.
        /// </summary>
        public bool AllowEachStairToVary { get; set; }

        public bool DisplayTread { get; set; }

        public bool DisplayRiser { get; set; }

        public double TreadThickness { get; set; }

        public double RiserThickness { get; set; }

        public double NosingLength { get; set; }

        public bool SlopingRiser { get; set; }

        public double LandingThickness { get; set; }

        public double LandingAdditionalWidth { get; set; }

        public string RiserMaterial { get; set; }

        public string LandingMaterial { get; set; }
    }

    /// <summary>
    /// Settings for one stringer, held as an item of FwStairStyle.StairStringerList.
    /// </summary>
    public class FwStairStringerComponent : FwComponentBase
    {
        public FwStairStringerComponent() { }

        public enumStairStringerType Type { get; set; }

        public enumStairStringerAnchorType Alignment { get; set; }

        public double Width { get; set; }

        public double Offset { get; set; }

        public double FlightWaist { get; set; }

        public double FlightTotal { get; set; }

        public double LandingWaist { get; set; }

        public double LandingTotal { get; set; }

        public bool CleanUp { get; set; }
    }

    ///<summary>
    /// Describes the format of a stair style component. 
    ///</summary>
    public class FwStairStyle : FwStyleBase
    {
        #region Constructor
        /// <summary>
        /// Constructs a stair style instance from an already created OwnerHistory, e.g. by the DAI query
        /// </summary>
        /// <remarks>This is shared among all IFC products that end up in the same FwEntity object, so can't be represented as a component.</remarks>
        /// <param name="hType">The IFC stair type from which the style should be build.</param>
        unsafe internal FwStairStyle(OdDAIObjectId* hType)
            : base(hType)
        {
        }

		/// <summary>
		/// The name goes to the base constructor by reference, and this constructor adds no setup
		/// of its own.
		/// </summary>
		public FwStairStyle(ref string name)
            : base(ref name)
        {
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Both branches only forward the flag, so members such as Components or StairStringerList
        /// are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion

        public override void Retrieve()
        {
            
        }

        public override void Generate()
        {
            
        }

        /// <summary>
        /// Neither constructor sets this, DesignRules, LandingExtension or StairStringerList, so
        /// each stays null until a caller assigns it.
        /// </summary>
        public FwStairComponents Components { get; set; }

        public FwStairDesignRules DesignRules { get; set; }

        public FwStairLandingExtensions LandingExtension { get; set; }

        public bool CurveCenterStringerAtTurns { get; set; }

		public IList<FwStairStringerComponent> StairStringerList { get; set; }
	}

	/// <summary>
	/// Each minimum, optimum and maximum value is stored on its own, and nothing enforces minimum
	/// &lt;= optimum &lt;= maximum.
	/// </summary>
	public class FwStairDesignRules
    {
        public double MaximumRiserHeight { get; set; }
        public double MaximumTreadDepth { get; set; }
        public double OptimumRiserHeight { get; set; }
        public double OptimumTreadDepth { get; set; }
        public double MinimumRiserHeight { get; set; }
        public double MinimumTreadDepth { get; set; }
        public bool UseRuleBasedCalculator { get; set; }
        public double MinimumRuleLimit { get; set; }
        public double MaximumRuleLimit { get; set; }
        /// <summary>
        /// Counts default to 0 and may be set to any int, negatives included.
        /// </summary>
        public int RuleRiserCount { get; set; }
        public int RuleTreadCount { get; set; }
    }

    public class FwStairLandingExtensions
    {
        public bool AllowEachStairToVary { get; set; }

        public double LandingDistanceToTreadDown { get; set; }

        public double LandingDistanceToTreadUp { get; set; }

        public bool AddTreadDepthUp { get; set; }

        public bool AddTreadDepthDown { get; set; }

        public bool ExtendLandingToMergeFlightAndLandingStringer { get; set; }

        public bool ExtendLandingToPreventFlightUnderLanding { get; set; }

        public double LandingLength { get; set; }

        /// <summary>
        /// Defaults to the enum's zero value until assigned.
        /// </summary>
        public enumStairLandingLocationType LandingLocation { get; set; }
    }
}
