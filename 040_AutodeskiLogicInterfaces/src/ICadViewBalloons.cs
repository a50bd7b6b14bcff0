namespace Autodesk.iLogic.Interfaces
{
    /// <summary>
    /// The balloons of one drawing view: which components to attach them to, and reattaching them.
    /// </summary>
    public interface ICadViewBalloons
    {
        void DoNotAttachToComponent(string componentName);

        void AttachToComponent(string componentName);

        void Reattach();
    }
}
