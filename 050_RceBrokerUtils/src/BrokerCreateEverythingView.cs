namespace RceBrokerUtils
{
    public class BrokerCreateEverythingView : BrokerProcess
    {
        /// <summary>
        /// Fixed name used both to create the view and by PRIRORIOUtils.ReportImport to recognise it, so
        /// the two must stay identical.
        /// </summary>
        public const string NewViewName = "1031E3D05AFE4D6982E4-8752F3F538A9";

        public BrokerCreateEverythingView(string fileName) : 
            base(new [] { "CREATE3DVIEW", fileName, NewViewName })
        { 
        }

        public override void OnStarting()
        {
        }

        public override BrokerResult OnExit(ErrorCollection errors)
        {
            return BrokerResult.FromResult(true);
        }
    }
}
