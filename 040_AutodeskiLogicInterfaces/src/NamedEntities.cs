namespace Autodesk.iLogic.Interfaces
{
    /// <summary>
    /// The named entities of a part or assembly (ThisDoc.NamedEntities). The rules engine makes them,
    /// through CadDoc.CreateNamedEntities; no member is called in this tree.
    /// </summary>
    public interface NamedEntities
    {
    }
}
