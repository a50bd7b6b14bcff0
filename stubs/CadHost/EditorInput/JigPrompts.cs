// Stand-in for the host CAD program's JigPrompts: not the real host. Each acquisition reads one input line.
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class JigPrompts
    {
        private readonly Editor editor;

        internal JigPrompts(Editor editor) { this.editor = editor; }

        internal PromptResult Last { get; private set; }

        public PromptPointResult AcquirePoint(JigPromptPointOptions options)
        {
            // Only the NullResponseAccepted flag is carried over, as AllowNone; the host also
            // honours the other UserInputControls flags.
            var ppo = new PromptPointOptions(options.Message)
            {
                BasePoint = options.BasePoint,
                UseBasePoint = options.UseBasePoint,
                AllowNone = (options.UserInputControls & UserInputControls.NullResponseAccepted) != 0
            };
            foreach (Keyword k in options.Keywords) ppo.Keywords.Add(k.GlobalName, k.LocalName, k.DisplayName);
            var r = editor.GetPoint(ppo);
            Last = r;
            return r;
        }
    }
}
