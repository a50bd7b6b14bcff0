// Stand-in for the host's Profile (Autodesk.Aec.Geometry): not the real host.

namespace Autodesk.Aec.Geometry
{
    public class Profile
    {
        public Profile() { }
    }
}
