// Stand-in for the host CAD program's Application: not the real host. The same as Core.Application.
using System.Windows.Forms;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        public static DocumentCollection DocumentManager => CoreApp.DocumentManager;
        public static UserConfigurationManager UserConfigurationManager => CoreApp.UserConfigurationManager;

        public static object GetSystemVariable(string name) => CoreApp.GetSystemVariable(name);
        public static void SetSystemVariable(string name, object value) => CoreApp.SetSystemVariable(name, value);

        public static void ShowAlertDialog(string message) => CoreApp.ShowAlertDialog(message);

        public static DialogResult ShowModalDialog(Form formToShow) => CoreApp.ShowModalDialog(formToShow);
        public static DialogResult ShowModalDialog(IWin32Window owner, Form formToShow) => CoreApp.ShowModalDialog(owner, formToShow);
        public static DialogResult ShowModalDialog(IWin32Window owner, Form formToShow, bool persistSizeAndPosition) => CoreApp.ShowModalDialog(owner, formToShow, persistSizeAndPosition);

        public static bool? ShowModalWindow(System.Windows.Window formToShow) => CoreApp.ShowModalWindow(formToShow);
        public static bool? ShowModalWindow(System.IntPtr owner, System.Windows.Window formToShow) => CoreApp.ShowModalWindow(owner, formToShow);

        public static Autodesk.AutoCAD.Windows.Window MainWindow => CoreApp.MainWindow;
        public static void InvokeHelp(string helpFile, string helpTopic) => CoreApp.InvokeHelp(helpFile, helpTopic);
    }
}
