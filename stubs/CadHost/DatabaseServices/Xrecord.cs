// Stand-in for the host CAD program's Xrecord (a data record in a dictionary): not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Xrecord : DBObject
    {
        private ResultBuffer data;

        public ResultBuffer Data { get => data == null ? null : new ResultBuffer(data.AsArray()); set { AssertWriteEnabled(); data = value == null ? null : new ResultBuffer(value.AsArray()); } }
    }
}
