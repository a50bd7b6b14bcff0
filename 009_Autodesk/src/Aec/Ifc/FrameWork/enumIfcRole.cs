/*
 * Int-backed roles without a k prefix, numbered 0 to 23 in declaration order; SUPPLIER is the
 * default value.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumIfcRole : int
    {
        SUPPLIER,
        MANUFACTURER,
        CONTRACTOR,
        SUBCONTRACTOR,
        ARCHITECT,
        STRUCTURALENGINEER,
        COSTENGINEER,
        CLIENT,
        BUILDINGOWNER,
        BUILDINGOPERATOR,
        MECHANICALENGINEER,
        ELECTRICALENGINEER,
        PROJECTMANAGER,
        FACILITIESMANAGER,
        CIVILENGINEER,
        COMISSIONINGENGINEER,
        ENGINEER,
        OWNER,
        CONSULTANT,
        CONSTRUCTIONMANAGER,
        FIELDCONSTRUCTIONMANAGER,
        RESELLER,
        USERDEFINED,
        /// <summary>
        /// This member is 23, after USERDEFINED at 22. COMISSIONINGENGINEER above is a separate
        /// member with value 15, so the two names never compare equal.
        /// </summary>
        COMMISSIONINGENGINEER,
    }
}
