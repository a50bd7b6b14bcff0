namespace Autodesk.Aec.Ifc.Common.Interface
{
    /// <summary>
    /// IInitializable interface 
    /// </summary>
    public interface IInitializable
    {
        /// <summary>
        /// Initialize the object.
        /// </summary>
        void Initialize();

    }
}
