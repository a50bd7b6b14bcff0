// Stand-in for a building-systems record's data fields: not the real host.
using System.Collections.ObjectModel;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataFieldCollection : Collection<DataField>
    {
        /// <summary>The first field of that context, null when there is none.</summary>
        public DataField FindByContext(Context context)
        {
            foreach (DataField field in this)
                if (field.Context == context) return field;
            return null;
        }
    }
}
