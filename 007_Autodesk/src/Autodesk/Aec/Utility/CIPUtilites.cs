/*
 * String constants that name interaction kinds and attribute keys, plus a simple name/value pair.
 * Each constant's value is the same text as its field name.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.Aec.Utility
{
    public class CIPUtilites
    {
        #region WayPoints
        /// <summary>
        /// Names for kinds of user interaction with a control, such as a button press, a context
        /// menu, a drag-and-drop or a double click.
        /// </summary>
        public class WayPoints
        {
            public static readonly string Button = "Button";
            public static readonly string Combobox = "Combobox";
            public static readonly string Checkbox = "Checkbox";
            public static readonly string Textbox = "Textbox";
            public static readonly string Contextmenu = "Contextmenu";
            public static readonly string Radiobutton = "Radiobutton";
            public static readonly string Dragdrop = "Dragdrop";
            public static readonly string DoubleClick = "DoubleClick";
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Names for attribute keys: the dialog and control involved, a control's boolean or option
        /// value, a drag-and-drop source, target and detail, object and style types, an item count,
        /// and the start of a new command.
        /// </summary>
        public class Attributes
        {
            public static readonly string DialogName = "DialogName";
            public static readonly string ControlName = "ControlName";
            public static readonly string ControlBooleanValue = "ControlBooleanValue";
            public static readonly string ControlOptionname = "ControlOptionname";
            public static readonly string DragdropSource = "DragdropSource";
            public static readonly string DragdropTarget = "DragdropTarget";
            public static readonly string DragdropDetail = "DragdropDetail";
            public static readonly string ObjectType = "ObjectType";
            public static readonly string StyleType = "StyleType";
            public static readonly string ItemsCount = "ItemsCount";
            public static readonly string StartNewCommand = "StartNewCommand";
        }
        #endregion

        /// <summary>
        /// One attribute as a name/value pair. Both fields are null in a default instance.
        /// </summary>
        public struct CIPAttribute
        {
            public string Name;
            public string Value;
        }
    }
}
