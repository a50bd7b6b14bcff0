/*
 * Loft smoothing choice: start is 0, end 1 and all 2; the default value is kSmoothToStart.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumLoftSmoothType : int
    {
        kSmoothToStart,
        kSmoothToEnd,
        kSmoothToAll
    }
}
