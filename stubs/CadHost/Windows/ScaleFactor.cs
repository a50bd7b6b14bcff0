// Stand-in for the host's scale factor (of one direction): not the real host.
namespace Autodesk.Windows
{
    public struct ScaleFactor
    {
        private readonly double value;

        public ScaleFactor(double value) { this.value = value; }

        public double ToDouble() => value;
    }
}
