// Stand-in for the host CAD program's OpenCloseTransaction: not the real host (works as a Transaction).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class OpenCloseTransaction : Transaction
    {
        internal OpenCloseTransaction(TransactionManager manager) : base(manager) { }
    }
}
