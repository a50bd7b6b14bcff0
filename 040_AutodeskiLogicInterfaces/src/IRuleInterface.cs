namespace Autodesk.iLogic.Interfaces
{
    /// <summary>What a compiled rule class implements: it is handed the host, then run.</summary>
    public interface IRuleInterface
    {
        void SetHost(IRulesHost host);

        void RuleParametersInit();

        void Main();

        void RuleParametersOutput();
    }
}
