/*
 * Supplies the WPF commands for the styles browser: a help command that opens the styles browser
 * palette help topic, and a command that shows a content library window for the selected style
 * type. A static holder keeps one import, apply and add-object command set for each waypoint
 * (button, context menu, double-click), plus the help command. It also defines event arguments
 * that carry a style object. StyleCommands builds all its members once in its static constructor,
 * so every binding shares the same instances.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.Aec.Windows.Data;
using Autodesk.AutoCAD.Windows.Data;
using System.Windows.Input;
using System.Windows;
using Autodesk.Internal.InfoCenter;
using Autodesk.Aec.Utility;
using System.Drawing.Imaging;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal.Forms;
using System.Windows.Ink;
using Autodesk.Aec.DatabaseServices;
using static Autodesk.Aec.Utility.CIPUtilites;

namespace Autodesk.Aec.Windows.Data
{
    using TC = System.Windows.Controls;


    public class HelpCommand : System.Windows.Input.ICommand
    {
        public bool CanExecute(object parameter)
        {
            // Always true, so a control bound to this command stays enabled.
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            var help = new HelpProvider();
            help.HelpTopic = "StylesBrowserPalette";
            help.InvokeHelp();
        }

        private void OnCanExecuteChanged()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }
        }
    }

    internal static class StyleCommands
    {
        static StyleCommands()
        {
            CIPButton = new CIPStyleCommandSet(Autodesk.Aec.Utility.CIPUtilites.WayPoints.Button);
            CIPContextMenu = new CIPStyleCommandSet(Autodesk.Aec.Utility.CIPUtilites.WayPoints.Contextmenu);
            CIPDoubleClick = new CIPStyleCommandSet(Autodesk.Aec.Utility.CIPUtilites.WayPoints.DoubleClick);
            Help = new HelpCommand();
        }
        /// <summary>
        /// Each set gives its three commands the same waypoint value.
        /// </summary>
        public static CIPStyleCommandSet CIPButton { get; private set; }
        public static CIPStyleCommandSet CIPContextMenu { get; private set; }
        public static CIPStyleCommandSet CIPDoubleClick { get; private set; }
        public static ICommand Help { get; private set; }
    }

    internal class BrowseContentCommand : ICommand
    {
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // The parameter must be a StyleContext; anything else becomes null here, and
            // ShowContentLibWindow then fails when it reads selContext.StyleType.
            var styleContext = parameter as StyleContext;
            ShowContentLibWindow(styleContext);
        }

        /// <summary>
        /// Each command instance keeps one window and reuses it on later executions instead of
        /// building a new one.
        /// </summary>
        private Autodesk.Aec.Windows.ContentLibraryManager window = null;

        private void ShowContentLibWindow(StyleContext selContext)
        {
            string styleType = selContext.StyleType.Name;
            if (window == null)
            {
                window = new Autodesk.Aec.Windows.ContentLibraryManager(styleType);
            }
            else
            {
                // A reused window is pointed at the newly selected style type before it is shown
                // again.
                window.ResetContent(styleType);
            }
           
            // Shown modally with a zero owner handle, so the call returns only after the window
            // closes.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow(System.IntPtr.Zero, window, true);
        }

        private void OnCanExecuteChanged()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }
        }
    }
    public class AddingObjectEventArgs : EventArgs
    {
        public AddingObjectEventArgs(object style)
        {
            Style = style;
        }
        public object Style
        {
            get;
            private set;
        }
    }
}
