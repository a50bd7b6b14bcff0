/*
 * Turns the XML elements of a content library into item objects: a Drawing element becomes a
 * single-file item, and a Folder element becomes a directory item with an optional subfolder flag.
 * The generic CreateFrom in the base class makes the instance and hands it to a callback that
 * fills its properties from the element, so each caller only supplies the property-setting step.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace Autodesk.Aec.Windows.ContentLibrary.Data
{
    public class ContentXmlBase
    {
        protected delegate void SetPropertiesFunc<T>(T instance) where T : ContentXmlBase, new();

        /// <summary>
        /// Returns null for a null element without calling func. Otherwise func runs once on a new
        /// instance made with the parameterless constructor.
        /// </summary>
        protected static T CreateFrom<T>(XElement xElement, SetPropertiesFunc<T> func) where T : ContentXmlBase, new()
        {
            if (xElement == null)
            {
                return default(T);
            }

            var instance = new T();
            func(instance);
            return instance;
        }
    }

    public abstract class ContentLibraryItem : ContentXmlBase
    {
        internal static ContentLibraryItem CreateFrom(XElement xElement)
        {
            if (xElement == null)
                return null;

            // The choice rests on the local name only, so the element's namespace is ignored. Any
            // other name yields null.
            string itemType = xElement.Name.LocalName;
            if (itemType == "Drawing")
            {
                return ContentXmlBase.CreateFrom(xElement, (ContentLibraryDrawing drawing) =>
                {
                    // A Drawing without a file attribute throws here, and LoadXml in the setting
                    // set catches that, so the whole load returns null.
                    drawing.Path = xElement.Attribute("file").Value;
                });
            }
            else if (itemType == "Folder")
            {
                return ContentXmlBase.CreateFrom(xElement, (ContentLibraryFolder folder) =>
                {
                    folder.Path = xElement.Attribute("path").Value;
                    // When includeSubfolder is missing, the false set by the constructor stays.
                    // When it is present, its text goes through XAttribute's bool conversion.
                    XAttribute attr = xElement.Attribute("includeSubfolder");
                    if (attr != null)
                        folder.IsSubFoldersIncluded = (bool)attr;
                });
            }
            else
                return null;
        }

        public string Path { get; set; }

        public abstract string DisplayName { get; }
        public abstract string DisplayPath { get; }

    }

    public class ContentLibraryDrawing : ContentLibraryItem, IContentLibraryItem
    {
        public bool IsFolder
        {
            get { return false; }
        }

        public bool IsSubFoldersIncluded
        {
            get { return false; }
        }

        public override string DisplayName
        {
            // For C:\Lib\Door.dwg this gives Door.dwg.
            get { return System.IO.Path.GetFileName(this.Path); }
        }

        public override string DisplayPath
        {
            get { return this.Path; }
        }
    }

    public class ContentLibraryFolder : ContentLibraryItem, IContentLibraryItem
    {
        public ContentLibraryFolder()
        {
            this.IsSubFoldersIncluded = false;
        }

        public bool IsFolder
        {
            get { return true; }
        }

        public bool IsSubFoldersIncluded { get; set; }

        /// <summary>
        /// For C:\Lib\Doors the display name is Doors and the display path is the parent folder,
        /// C:\Lib.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                var folder = new DirectoryInfo(this.Path);
                return folder.Name;
            }
        }

        public override string DisplayPath
        {
            get
            {
                return Directory.GetParent(this.Path).FullName;
            }
        }

    }

}
