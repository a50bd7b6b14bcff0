namespace Autodesk.AutoCAD.LayerTools
{
    /// <summary>
    /// The layer tool a shared command class (IsoVpiOffFrz, CurOnThwLckUlkMch, LayerDeleteMergeCommand,
    /// LayerToolsUtils) is running for.
    /// </summary>
    public enum LayerCommand
    {
        LAYISO,
        LAYOFF,
        LAYFRZ,
        LAYVPI,
        LAYON,
        LAYTHW,
        LAYCUR,
        LAYLCK,
        LAYULK,
        LAYMCH,
        LAYDEL,
        LAYMRG
    }
}
