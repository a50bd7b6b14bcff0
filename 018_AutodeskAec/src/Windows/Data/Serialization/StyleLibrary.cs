/*
 * Root object of the metadata XAML, holding the list of StyleFile records as its content.
 */
using System;
using System.ComponentModel;


namespace Autodesk.Aec.Windows.Data.Serialization
{
 
    [System.Windows.Markup.ContentProperty("Files")]
    public class StyleLibrary
    {
        internal StyleLibrary(StyleFileDataList styleFiles)
        {
            // A null list is rejected; XamlReader uses the parameterless constructor instead.
            if (styleFiles == null)
                throw new NotSupportedException();
            this.Files = styleFiles;
        }

        public StyleLibrary()
        {
            this.Files = new StyleFileDataList();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StyleFileDataList Files { get; private set; }

    }
}
