namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The association flags of a dimension association, bit by bit, as the native
    /// association keeps them (one bit for each kind of point reference).
    /// </summary>
    [System.Flags]
    public enum DimensionAssociationFlags
    {
        FirstPointReference = 1,
        SecondPointReference = 2,
        ThirdPointReference = 4,
        FourthPointReference = 8
    }
}
