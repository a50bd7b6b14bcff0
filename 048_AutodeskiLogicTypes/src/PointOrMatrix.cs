namespace Autodesk.iLogic.Types
{
    /// <summary>
    /// Either a point or a matrix: the one it is returns itself, the other null.
    /// </summary>
    public interface PointOrMatrix
    {
        DocumentUnitsPoint Point { get; }

        DocumentUnitsMatrix Matrix { get; }
    }
}
