/*
 * Holds the list of content library settings, loads it from XML elements named Default and
 * ObjectClass or from XAML, and saves it back as XAML. Item paths are stored relative to the
 * settings file: loading turns "." and ".\" prefixes into absolute paths under the file's folder,
 * and SaveAs turns that folder back into ".". GetSetting and UpdateSetting read and write the
 * per-class entry, and Default entries serve as the fallback.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Windows.Markup;
using System.Xml.Linq;
using System.ComponentModel;


namespace Autodesk.Aec.Windows.ContentLibrary.Data
{
    [ContentProperty("Settings")]
    public class ContentLibrarySettingSet
    {
        public ContentLibrarySettingSet()
        {
            this.Settings = new List<IContentLibrarySetting>();
        }

        /// <summary>
        /// Any exception, including a missing attribute on one item, makes the whole load return
        /// null. Default settings are added before ObjectClass ones, and each Default takes
        /// bIsForACAObjects.
        /// </summary>
        internal static ContentLibrarySettingSet LoadXml(string xmlFile, bool bIsForACAObjects)
        {
            try
            {
                var xDocument = XDocument.Load(xmlFile);
                var root = xDocument.Root;
                if (root == null)
                    return null;

                var deserContent = new ContentLibrarySettingSet();
                foreach (var element in root.Elements("Default"))
                    deserContent.Settings.Add(DefaultSetting.CreateFrom(element, bIsForACAObjects));

                foreach (var element in root.Elements("ObjectClass"))
                    deserContent.Settings.Add(ObjectClassSetting.CreateFrom(element));

                string referencPath = Directory.GetParent(xmlFile).FullName;
                deserContent.UpdatePathContent(referencPath);
                return deserContent;
            }
            catch (Exception)
            { }

            return null;
        }

        /// <summary>
        /// If the XAML root is not a ContentLibrarySettingSet, the as-cast gives null and the next
        /// call throws; the catch turns that into a null result.
        /// </summary>
        internal static ContentLibrarySettingSet LoadXaml(string xamlFile)
        {
            try
            {
                ContentLibrarySettingSet deserSettings;

                using (FileStream fs = File.OpenRead(xamlFile))
                {
                    deserSettings = System.Windows.Markup.XamlReader.Load(fs, XmlParserContext) as ContentLibrarySettingSet;
                }

                string referencPath = Directory.GetParent(xamlFile).FullName;
                deserSettings.UpdatePathContent(referencPath);
                return deserSettings;
            }
            catch (Exception)
            { }

            return null;
        }

        /// <summary>
        /// With a reference path of C:\Lib, "." becomes C:\Lib and ".\Doors" becomes C:\Lib\Doors.
        /// Any other path is left as it is.
        /// </summary>
        private void UpdatePathContent(string referencePath)
        {
            foreach (var setting in this.Settings)
            {
                foreach (ContentLibraryItem item in setting.LibraryItems)
                {
                    string path = item.Path;
                    if (path == ".")
                        item.Path = referencePath;
                    else if (path.StartsWith(@".\", StringComparison.Ordinal))
                        item.Path = Path.Combine(referencePath, path.Substring(2));
                }
            }
        }

        private static System.Windows.Markup.ParserContext mXmlParserContext;
        /// <summary>
        /// The context is built once and reused. Its type mapper maps the empty XML namespace to
        /// this type's namespace and assembly, so settings XAML can name these types without a
        /// prefix.
        /// </summary>
        internal static ParserContext XmlParserContext
        {
            get
            {
                if (mXmlParserContext == null)
                {

                    mXmlParserContext = new System.Windows.Markup.ParserContext();

                    Type type = typeof(ContentLibrarySettingSet);
                    mXmlParserContext.XamlTypeMapper = new System.Windows.Markup.XamlTypeMapper(new String[0]);
                    mXmlParserContext.XamlTypeMapper.AddMappingProcessingInstruction(
                        string.Empty,
                        type.Namespace,
                        type.Assembly.GetName().Name);

                }
                return mXmlParserContext;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IList<IContentLibrarySetting> Settings { get; private set; }

        /// <summary>
        /// A matching ObjectClassSetting is returned as it is, so callers edit the stored object.
        /// Otherwise a new setting for className is returned that is not stored in the set. It
        /// holds the items of the last applicable DefaultSetting met in list order, because
        /// ResetItems clears before adding, or no items if none applies.
        /// </summary>
        public IContentLibrarySetting GetSetting(string className)
        {
            var objSetting = new ObjectClassSetting() { ClassName = className };
            foreach (IContentLibrarySetting setting in this.Settings)
            {
                if (setting.isApplicableFor(className))
                {
                    if (setting is ObjectClassSetting)
                        return setting;
                    else if (setting is DefaultSetting)
                        objSetting.ResetItems(setting.LibraryItems);
                }
            }
            return objSetting;
        }

        /// <summary>
        /// Copies the items into the first ObjectClassSetting with the same ClassName and skips any
        /// DefaultSetting that applies. With no such entry, the passed object itself is appended,
        /// so later changes to it show in this set.
        /// </summary>
        public void UpdateSetting(ObjectClassSetting objSetting)
        {
            if (objSetting == null) return;
            foreach (IContentLibrarySetting setting in this.Settings)
            {
                if (setting.isApplicableFor(objSetting.ClassName))
                {
                    ObjectClassSetting ocSetting = setting as ObjectClassSetting;
                    if (ocSetting != null)
                    {
                        ocSetting.ResetItems(objSetting.LibraryItems);
                        return;
                    }
                }
            }

            this.Settings.Add(objSetting);
        }

        public void SaveAs(string filePath)
        {
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                using (StringWriter strWritter = new StringWriter(strBuilder))
                {
                    System.Windows.Markup.XamlWriter.Save(this, strWritter);
                }
                // Every occurrence of the folder path in the XAML text is replaced, so
                // C:\Lib\Doors is written as .\Doors. That is the form UpdatePathContent expands
                // on load.
                string referencePath = Directory.GetParent(filePath).FullName;
                if (!string.IsNullOrEmpty(referencePath))
                {
                    strBuilder.Replace(referencePath, ".");
                }
                using (StreamWriter strWritter = File.CreateText(filePath))
                {
                    strWritter.Write(strBuilder.ToString());
                }
            }
            catch (Exception)
            {}
        }
    }
}
