/*
 * Lazily loads the plugin's XAML resource dictionary on first use of Resources and caches it; hint
 * items look up their icons in it by key.
 */
using System;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;
using System.Windows;

namespace AecbExtendCommandLine
{
    internal class Module
    {
        static ResourceDictionary m_resourceDictionary;
        internal static ResourceDictionary Resources
        {
            get
            {
                if (m_resourceDictionary == null)
                {
                    var url = new Uri(@"/AecbCmdLineSearcher;component/res/AecbCmdLineSearcher.xaml", UriKind.Relative);

                    // If loading throws, the field stays null and the next access tries again.
                    m_resourceDictionary = (ResourceDictionary)Application.LoadComponent(url);
                }

                return m_resourceDictionary;
            }
        }
    }
}
