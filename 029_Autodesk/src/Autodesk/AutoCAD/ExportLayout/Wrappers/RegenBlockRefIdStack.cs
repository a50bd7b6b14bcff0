/*
 * Pops one entry from the native regen block-reference id stack, which is fetched anew on each
 * call.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ExportLayout.Wrappers
{
    public sealed class RegenBlockRefIdStack
    {
        public static unsafe void Pop()
        {
            Module1.PopRegenBlockRefIdStack( Module1.regenBlockRefIdStack() );
        }
    }
}
