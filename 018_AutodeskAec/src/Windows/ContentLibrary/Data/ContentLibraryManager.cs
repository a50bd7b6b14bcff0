/*
 * Singleton that serves content library settings by style class name. GetFiler picks one of two
 * filers, creates absent settings files on every call, and returns the filer. GetContentSetting
 * and GetContentFiles then read the settings XAML fresh from disk on each request.
 * SaveContentSetting writes an updated class setting back to the settings file, and optionally to
 * the default file, and raises ContentLibraryChanged.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Windows.ContentLibrary.Data
{
    internal class ContentLibraryManager : IContentLibraryManager, Aec.Windows.Data.IContentLibraryManager
    {
        static ContentLibraryManager()
        {
            ACAFiler = new ACAContentLibraryFiler();
            MEPFiler = new MEPContentLibraryFiler();
            Manager = new ContentLibraryManager();
        }

        public static ContentLibraryManager Manager { get; private set; }
        private ContentLibraryManager() { }

        private static ContentLibraryFiler ACAFiler { get; set; }
        private static ContentLibraryFiler MEPFiler { get; set; }

        private ContentLibraryFiler GetFiler(string className)
        {
            bool bIsMEPClass = Autodesk.Aec.Windows.Data.Utilites.IsMEPStyleClass(className);
            ContentLibraryFiler filer = bIsMEPClass ? MEPFiler : ACAFiler;
            // If the MEP filer has a blank ProfileDirectory, every class, MEP or not, is routed to
            // the ACA filer.
            if (string.IsNullOrWhiteSpace(MEPFiler.ProfileDirectory))
            {
                filer = ACAFiler;
            }

            // Runs on each lookup, so settings files removed while running are recreated on the
            // next call.
            ValidateSettingFiles(bIsMEPClass, filer);
            return filer;
        }

        private void ValidateSettingFiles(bool bIsMEPClass, ContentLibraryFiler filer)
        {
            try
            {
                //Use default XML file shipped with the product to create default setting file.
                //The default setting XAML file is MachineSpecific, Created on first-run.
                if (!System.IO.File.Exists(filer.DefaultSettingFile) && System.IO.File.Exists(filer.OriginalXmlFile))
                {
                    var defaultSetting = ContentLibrarySettingSet.LoadXml(filer.OriginalXmlFile, !bIsMEPClass);
                    if (defaultSetting != null)
                    {
                        defaultSetting.SaveAs(filer.DefaultSettingFile);
                    }
                }

                // Follows the seeding step above, so a first call that finds only the XML ends
                // with both the default and the working file created.
                if (!System.IO.File.Exists(filer.SettingFile) && System.IO.File.Exists(filer.DefaultSettingFile))
                {
                    // Copy without overwrite is enough because the target was just checked absent;
                    // any IO failure lands in the empty catch and leaves the files as they were.
                    System.IO.File.Copy(filer.DefaultSettingFile, filer.SettingFile);
                }
            }
            catch (Exception)
            {
            }
        }

        public string GetProfileDirectory(string styleClassName)
        {
            return this.GetFiler(styleClassName).ProfileDirectory;
        }

        #region IContentLibraryManager Members

        public event Aec.Windows.Data.ContentLibraryChangedEventHandler ContentLibraryChanged;

        public IEnumerable<string> GetContentFiles(string styleClassName)
        {
            var setting = GetContentSetting(styleClassName, false);
            // A null setting from GetContentSetting gives null here, not an empty sequence.
            if (setting == null) return null;
            return setting.GetContentFiles();
        }

        public IContentLibrarySetting GetContentSetting(string styleClassName, bool bFromDefault)
        {
            var filer = GetFiler(styleClassName);
            // bFromDefault selects the default file instead of the working one; nothing is cached,
            // so each call reads the file again.
            ContentLibrarySettingSet settingSet = ContentLibrarySettingSet.LoadXaml(bFromDefault ? filer.DefaultSettingFile : filer.SettingFile);
            if (settingSet != null) return settingSet.GetSetting(styleClassName);
            return null;
        }

        public void SaveContentSetting(IContentLibrarySetting setting, bool bSaveAsDefault)
        {
            var objClassSetting = setting as ObjectClassSetting;
            // Only ObjectClassSetting is handled; any other implementation returns without saving
            // or raising the event.
            if (objClassSetting == null) return;
            
            ContentLibraryFiler filer = GetFiler(objClassSetting.ClassName);
            ContentLibrarySettingSet settingSet = ContentLibrarySettingSet.LoadXaml(filer.SettingFile);
            if (settingSet != null)
            {
                settingSet.UpdateSetting(objClassSetting);
                settingSet.SaveAs(filer.SettingFile);
            }

            // The default file is updated in addition to the working file, never instead of it.
            if (bSaveAsDefault)
            {
                settingSet = ContentLibrarySettingSet.LoadXaml(filer.DefaultSettingFile);
                if (settingSet != null)
                {
                    settingSet.UpdateSetting(objClassSetting);
                    settingSet.SaveAs(filer.DefaultSettingFile);
                }
            }

            // Raised even when neither file could be loaded, passing the class name to
            // subscribers.
            NotifyChange(objClassSetting.ClassName);
        }
        #endregion

        private void NotifyChange(string className)
        {
            if (ContentLibraryChanged != null)
            {
                ContentLibraryChanged(this, new Aec.Windows.Data.ContentLibraryChangedEventArgs(className));
            }
        }
    }
}
