// Stand-in for the host CAD program's core Application: not the real host.
// System variables, the open drawing, alerts and dialogs; CadHost.Host does the work.
using System.Windows.Forms;

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        /// <summary>The user profile (kept in memory for the session).</summary>
        public static UserConfigurationManager UserConfigurationManager { get; } = new UserConfigurationManager();

        public static object GetSystemVariable(string name) => CadHost.Host.GetSystemVariable(name);
        public static void SetSystemVariable(string name, object value) => CadHost.Host.SetSystemVariable(name, value);

        public static void ShowAlertDialog(string message) => CadHost.Host.Write("\n** " + message + " **\n");

        public static DialogResult ShowModalDialog(Form formToShow) => CadHost.Host.ShowDialog(formToShow);
        public static DialogResult ShowModalDialog(IWin32Window owner, Form formToShow) => CadHost.Host.ShowDialog(formToShow);
        public static DialogResult ShowModalDialog(IWin32Window owner, Form formToShow, bool persistSizeAndPosition) => CadHost.Host.ShowDialog(formToShow);

        /// <summary>WPF does not run here: the window is reported, not shown.</summary>
        public static bool? ShowModalWindow(System.Windows.Window formToShow) => CadHost.Host.ReportWpfWindow(formToShow);
        public static bool? ShowModalWindow(System.IntPtr owner, System.Windows.Window formToShow) => CadHost.Host.ReportWpfWindow(formToShow);

        public static Autodesk.AutoCAD.Windows.Window MainWindow { get; } = new Autodesk.AutoCAD.Windows.Window();
        /// <summary>No help system here: the help file and topic asked for are printed.</summary>
        public static void InvokeHelp(string helpFile, string helpTopic) => CadHost.Host.Write("\nHelp: " + (helpFile ?? "(host help)") + ", topic " + helpTopic + "\n");
    }
}
