// Stand-in for the host's Geo (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public abstract class Geo : Entity
    {
        protected Geo() { }
    }
}
