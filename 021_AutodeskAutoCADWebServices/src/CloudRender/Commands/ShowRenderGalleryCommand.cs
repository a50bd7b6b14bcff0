/*
 * Command that opens the signed-in user's gallery page: CanExecute is true only while a user is
 * logged in, and Execute builds the gallery address from the login name.
 */
using System;
using System.Windows.Input;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.WebServices.Clients.Neon;

namespace Autodesk.AutoCAD.WebServices.CloudRender.Commands
{
    /// <summary>
    /// Opens the signed-in user's render gallery in the web browser.
    /// </summary>
    public class ShowRenderGalleryCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return WSUtils.IsLoggedIn();
        }

        public void Execute(object parameter)
        {
            // Process.Start is given the URL rather than a program, so the shell opens it in the
            // default browser.
            System.Diagnostics.Process.Start(NeonClient.GetMyGalleryUrlForUser(WSUtils.GetLoginUserName()));
        }
    }
}
