// Stand-in for the building-design layer's MultiViewBlockReference (a block shown per view direction): not the real host.
namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockReference : Entity
    {
    }
}
