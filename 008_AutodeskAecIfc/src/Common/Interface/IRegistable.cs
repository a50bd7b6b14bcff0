/*
 * Declares a single parameterless RegisterMe method for objects to implement.
 */
namespace Autodesk.Aec.Ifc.Common.Interface
{
    public interface IRegistable
    {
        void RegisterMe();
    }
}
