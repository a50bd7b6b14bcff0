/*
 * Runs the CreateRVT command. The switches come from string.Format, so a metric value of true
 * becomes /Metric=True and a structure of 2 becomes /DirectShapeCreationMode=2. OnExit returns
 * BrokerResult.Empty.
 */
namespace RceBrokerUtils
{
    public class BrokerCreateRvtProcess : BrokerProcess
    {
        public BrokerCreateRvtProcess(string rvtFileName, string brivalinFileName, bool metric, int rvtStructure, string guid) : 
            base(new [] { "CreateRVT", rvtFileName, brivalinFileName, 
                          string.Format("/Metric={0}", metric),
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
