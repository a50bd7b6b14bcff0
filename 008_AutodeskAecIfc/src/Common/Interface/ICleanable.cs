namespace Autodesk.Aec.Ifc.Common.Interface
{
    /// <summary>
    /// ICleanable interface
    /// </summary>
    public interface ICleanable : IInitializable
    {
        /// <summary>
        /// Cleanup the object
        /// </summary>
        void Cleanup();

    }
}
