// Stand-in for the host CAD program's Jig (an interactive drag): not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public abstract class Jig
    {
        protected internal abstract SamplerStatus Sampler(JigPrompts prompts);
        internal virtual bool UpdateJig() => true;
    }
}
