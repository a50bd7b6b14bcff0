namespace Autodesk.Aec.Ifc.FrameWork
{
}
