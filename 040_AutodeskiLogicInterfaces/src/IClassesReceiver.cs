namespace Autodesk.iLogic.Interfaces
{
    /// <summary>Receives the classes found by scanning a rule's assembly.</summary>
    public interface IClassesReceiver
    {
    }
}
