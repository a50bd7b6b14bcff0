// Stand-in for the host's web-services sign-in button of the info center: not the real host.
// It keeps its drop-down items and whether an animation runs; it is signed in when the host's sign-in is.
using System;
using System.Collections.Generic;
using Autodesk.Windows;

namespace Autodesk.Internal.InfoCenter
{
    public class WebServicesLoginButton
    {
        private readonly HashSet<WebServicesAnimationType> animations = new HashSet<WebServicesAnimationType>();

        public event EventHandler DropDownOpened;

        public bool IsLoggedIn => Autodesk.AutoCAD.Internal.WSUtils.IsLoggedIn();

        public List<RibbonItem> Items { get; } = new List<RibbonItem>();

        public void StartAnimation(WebServicesAnimationType type) => animations.Add(type);

        public void StopAnimation(WebServicesAnimationType type) => animations.Remove(type);

        public bool IsAnimating(WebServicesAnimationType type) => animations.Contains(type);

        /// <summary>Opens the drop-down: its handlers add their items.</summary>
        public void OpenDropDown()
        {
            Items.Clear();
            DropDownOpened?.Invoke(this, EventArgs.Empty);
        }
    }
}
