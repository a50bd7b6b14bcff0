/*
 * Records one style file by path, Id and LastWriteTimeUtc, and caches its style dictionaries in a
 * XAML file named after the Id in the cache folder. Dictionaries are loaded on first request and
 * created on demand. Save writes them back when LastWriteTimeUtc is newer than that file. Changes
 * from the dictionaries this class creates move LastWriteTimeUtc forward through
 * DictionaryDataUpdated. The lock guards the dictionary list between callers and Save.
 */
using System;
using IO = System.IO;
using System.Windows.Markup;
using System.Collections.Generic;

using Win = System.Windows;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Windows.Data.Serialization
{ 
    public class StyleFile : StyleDataBase
    {        
        public StyleFile()
        { }

        public DateTime LastWriteTimeUtc { get; set; }

        public string FullPath { get; set; }

        private StyleDictionaryList mDictionaries;
        private object mDictionariesLocker = new object();

        internal IDictionaryData GetStyleDictionary(string dictName, bool bCreate)
        {
            lock (this.mDictionariesLocker)
            {
                // A failed load falls back to an empty list carrying this file's path, so the
                // lookup below always has a list.
                if (this.mDictionaries == null &&
                    !this.TryLoadFromCacheFile(out this.mDictionaries))
                {
                    this.mDictionaries = new StyleDictionaryList()
                    {
                        FullPath = this.FullPath,
                    };
                }

                foreach (StyleDictionary dict in this.mDictionaries)
                {
                    // Names are compared with ==, which is exact and case-sensitive.
                    if (dict.Name == dictName)
                        return dict;
                }

                if (!bCreate)
                    return null;

                var dictData = new StyleDictionary()
                {
                    Id = Guid.NewGuid(),
                    Name = dictName
                };
                dictData.DataUpdated += new EventHandler(this.DictionaryDataUpdated);
                this.mDictionaries.Add(dictData);
                return dictData;
            }
        }

        void DictionaryDataUpdated(object sender, EventArgs e)
        {
            this.LastWriteTimeUtc = DateTime.UtcNow;
        }

        internal void Save()
        {
            lock (this.mDictionariesLocker)
            {
                if (!this.NeedsToSave)
                    return;
                
                string guidFilePath = this.GuidFilePath;
                // NeedsToSave has already required the file to be missing or older, so an existing
                // file is deleted here. This clears old bytes that OpenWrite would not truncate.
                if (IO.File.Exists(guidFilePath) &&
                    IO.File.GetLastWriteTimeUtc(guidFilePath) < this.LastWriteTimeUtc)
                {
                    IO.File.Delete(guidFilePath);
                }

                using (IO.FileStream fs = IO.File.OpenWrite(guidFilePath))
                {
                    XamlWriter.Save(this.mDictionaries, fs);
                    fs.Close();
                }
                // Taking the file's own time makes NeedsToSave false afterwards and lets the <=
                // check in TryLoadFromCacheFile accept the file next time.
                this.LastWriteTimeUtc = IO.File.GetLastWriteTimeUtc(guidFilePath);
            }
        }

        private string GuidFilePath
        {
            get
            {
                string filename = string.Format("{0}.xaml", this.Id.ToString());
                return SerializationUtil.GetCacheFileFullPath(filename);
            }
        }

        /// <summary>
        /// Tries the Id file first, then a file named after FullPath's name without extension plus
        /// .xaml, for example Door.xaml for C:\Lib\Door.dwg, which as a relative path resolves
        /// against the current directory. A file is used only if it is not newer than
        /// LastWriteTimeUtc: with 10:00 recorded, a file from 10:00 loads and one from 10:05 is
        /// skipped.
        /// </summary>
        private bool TryLoadFromCacheFile(out StyleDictionaryList dictDataList)
        {
            dictDataList = null;

            string filePath = null;
            if ((IO.File.Exists(filePath = this.GuidFilePath) ||
                 IO.File.Exists(filePath = string.Format("{0}.xaml", IO.Path.GetFileNameWithoutExtension(this.FullPath)))) &&
                IO.File.GetLastWriteTimeUtc(filePath) <= this.LastWriteTimeUtc)
            {
                using (IO.FileStream fs = IO.File.Open(filePath, IO.FileMode.Open, IO.FileAccess.Read, IO.FileShare.ReadWrite))
                {
                    dictDataList = XamlReader.Load(fs) as StyleDictionaryList;
                    fs.Close();
                }
            }

            return dictDataList != null;
        }

        private bool NeedsToSave
        {
            get
            {
                // If nothing has been loaded or created, there is nothing to write.
                if (this.mDictionaries == null || this.mDictionaries.Count <= 0)
                    return false;

                string guidFilePath = this.GuidFilePath;
                return !IO.File.Exists(guidFilePath) ||
                        IO.File.GetLastWriteTimeUtc(guidFilePath) < this.LastWriteTimeUtc;
            }
        }
    }

    public class StyleFileDataList : List<StyleFile>
    {
        public StyleFileDataList()
        { }

        public StyleFileDataList(IEnumerable<StyleFile> collection)
            : base(collection)
        { }

    }
}
