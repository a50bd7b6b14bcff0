namespace Autodesk.iLogic.Interfaces
{
    /// <summary>
    /// What StandardObjectFactory hands out for one document. The host registers the creator (through
    /// StandardObjectFactory._CreatorFunction) and implements this; no member is called in this tree.
    /// </summary>
    public interface IStandardObjectProvider
    {
    }
}
