// Stand-in for the building-systems layer's catalog field list (a record's data fields): not the real host.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataFieldCollection : Collection<DataField>
    {
        public DataFieldCollection() { }
        internal DataFieldCollection(List<DataField> items) : base(items) { }

        /// <summary>The first field of that context, null when there is none.</summary>
        public DataField FindByContext(Context context)
        {
            foreach (DataField field in this)
                if (field.Context == context) return field;
            return null;
        }
    }
}
