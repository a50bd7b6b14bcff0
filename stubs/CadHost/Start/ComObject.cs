// Stand-in for the host's COM side of a drawing object (what DBObject.AcadObject hands to automation clients):
// not the real host. It is a connection point container with one connection point, the object's event
// interface: advised sinks are told Modified when a transaction that changed the object commits.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;

namespace CadHost
{
    public sealed class ComObject : AcadObject, IConnectionPointContainer, IConnectionPoint
    {
        private readonly DBObject obj;
        private readonly Dictionary<int, IAcadObjectEvents> sinks = new Dictionary<int, IAcadObjectEvents>();
        private int nextCookie = 1;

        internal ComObject(DBObject obj) { this.obj = obj; }

        public string Handle => obj.Handle.ToString();
        public string ObjectName => obj.GetType().Name;

        internal void RaiseModified()
        {
            foreach (var sink in new List<IAcadObjectEvents>(sinks.Values)) sink.Modified(this);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(IAcadObjectEvents).GUID) throw new ArgumentException("no connection point for " + riid);
            ppCP = this;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

        public void GetConnectionInterface(out Guid pIID) { pIID = typeof(IAcadObjectEvents).GUID; }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            var sink = pUnkSink as IAcadObjectEvents ?? throw new InvalidCastException("the sink is not an IAcadObjectEvents");
            pdwCookie = nextCookie++;
            sinks.Add(pdwCookie, sink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie)) throw new ArgumentException("no connection with cookie " + dwCookie);
        }

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }
}
