// Stand-in for the building-systems layer's interference detection settings: not the real host. Session
// settings, kept as set.
namespace Autodesk.Aec.Building.ApplicationServices.Utilities
{
    public static class InterferenceDetectionProperties
    {
        public static bool AutoZoomTo { get; set; }
        public static bool IsPaletteVisible { get; set; }
        public static bool IsTagEnabled { get; set; }
        public static bool IsSymbolEnabled { get; set; }
    }
}
