/*
 * Flow direction codes: source is 0, sink 1, source and sink 2, and not defined 3.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumFlowDirection : int
    {
        kIfcSOURCE,
        kIfcFLOWDIRECTIONENUM_SINK,
        kIfcSOURCEANDSINK,
        kIfcFLOWDIRECTIONENUM_NOTDEFINED
    };
}
