// Stand-in for the host's sheet-set manager COM types: not the real host.
namespace Autodesk.AutoCAD.Interop
{
    public enum AcSmEvent
    {
        ACSM_DATABASE_OPENED = 1,
        ACSM_DATABASE_CREATED = 2,
        ACSM_DATABASE_LOCKED = 3,
        ACSM_DATABASE_UNLOCKED = 4,
        ACSM_DATABASE_IS_CLOSING = 5
    }
}
