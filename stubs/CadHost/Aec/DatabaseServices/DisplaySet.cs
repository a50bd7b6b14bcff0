// Stand-in for the building-design layer's display set: not the real host. Its display representations are
// the drawing text key DisplayRepresentations="<handle> <handle> ...".
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DisplaySet : DBObject
    {
        public DisplayRepresentationIdCollection DisplayRepresentationIds
        {
            get
            {
                var ids = new DisplayRepresentationIdCollection();
                if (Database != null && ExtraProperties.TryGetValue("DisplayRepresentations", out string handles))
                    foreach (string h in handles.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
                        ids.Add(Database.GetObjectId(false, new Handle(long.Parse(h, System.Globalization.NumberStyles.HexNumber)), 0));
                return ids;
            }
        }
    }
}
