/*
 * Opens hyperlinks from this resource dictionary in the system's default handler: the constructor
 * loads the XAML, and the navigate handler launches the link's absolute URI.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;

namespace Autodesk.Aec.Windows
{
    /// <summary>
    /// Code-behind for DYKBalloon.xaml
    /// </summary>
    public partial class DYKBalloon : ResourceDictionary
    {
        public DYKBalloon()
        {
            InitializeComponent();
        }

        private void Hyperlink_Navigate_Web(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                string strURI = e.Uri?.AbsoluteUri;
                if (!string.IsNullOrEmpty(strURI))
                {
                    // UseShellExecute lets the shell open a URL rather than treating it as an
                    // executable.
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = strURI,
                        UseShellExecute = true
                    });
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error opening hyperlink: " + ex.Message);
                // The event is marked handled even on failure, and the error goes only to trace
                // output.
                e.Handled = true;
            }
        }
    }
}
