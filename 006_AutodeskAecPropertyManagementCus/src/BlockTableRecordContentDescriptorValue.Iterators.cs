using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The other half of the value class: the walk over the two blocks' contents that Equals compares.
    /// </summary>
    public partial class BlockTableRecordContentDescriptorValue
    {
        /// <summary>
        /// Gives an enumerator over each block's entities; false (and no enumerators) when either block
        /// is missing.
        /// </summary>
        private static bool getIterators(BlockTableRecord btr1, BlockTableRecord btr2, out BlockTableRecordEnumerator iter1, out BlockTableRecordEnumerator iter2)
        {
            iter1 = null;
            iter2 = null;
            if (btr1 == null || btr2 == null)
            {
                return false;
            }
            iter1 = btr1.GetEnumerator();
            iter2 = btr2.GetEnumerator();
            return true;
        }
    }
}
