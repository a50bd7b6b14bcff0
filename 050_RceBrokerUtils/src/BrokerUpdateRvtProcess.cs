/*
 * Runs the UpdateRVT command with the two file names plus the creation mode and guid as switches.
 * Unlike CreateRVT it passes no metric flag, and OnExit returns BrokerResult.Empty.
 */
namespace RceBrokerUtils
{
    public class BrokerUpdateRvtProcess : BrokerProcess
    {
        public BrokerUpdateRvtProcess(string rvtFileName, string brivalinFileName, int rvtStructure, string guid) : 
            base(new[] { "UpdateRVT", rvtFileName, brivalinFileName, 
                         string.Format("/DirectShapeCreationMode={0}", rvtStructure),
                         $"/Guid={guid}" })
        { }

        public override void OnStarting()
        {
        }

        public override BrokerResult OnExit(ErrorCollection errors)
        {
            return BrokerResult.Empty;
        }
    }
}
