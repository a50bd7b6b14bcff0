// Stand-in for the host CAD program's ProgressMeter: not the real host. It keeps its limit and position
// and shows the description on the command line when it starts.
namespace Autodesk.AutoCAD.Runtime
{
    public class ProgressMeter : System.IDisposable
    {
        public int Limit { get; private set; }
        public int Position { get; private set; }
        public bool Running { get; private set; }

        public void SetLimit(int max) { Limit = max; }
        public void Start(string displayString)
        {
            Running = true;
            Position = 0;
            ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.Editor.WriteMessage("\n" + displayString);
        }
        public void MeterProgress() { if (Position < Limit) Position++; }
        public void Stop() { Running = false; }
        public void Dispose() { Stop(); }
    }
}
