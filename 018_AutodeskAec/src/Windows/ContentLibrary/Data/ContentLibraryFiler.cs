/*
 * Builds full paths to a profile's setting files by joining one root directory with each file
 * name, both supplied by a subclass. Path.Combine returns the file name alone when that name is
 * already rooted.
 */
using System.IO;

namespace Autodesk.Aec.Windows.ContentLibrary.Data
{
    internal abstract class ContentLibraryFiler
    {
        public string DefaultSettingFile
        {
            get { return Path.Combine(this.ProfileRootDirectory, this.DefaultSettingFileName); }
        }

        public string SettingFile
        {
            get { return Path.Combine(this.ProfileRootDirectory, this.SettingFileName); }
        }

        public string OriginalXmlFile
        {
            get { return Path.Combine(this.ProfileRootDirectory, this.OrignalXmlFileName); }
        }

        public string ProfileDirectory
        {
            get { return this.ProfileRootDirectory; }
        }

        /// <summary>
        /// ProfileDirectory returns this root unchanged, and the three file path properties are
        /// built on it.
        /// </summary>
        protected abstract string ProfileRootDirectory { get; }
        protected abstract string OrignalXmlFileName { get; }
        protected abstract string SettingFileName { get; }
        protected abstract string DefaultSettingFileName { get; }
    }
}
