/*
 * Implements the import, add-object and apply actions of the styles browser as StyleCommandBase
 * subclasses. A CIPStyleCommandSet groups one of each, tagged with a control name and a waypoint.
 * Each action asks the StyleContext for the matching drawing command and sends CIP attributes
 * describing the source drawing. It then runs the command on the style's ObjectId. Import also
 * handles a multi-selection taken from the gallery ListBox. The disposable command from the
 * context is released by a using block in every Execute override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.UI.Controls;
using Autodesk.Aec.Utility;
using static Autodesk.Aec.Utility.CIPUtilites;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Windows.Data;

using TC = System.Windows.Controls;

namespace Autodesk.Aec.Windows.Data
{
    internal class ImportStylesCommand : StyleCommandBase
    {
        protected override void Execute(StyleGalleryControl galleryCtrl)
        {
            if (galleryCtrl != null)
            {
                // The gallery is treated as a ListBox; every selected item must be an IDataItem,
                // or the Cast throws while it enumerates.
                Execute(galleryCtrl.EffectiveStyleContext, (galleryCtrl as TC.ListBox).SelectedItems.Cast<IDataItem>());
            }
        }

        protected override void Execute(StyleContext styleContext, IDataItem styleItem)
        {
            using (var cmd = styleContext.GetImportingCommand())
            {
                if (cmd != null)
                {
                    SendCIPData(styleContext, (attrList) =>
                    {
                        attrList.AddAttributeDwgSrc(styleItem);
                        attrList.AddAttribute(Attributes.ItemsCount, "1");
                    });
                    cmd.Execute(styleItem.ObjectId);
                }
            }
        }

        protected override void Execute(StyleContext styleContext, IEnumerable<IDataItem> dataItems)
        {
            // Only StyleItems backed by a drawing object are imported. The query is lazy, so
            // Count, First and Select each enumerate the selection again, and the selection must
            // not change during this call.
            var styleItems = dataItems.Where(styleItem => styleItem is StyleItem && !styleItem.ObjectId.IsNull);
            int n = styleItems.Count();
            // An empty or fully filtered selection returns before any command is created or any
            // CIP data is sent.
            if (n <= 0) return;
            using (var cmd = styleContext.GetImportingCommand())
            {
                if (cmd != null)
                {
                    SendCIPData(styleContext, (attrList) =>
                    {
                        // The source drawing is reported from the first item only, while
                        // ItemsCount carries the full count; for example, three selected styles
                        // give "3".
                        attrList.AddAttributeDwgSrc(styleItems.First());
                        attrList.AddAttribute(Attributes.ItemsCount, n.ToString());
                    });

                    var objectIds = styleItems.Select(styleItem => styleItem.ObjectId);
                    cmd.Execute(objectIds);
                }
            }
        }

        protected override string ExeErrMsg()
        {
            return "Failed to execute command Import Styles!";
        }
    }

    internal class AddObjectCommand : StyleCommandBase
    {
        protected override void PreExecute(StyleGalleryControl galleryCtrl)
        {
            galleryCtrl.PreAddingCommnad();
        }

        protected override void Execute(StyleContext styleContext, IDataItem styleItem)
        {
            // can not add object while record edit mode
            if (!styleContext.AllowAddingObject)
            {
                return;
            }
            using (var cmd = styleContext.GetAddingCommand())
            {
                if (cmd != null)
                {
                    SendCIPData(styleContext, (attrList) =>
                    {
                        attrList.AddAttributeDwgSrc(styleItem);
                        if (styleContext.ObjectType != null) attrList.AddAttribute(Attributes.ObjectType, styleContext.ObjectType.Name);
                        var editor = AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                        // StartNewCommand is "true" only when an editor exists and is quiescent,
                        // that is, when no other command is running at this moment.
                        attrList.AddAttribute(Attributes.StartNewCommand, editor != null && editor.IsQuiescent ? "true" : "false");
                    });
                    cmd.Execute(styleItem.ObjectId);
                }
            }
        }
        protected override string ExeErrMsg()
        {
            return "Failed to execute command Add Object!";
        }
    }

    internal class ApplyStyleCommand : StyleCommandBase
    {
        protected override void Execute(StyleContext styleContext, IDataItem styleItem)
        {
            // Unlike AddObject, applying has no AllowAddingObject check and sends no
            // StartNewCommand attribute.
            using (var cmd = styleContext.GetApplyingCommand())
            {
                if (cmd != null)
                {
                    SendCIPData(styleContext, (attrList) =>
                    {
                        attrList.AddAttributeDwgSrc(styleItem);
                        if(styleContext.ObjectType != null) attrList.AddAttribute(Attributes.ObjectType, styleContext.ObjectType.Name);
                    });
                    cmd.Execute(styleItem.ObjectId);
                }
            }
        }

        protected override string ExeErrMsg()
        {
            return "Failed to execute command Apply Style!";
        }
    }

    internal class CIPStyleCommandSet
    {
        public CIPStyleCommandSet(string cipWaypoint)
        {
            // Control names are fixed per action, so the three sets differ only in their waypoint.
            Import = new ImportStylesCommand() { CIPControlName = "Import Styles", CIPWaypoint = cipWaypoint };
            Apply = new ApplyStyleCommand() { CIPControlName = "Apply Style", CIPWaypoint = cipWaypoint };
            AddObject = new AddObjectCommand() { CIPControlName = "Add Object", CIPWaypoint = cipWaypoint };
        }

        public ICommand Import { get; private set; }
        public ICommand Apply { get; private set; }
        public ICommand AddObject { get; private set; }
    }
}
