/*
 * Three plain data classes for railing styles: rail heights and placements, post and baluster
 * settings, and handrail and guardrail extensions at floors and landings. They hold values only,
 * with no validation and no derived values. Every double and int starts at zero, every bool at
 * false and every enum at its zero value until set. Each bool property is marked to marshal as one
 * byte across native interop, and FwRailingStyle can hold one instance of each class.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Keeps four settings per rail kind (height, sloping height, offset and placement) for
    /// guardrail, handrail and bottom rail, plus a count and spacing for bottom rails.
    /// </summary>
    public class FwRailingLocations
    {

        #region Private Fields

        /// <summary>
        /// Guardrail values. The setters store any number unchanged, negatives included.
        /// </summary>
        private double m_GuardrailHeight;
        private double m_GuardrailSlopingHeight;
        private double m_GuardrailOffset;
        private enumRailingPlacementType m_GuardrailPlacement;
        /// <summary>
        /// Handrail values, laid out the same way as the guardrail group above.
        /// </summary>
        private double m_HandrailHeight;
        private double m_HandrailSlopingHeight;
        private double m_HandrailOffset;
        private enumRailingPlacementType m_HandrailPlacement;
        /// <summary>
        /// Bottom-rail values: the same four settings as the other rails, followed by a count and a
        /// spacing.
        /// </summary>
        private double m_BottomrailHeight;
        private double m_BottomrailSlopingHeight;
        private double m_BottomrailOffset;
        private enumRailingPlacementType m_BottomrailPlacement;
        /// <summary>
        /// An int, unlike the other bottom-rail values. Nothing ties the count to the spacing, so a
        /// count of 3 with a spacing of 0 is stored as is.
        /// </summary>
        private int m_BottomrailCount;
        private double m_BottomrailSpacing;
        #endregion Private Fields

        #region Public Fields

        /// <summary>
        /// Each property reads and writes its field directly, so a stored value is returned exactly
        /// as given.
        /// </summary>
        public double GuardrailHeight { get => m_GuardrailHeight; set => m_GuardrailHeight = value; }
        public double GuardrailSlopingHeight { get => m_GuardrailSlopingHeight; set => m_GuardrailSlopingHeight = value; }
        public double GuardrailOffset { get => m_GuardrailOffset; set => m_GuardrailOffset = value; }
        public enumRailingPlacementType GuardrailPlacement { get => m_GuardrailPlacement; set => m_GuardrailPlacement = value; }
        public double HandrailHeight { get => m_HandrailHeight; set => m_HandrailHeight = value; }
        public double HandrailSlopingHeight { get => m_HandrailSlopingHeight; set => m_HandrailSlopingHeight = value; }
        public double HandrailOffset { get => m_HandrailOffset; set => m_HandrailOffset = value; }
        public enumRailingPlacementType HandrailPlacement { get => m_HandrailPlacement; set => m_HandrailPlacement = value; }
        /// <summary>
        /// These four property names drop the word rail: BottomHeight reads m_BottomrailHeight, and
        /// likewise for sloping height, offset and placement. BottomrailCount and BottomrailSpacing
        /// keep it.
        /// </summary>
        public double BottomHeight { get => m_BottomrailHeight; set => m_BottomrailHeight = value; }
        public double BottomSlopingHeight { get => m_BottomrailSlopingHeight; set => m_BottomrailSlopingHeight = value; }
        public double BottomOffset { get => m_BottomrailOffset; set => m_BottomrailOffset = value; }
        public enumRailingPlacementType BottomPlacement { get => m_BottomrailPlacement; set => m_BottomrailPlacement = value; }
        public int BottomrailCount { get => m_BottomrailCount; set => m_BottomrailCount = value; }
        public double BottomrailSpacing { get => m_BottomrailSpacing; set => m_BottomrailSpacing = value; }
        #endregion Public Fields
    }

    /// <summary>
    /// Post and baluster settings: on/off flags for extension-fixed posts, corner posts, dynamic
    /// posts and balusters, plus extension distances, spacings and a per-tread count.
    /// </summary>
    public class FwRailingPostLocations
    {
        #region Private Fields
        private bool m_ExtensionFixedPost;
        private bool m_CornerPosts;
        private double m_PostExtensionFromTopRailing;
        private double m_PostExtensionFromFloorLevel;
        /// <summary>
        /// The dynamic-posts flag and its spacing are separate fields, so setting the spacing does
        /// not turn the flag on.
        /// </summary>
        private bool m_DynamicPosts;
        private double m_DynamicPostsSpacing;
        /// <summary>
        /// Likewise, the balusters flag does not gate its extension, maximum spacing or per-tread
        /// values; each is kept whatever the flag says.
        /// </summary>
        private bool m_Balusters;
        private double m_BalustersExtensionFromFloorLevel;
        private double m_BalustersMaximumCenterToCenterSpacing;
        private bool m_BalustersOverrideByStairTread;
        /// <summary>
        /// An int count. Zero or negative values are stored without checks.
        /// </summary>
        private int m_BalustersNumberPerTread;
        #endregion Private Fields

        #region Public Fields
        /// <summary>
        /// Each bool here carries U1 marshalling on both the getter's return and the setter's
        /// parameter, so it passes to native code as one byte rather than a wider default.
        /// </summary>
        public bool ExtensionFixedPost { [return: MarshalAs(UnmanagedType.U1)] get => m_ExtensionFixedPost; [param: MarshalAs(UnmanagedType.U1)] set => m_ExtensionFixedPost = value; }
        public bool CornerPosts { [return: MarshalAs(UnmanagedType.U1)] get => m_CornerPosts; [param: MarshalAs(UnmanagedType.U1)] set => m_CornerPosts = value; }
        public double PostExtensionFromTopRailing { get => m_PostExtensionFromTopRailing; set => m_PostExtensionFromTopRailing = value; }
        public double PostExtensionFromFloorLevel { get => m_PostExtensionFromFloorLevel; set => m_PostExtensionFromFloorLevel = value; }
        public bool DynamicPosts { [return: MarshalAs(UnmanagedType.U1)] get => m_DynamicPosts; [param: MarshalAs(UnmanagedType.U1)] set => m_DynamicPosts = value; }
        public double DynamicPostsSpacing { get => m_DynamicPostsSpacing; set => m_DynamicPostsSpacing = value; }
        public bool Balusters { [return: MarshalAs(UnmanagedType.U1)] get => m_Balusters; [param: MarshalAs(UnmanagedType.U1)] set => m_Balusters = value; }
        public double BalustersExtensionFromFloorLevel { get => m_BalustersExtensionFromFloorLevel; set => m_BalustersExtensionFromFloorLevel = value; }
        public double BalustersMaximumCenterToCenterSpacing { get => m_BalustersMaximumCenterToCenterSpacing; set => m_BalustersMaximumCenterToCenterSpacing = value; }
        public bool BalustersOverrideByStairTread { [return: MarshalAs(UnmanagedType.U1)] get => m_BalustersOverrideByStairTread; [param: MarshalAs(UnmanagedType.U1)] set => m_BalustersOverrideByStairTread = value; }
        /// <summary>
        /// Returns the stored count exactly; nothing in this class derives it from the baluster
        /// spacing.
        /// </summary>
        public int BalustersNumberPerTread { get => m_BalustersNumberPerTread; set => m_BalustersNumberPerTread = value; }
        #endregion Public Fields

    }

    /// <summary>
    /// Extension settings in two sets of nine, one for floors and one for landings. Each set has a
    /// use-stair-landing flag, then, for handrail and guardrail at top and at bottom, a double
    /// extension paired with a PlusT flag.
    /// </summary>
    public class FwRailingExtensions
    {
        #region Private Fields
        /// <summary>
        /// Floor set: the use flag comes first, then the top and bottom values for the handrail,
        /// then those for the guardrail.
        /// </summary>
        private bool m_UseStairLandingExtensionAtFloor;
        private double m_FloorHandrailExtensionAtTop;
        /// <summary>
        /// Each PlusT flag is stored apart from the double before it, so setting one does not
        /// change the other.
        /// </summary>
        private bool m_FloorHandrailExtensionAtTopPlusT;
        private double m_FloorHandrailExtensionAtBottom;
        private bool m_FloorHandrailExtensionAtBottomPlusT;
        private double m_FloorGuardrailExtensionAtTop;
        private bool m_FloorGuardrailExtensionAtTopPlusT;
        private double m_FloorGuardrailExtensionAtBottom;
        private bool m_FloorGuardrailExtensionAtBottomPlusT;
        /// <summary>
        /// Landing set, matching the floor set field for field.
        /// </summary>
        private bool m_UseStairLandingExtensionAtLanding;
        private double m_LandingHandrailExtensionAtTop;
        private bool m_LandingHandrailExtensionAtTopPlusT;
        private double m_LandingHandrailExtensionAtBottom;
        private bool m_LandingHandrailExtensionAtBottomPlusT;
        private double m_LandingGuardrailExtensionAtTop;
        private bool m_LandingGuardrailExtensionAtTopPlusT;
        private double m_LandingGuardrailExtensionAtBottom;
        private bool m_LandingGuardrailExtensionAtBottomPlusT;
        #endregion Private Fields

        #region Public Fields
        /// <summary>
        /// Property order follows the field order, floor set then landing set, with each bool
        /// marshalled as one byte.
        /// </summary>
        public bool UseStairLandingExtensionAtFloor { [return: MarshalAs(UnmanagedType.U1)] get => m_UseStairLandingExtensionAtFloor; [param: MarshalAs(UnmanagedType.U1)] set => m_UseStairLandingExtensionAtFloor = value; }
        public double FloorHandrailExtensionAtTop { get => m_FloorHandrailExtensionAtTop; set => m_FloorHandrailExtensionAtTop = value; }
        public bool FloorHandrailExtensionAtTopPlusT { [return: MarshalAs(UnmanagedType.U1)] get => m_FloorHandrailExtensionAtTopPlusT; [param: MarshalAs(UnmanagedType.U1)] set => m_FloorHandrailExtensionAtTopPlusT = value; }
        public double FloorHandrailExtensionAtBottom { get => m_FloorHandrailExtensionAtBottom; set => m_FloorHandrailExtensionAtBottom = value; }
        public bool FloorHandrailExtensionAtBottomPlusT { [return: MarshalAs(UnmanagedType.U1)] get => m_FloorHandrailExtensionAtBottomPlusT; [param: MarshalAs(UnmanagedType.U1)] set => m_FloorHandrailExtensionAtBottomPlusT = value; }
        public double FloorGuardrailExtensionAtTop { get => m_FloorGuardrailExtensionAtTop; set => m_FloorGuardrailExtensionAtTop = value; }
        public bool FloorGuardrailExtensionAtTopPlusT { [return: MarshalAs(UnmanagedType.U1)] get => m_FloorGuardrailExtensionAtTopPlusT; [param: MarshalAs(UnmanagedType.U1)] set => m_FloorGuardrailExtensionAtTopPlusT = value; }
        public double FloorGuardrailExtensionAtBottom { get => m_FloorGuardrailExtensionAtBottom; set => m_FloorGuardrailExtensionAtBottom = value; }
        public bool FloorGuardrailExtensionAtBottomPlusT { [return: MarshalAs(UnmanagedType.U1)] get => m_FloorGuardrailExtensionAtBottomPlusT; [param: MarshalAs(UnmanagedType.U1)] set => m_FloorGuardrailExtensionAtBottomPlusT = value; }
        /// <summary>
        /// Start of the landing-set properties. They read and write only the landing fields, so
        /// floor and landing values do not affect each other here.
        /// </summary>
        public bool UseStairLandingExtensionAtLanding { [return: MarshalAs(UnmanagedType.U1)] get => m_UseStairLandingExtensionAtLanding; [param: MarshalAs(UnmanagedType.U1)] set => m_UseStairLandingExtensionAtLanding = value; }
        public double LandingHandrailExtensionAtTop { get => m_LandingHandrailExtensionAtTop; set => m_LandingHandrailExtensionAtTop = value; }
        public bool LandingHandrailExtensionAtTopPlusT { [return: MarshalAs(UnmanagedType.U1)] get => m_LandingHandrailExtensionAtTopPlusT; [param: MarshalAs(UnmanagedType.U1)] set => m_LandingHandrailExtensionAtTopPlusT = value; }
        public double LandingHandrailExtensionAtBottom { get => m_LandingHandrailExtensionAtBottom; set => m_LandingHandrailExtensionAtBottom = value; }
        public bool LandingHandrailExtensionAtBottomPlusT { [return: MarshalAs(UnmanagedType.U1)] get => m_LandingHandrailExtensionAtBottomPlusT; [param: MarshalAs(UnmanagedType.U1)] set => m_LandingHandrailExtensionAtBottomPlusT = value; }
        public double LandingGuardrailExtensionAtTop { get => m_LandingGuardrailExtensionAtTop; set => m_LandingGuardrailExtensionAtTop = value; }
        public bool LandingGuardrailExtensionAtTopPlusT { [return: MarshalAs(UnmanagedType.U1)] get => m_LandingGuardrailExtensionAtTopPlusT; [param: MarshalAs(UnmanagedType.U1)] set => m_LandingGuardrailExtensionAtTopPlusT = value; }
        public double LandingGuardrailExtensionAtBottom { get => m_LandingGuardrailExtensionAtBottom; set => m_LandingGuardrailExtensionAtBottom = value; }
        public bool LandingGuardrailExtensionAtBottomPlusT { [return: MarshalAs(UnmanagedType.U1)] get => m_LandingGuardrailExtensionAtBottomPlusT; [param: MarshalAs(UnmanagedType.U1)] set => m_LandingGuardrailExtensionAtBottomPlusT = value; }
        #endregion Public Fields
    }
}
