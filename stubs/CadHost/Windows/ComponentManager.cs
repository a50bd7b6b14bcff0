// Stand-in for the host's WPF application-frame manager (ribbon, quick-access toolbar, info center,
// application menu): not the real host. It keeps the values set on it; it draws nothing.
using System;
using System.Windows.Media;
using Autodesk.Private.Windows.ToolBars;
using Autodesk.Windows.ToolBars;

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        public static RibbonControl Ribbon { get; set; }

        public static QuickAccessToolBarSource QuickAccessToolBar { get; set; }

        public static QuickAccessToolBarLocation QuickAccessToolBarLocation { get; set; }

        // Kept as object: a field of a WPF control type would make this class need the WPF
        // framework assembly (absent under Mono) just to load.
        private static object infoCenterToolBar;

        public static ToolBarControl InfoCenterToolBar
        {
            get => (ToolBarControl)infoCenterToolBar;
            set => infoCenterToolBar = value;
        }

        public static ToolBarHwndSource InfoCenterToolBarHost { get; set; }

        public static ApplicationMenu ApplicationMenu { get; } = new ApplicationMenu();

        public static ComponentManagerSettings Settings { get; } = new ComponentManagerSettings();

        public static bool IsApplicationButtonVisible { get; set; } = true;

        public static bool IsApplicationButtonEnabled { get; set; } = true;

        public static bool IsApplicationFrameEnabled { get; set; } = true;

        public static bool IsVistaCompositionEnabled { get; set; }

        public static bool IsApplicationActive { get; set; }

        public static bool IsNCActive { get; set; }

        private static bool clicUIVisible;
        // Kept boxed, for the same reason.
        private static object quickAccessToolBarGradientTop, quickAccessToolBarGradientBottom;
        private static object infoCenterGradientTop, infoCenterGradientBottom;

        public static void SetQuickAccessToolBarGradientBrush(Color top, Color bottom)
        {
            quickAccessToolBarGradientTop = top;
            quickAccessToolBarGradientBottom = bottom;
        }

        public static void SetInfoCenterGradientBrush(Color top, Color bottom)
        {
            infoCenterGradientTop = top;
            infoCenterGradientBottom = bottom;
        }

        /// <summary>No help is shown by the stand-in: it reports the request as not handled.</summary>
        public static bool ProcessHelp() => false;

        /// <summary>The stand-in has no window of its own for the info-clic panel.</summary>
        public static IntPtr GetInfoClicHWnd(double width, double height) => IntPtr.Zero;

        public static void ShowClicUI() => clicUIVisible = true;

        public static void HideClicUI() => clicUIVisible = false;
    }
}
