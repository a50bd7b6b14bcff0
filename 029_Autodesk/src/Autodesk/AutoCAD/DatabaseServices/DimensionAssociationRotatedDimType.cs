namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Measurement type of a rotated dimension, value for value the native
    /// AcDbDimAssoc.RotatedDimType (DimensionAssociation casts one to the other).
    /// </summary>
    public enum DimensionAssociationRotatedDimType
    {
        Unknown = 0,
        Parallel = 1,
        Perpendicular = 2
    }
}
