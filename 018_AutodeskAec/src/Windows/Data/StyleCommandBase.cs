using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Autodesk.Aec.UI.Controls;
using Autodesk.Aec.Utility;
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// A style-browser command (import, add object, apply). The parameter is the gallery or an element
    /// inside it (an item control); the command runs on the gallery's style context: PreExecute, then
    /// Execute on the gallery, which by default runs on its selected style. A failure prints ExeErrMsg.
    /// CIPControlName and CIPWaypoint label the action in the usage data.
    /// </summary>
    internal abstract class StyleCommandBase : ICommand
    {
        public string CIPControlName { get; set; }

        public string CIPWaypoint { get; set; }

        public event EventHandler CanExecuteChanged;

        private static StyleGalleryControl GetGallery(object parameter)
        {
            var gallery = parameter as StyleGalleryControl;
            if (gallery == null && parameter is DependencyObject)
            {
                gallery = Autodesk.Aec.UI.Ribbon.CommonUtils.GetVisualAncestor<StyleGalleryControl>(parameter as DependencyObject);
            }
            return gallery;
        }

        public bool CanExecute(object parameter)
        {
            var gallery = GetGallery(parameter);
            return gallery != null && gallery.EffectiveStyleContext != null;
        }

        public void Execute(object parameter)
        {
            var gallery = GetGallery(parameter);
            if (gallery == null || gallery.EffectiveStyleContext == null)
            {
                return;
            }
            try
            {
                PreExecute(gallery);
                Execute(gallery);
            }
            catch (System.Exception)
            {
                var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                if (doc != null)
                {
                    doc.Editor.WriteMessage("\n" + ExeErrMsg() + "\n");
                }
            }
        }

        protected virtual void PreExecute(StyleGalleryControl galleryCtrl)
        {
        }

        protected virtual void Execute(StyleGalleryControl galleryCtrl)
        {
            var styleItem = galleryCtrl.SelectedItem as IDataItem;
            if (styleItem != null)
            {
                Execute(galleryCtrl.EffectiveStyleContext, styleItem);
            }
        }

        protected abstract void Execute(StyleContext styleContext, IDataItem styleItem);

        protected virtual void Execute(StyleContext styleContext, IEnumerable<IDataItem> dataItems)
        {
            foreach (IDataItem styleItem in dataItems)
            {
                Execute(styleContext, styleItem);
            }
        }

        protected abstract string ExeErrMsg();

        /// <summary>
        /// Collects the action's usage data: the control, the waypoint and the style type, then what
        /// addAttributes adds. The usage-data service that would receive the list is not in this tree,
        /// so nothing is sent.
        /// </summary>
        protected void SendCIPData(StyleContext styleContext, Action<CIPAttributeList> addAttributes)
        {
            var attrList = new CIPAttributeList();
            attrList.AddAttribute(CIPUtilites.Attributes.ControlName, CIPControlName);
            attrList.AddAttribute(CIPUtilites.Attributes.DialogName, CIPWaypoint);
            if (styleContext.StyleType != null)
            {
                attrList.AddAttribute(CIPUtilites.Attributes.StyleType, styleContext.StyleType.Name);
            }
            addAttributes(attrList);
        }
    }
}
