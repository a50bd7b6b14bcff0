// Stand-in for the building-design layer's display stream parameters: not the real host. Pushing a display
// configuration makes its display set the current one until it is popped.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class StreamVector
    {
        private readonly Stack<Autodesk.AutoCAD.DatabaseServices.ObjectId> displaySets = new Stack<Autodesk.AutoCAD.DatabaseServices.ObjectId>();

        public StreamVector(Database database) { }

        public void PushDisplayParameters(Autodesk.AutoCAD.DatabaseServices.ObjectId displayConfigurationId, Transaction transaction)
        {
            var config = (DisplayConfiguration)transaction.GetObject(displayConfigurationId, OpenMode.ForRead);
            displaySets.Push(config.DisplaySetId);
        }

        public void PopDisplayParameters() { if (displaySets.Count > 0) displaySets.Pop(); }

        public Autodesk.AutoCAD.DatabaseServices.ObjectId DisplaySetId => displaySets.Count > 0 ? displaySets.Peek() : Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
    }
}
