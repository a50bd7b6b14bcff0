using System;
using System.Collections.Specialized;
using Autodesk.AutoCAD.AcZipInterface;
using System.IO;

//
// Provides a convenient, higher level class for extracting files
// out of a zip archive file using AcZipInterface COM object
//
namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Extracts entries from a zip through ZipInterface into one shared temp folder.
    /// </summary>
    public class ZipExtractUtil
    {
        public class ExtractResult
        {
            #region Public members

            /// <summary>
            /// A collection of file paths that were not extracted successfully.
            /// </summary>
            public StringCollection FailedExtractFiles { get; set; }
           
            /// <summary>
            /// A collection of file paths that were extracted out of the zip file.
            /// </summary>
            public StringCollection ExtractedFiles { get; set; }

            #endregion

            #region Constructor
            public ExtractResult()
            {
                ExtractedFiles = new StringCollection();
                FailedExtractFiles = new StringCollection();
            }
            #endregion

            #region Public properties
            public bool ContainsErrors
            {
                get
                {
                    // Any single failed entry marks the whole result as containing errors.
                    return FailedExtractFiles.Count > 0;
                }
            }
            #endregion
        }
        #region Public consts

        // Subfolder under Windows Temp folder. The subfolder will be created if it does
        // not exist.
        private const string ExtractionSubFolder = @"AdMigExtraction";

        public static readonly string ExtractDir;

        #endregion

        #region All methods are static
        /// <summary>
        /// Runs once, on first use of the type. CreateDirectory does nothing if the folder already
        /// exists, and any I/O failure here surfaces as TypeInitializationException.
        /// </summary>
        static ZipExtractUtil()
        {
            // Files are extracted to the subfolder AdMigExtraction
            //
            DirectoryInfo adMigrateExtractDi =
                Directory.CreateDirectory(Path.GetTempPath() + ExtractionSubFolder);

            ExtractDir = adMigrateExtractDi.FullName;
        }
        /// <summary>
        /// The two result lists together hold exactly one entry for each input.
        /// </summary>
        public static ExtractResult ExtractFiles(ZipInterface zipInt,
            StringCollection filesToExtract)
        {
            ExtractResult result = new ExtractResult();

            foreach (string fileToExtract in filesToExtract)
            {
                string destFile = ExtractFile(zipInt, fileToExtract);
                if (!String.IsNullOrEmpty(destFile))
                    result.ExtractedFiles.Add(destFile);
                else
                    result.FailedExtractFiles.Add(fileToExtract);
            }

            return result;
        }

        /// <summary>
        /// Extract file from zip file with zipInt
        /// </summary>
        /// <param name="zipInt">Client of AcZipInterface object</param>
        /// <param name="fileToExtract">A file path that needs to be extracted</param>
        /// <returns>Full path name of the extracted file if successful. Empty string otherwise</returns>
        public static string ExtractFile(ZipInterface zipInt, string fileToExtract)
        {
            // The root is removed so the entry name matches the archive's relative layout;
            // "C:\a\b.txt" becomes "a\b.txt".
            string unextractedPath = RemovePathRoot(fileToExtract);
            try
            {
                // 1 = overwrite the extracted file
                // 0 = do not overwrite the extracted file
                //
                if (zipInt.unzipFile(unextractedPath, ExtractDir, 1 /*overwrite*/) == 0)
                {
                    // The extracted file keeps its relative subpath under ExtractDir. Files with
                    // the same relative path overwrite one another.
                    return ExtractDir + @"\" + unextractedPath;
                }
            }
            catch (Exception)
            {
                return String.Empty;
            }

            return String.Empty;
        }

        /// <summary>
        /// Remove the root portion of a path and return a file path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static string RemovePathRoot(string path)
        {
            string root = Path.GetPathRoot(path);
            if ((root != null) && (root.Length > 0))
            {
                return path.Substring(root.Length);
            }
            else
                return path;
        }
        #endregion
    }
}
