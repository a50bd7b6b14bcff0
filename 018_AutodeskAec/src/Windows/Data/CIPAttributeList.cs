using System.Collections.Generic;
using Autodesk.Aec.Utility;
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// The attributes of one logged style-browser action (see CIPUtilites.Attributes).
    /// </summary>
    internal class CIPAttributeList : List<CIPUtilites.CIPAttribute>
    {
        public void AddAttribute(string name, string value)
        {
            Add(new CIPUtilites.CIPAttribute { Name = name, Value = value });
        }

        /// <summary>
        /// The drawing the style comes from: a style file's path, else the file of the item's drawing.
        /// Nothing is added when neither is known.
        /// </summary>
        public void AddAttributeDwgSrc(IDataItem styleItem)
        {
            string source = null;
            if (styleItem is StyleItem)
            {
                source = (styleItem as StyleItem).FullPath;
            }
            else if (styleItem != null && styleItem.ObjectId.Database != null)
            {
                source = styleItem.ObjectId.Database.Filename;
            }
            if (!string.IsNullOrEmpty(source))
            {
                AddAttribute(CIPUtilites.Attributes.DragdropSource, source);
            }
        }
    }
}
