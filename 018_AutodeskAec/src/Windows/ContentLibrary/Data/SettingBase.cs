/*
 * Base for content library settings. It holds the observable list of items, fills it from an
 * element's children, and expands it into the sorted set of drawing files the items refer to.
 * Subclasses supply their own properties through the callback given to CreateFrom and say which
 * class group they cover through IsMEPObjectClass.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Aec.Windows.ContentLibrary.Data
{
    public abstract class SettingBase : ContentXmlBase
    {
        protected SettingBase()
        {
            this.LibraryItems = new ObservableCollection<IContentLibraryItem>();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ICollection<IContentLibraryItem> LibraryItems
        {
            get;
            private set;
        }

        /// <summary>
        /// The list is cleared first, so a null items argument leaves it empty. The same item
        /// objects are added, so they are shared with the source.
        /// </summary>
        internal void ResetItems(IEnumerable<IContentLibraryItem> items, string rootDirectory = null)
        {
            this.LibraryItems.Clear();

            if (items == null) return;
            foreach (IContentLibraryItem item in items)
            {
                this.LibraryItems.Add(item);
            }
        }

        /// <summary>
        /// A drawing item counts only when its file exists. A folder is searched, including its
        /// subfolders when IsSubFoldersIncluded is set. The SortedSet drops a path string reached
        /// twice, such as a drawing that is also inside a listed folder, and returns the paths
        /// sorted.
        /// </summary>
        public IEnumerable<string> GetContentFiles()
        {
            var contentList = new SortedSet<string>();
            foreach (IContentLibraryItem itemItem in this.LibraryItems)
            {
                string videPath = itemItem.Path;
                if (!itemItem.IsFolder)
                {
                    if (File.Exists(videPath))
                        contentList.Add(videPath);
                }
                else if (Directory.Exists(videPath))
                {
                    // A folder whose search throws adds nothing, and the other items are still
                    // processed.
                    try
                    {
                        // The ordinal EndsWith checks are case-sensitive, so of the names the
                        // wildcard lets through, only lower-case .dwt and .dwg names pass.
                        var searchFiles = from file in Directory.GetFiles(videPath, "*.dw?", itemItem.IsSubFoldersIncluded ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                                          where file.EndsWith(".dwt", StringComparison.Ordinal) || file.EndsWith(".dwg", StringComparison.Ordinal)
                                          select file;
                        if (searchFiles != null)
                        {
                            foreach (string file in searchFiles)
                            {
                                contentList.Add(file);
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }
            return contentList;
        }

        protected static T CreateFrom<T>(XElement xElement, SetPropertiesFunc<T> func) where T : SettingBase, new()
        {
            return ContentXmlBase.CreateFrom<T>(xElement, (T setting) =>
            {
                // The subclass callback runs before the child items are read.
                func(setting);
                foreach (var element in xElement.Elements())
                {
                    // Unknown child elements are skipped.
                    var item = ContentLibraryItem.CreateFrom(element) as IContentLibraryItem;
                    if (item != null)
                        setting.LibraryItems.Add(item);
                }
            });
        }

        protected abstract bool IsMEPObjectClass { get; }
    }    
}
