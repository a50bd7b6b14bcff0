namespace Autodesk.Aec.Ifc.Common.Interface
{
    /// <summary>
    /// ITask interface
    /// </summary>
    public interface ITask
    {
        /// <summary>
        /// Execute the task
        /// </summary>
        void Execute();
        /// <summary>
        /// Asks a running Execute to stop; implementers here only set a flag that Execute polls.
        /// </summary>
        void Terminate();

    }
}
