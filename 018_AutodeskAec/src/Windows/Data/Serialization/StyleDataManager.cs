/*
 * Keeps the map from style file paths to StyleFile records and persists it as
 * StyleFilesMetadata.xaml in the cache folder. The map is loaded from that file on first use.
 * GetStyleDictionary finds or creates the record for a path and passes the dictionary request on.
 * Save writes each file's own cache first and then the metadata, which is rewritten only if the
 * file's write time is older than mLastWriteTimeUtc.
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
    internal class StyleDataManager : IStyleLibraryManager
    {
        SortedList<string, StyleFile> mStyleFiles;
        static string MetadataFileName = SerializationUtil.GetCacheFileFullPath("StyleFilesMetadata.xaml", true);
        /// <summary>
        /// Time of the last change to the map. It starts at construction time and is moved back to
        /// the metadata file's time when entries are loaded.
        /// </summary>
        private DateTime mLastWriteTimeUtc;

        public StyleDataManager()
        {
            this.mLastWriteTimeUtc = DateTime.UtcNow;
        }

        public IDictionaryData GetStyleDictionary(string filePath, string dictName, bool bCreate)
        {
            // Keys are upper-cased, so C:\a.dwg and c:\A.DWG share one record.
            string mapKey = this.GetFileMapKey(filePath);
            StyleFile fileData;
            if (!this.StyleFiles.TryGetValue(mapKey, out fileData) && bCreate)
            {
                fileData = new StyleFile()
                {
                    Id = Guid.NewGuid(),
                    FullPath = filePath,
                    LastWriteTimeUtc = DateTime.UtcNow,
                };

                // A new record moves mLastWriteTimeUtc to now, which makes NeedsToSave true.
                this.StyleFiles[mapKey] = fileData;
                this.mLastWriteTimeUtc = DateTime.UtcNow;
            }
            
            if (fileData == null)
                return null;

            return fileData.GetStyleDictionary(dictName, bCreate);
        }
        
        /// <summary>
        /// Uses the field rather than StyleFiles, so a Save before any lookup writes nothing. The
        /// files are saved first, so any metadata written afterwards carries each file's updated
        /// LastWriteTimeUtc.
        /// </summary>
        public void Save()
        {
            if (this.mStyleFiles != null && this.mStyleFiles.Count > 0)
            {
                foreach (StyleFile sf in this.mStyleFiles.Values)
                {
                    sf.Save();
                }
            }
            
            if (this.NeedsToSave)
            {
                try
                {
                    // File.OpenWrite does not truncate, so the old metadata is deleted before
                    // writing. Any failure is swallowed.
                    if (IO.File.Exists(MetadataFileName))
                        IO.File.Delete(MetadataFileName);

                    using (IO.FileStream fs = IO.File.OpenWrite(MetadataFileName))
                    {
                        var dataFileList = new StyleFileDataList(this.mStyleFiles.Values);
                        var libData = new StyleLibrary(dataFileList);
                        XamlWriter.Save(libData, fs);
                        fs.Close();
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        private string GetFileMapKey(string filePath)
        {
            return filePath.ToUpper();
        }

        private SortedList<string, StyleFile> StyleFiles
        {
            get
            {
                if (this.mStyleFiles == null)
                {
                    this.mStyleFiles = new SortedList<string, StyleFile>();
                    // The empty map is assigned before reading, so a read that throws leaves an
                    // empty map that later calls reuse without reading again.
                    if (IO.File.Exists(MetadataFileName))
                    {
                        using (IO.FileStream fs = IO.File.Open(MetadataFileName, IO.FileMode.Open, IO.FileAccess.Read, IO.FileShare.ReadWrite))
                        {
                            StyleLibrary libData = XamlReader.Load(fs) as StyleLibrary;
                            if (libData != null)
                            {
                                foreach (StyleFile sfd in libData.Files)
                                {
                                    string mapKey = this.GetFileMapKey(sfd.FullPath);
                                    this.mStyleFiles[mapKey] = sfd;
                                }
                            }
                            fs.Close();
                        }
                        if (this.mStyleFiles.Count > 0)
                        {
                            // For example, metadata last written at 10:00 and loaded at 11:00 sets
                            // the time to 10:00, so NeedsToSave stays false until a record is
                            // added.
                            this.mLastWriteTimeUtc = IO.File.GetLastWriteTimeUtc(MetadataFileName);
                        }
                    }
                }
                return this.mStyleFiles;
            }
        }

        private bool NeedsToSave
        {
            get
            {
                if (this.mStyleFiles == null || this.mStyleFiles.Count <= 0)
                    return false;
                
                return !IO.File.Exists(MetadataFileName) ||
                        IO.File.GetLastWriteTimeUtc(MetadataFileName) < this.mLastWriteTimeUtc;
            }
        }
    }
}
