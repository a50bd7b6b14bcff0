/*
 * Lets StyleSource pass its native style pointer down to the shared base.
 */
namespace Autodesk.Aec.Windows.Data
{
    public partial class StyleSourceBase
    {
        private protected unsafe StyleSourceBase(AecDiStyleBase* pObjStyleBase)
            : base(pObjStyleBase)
        {
        }
    }
}
