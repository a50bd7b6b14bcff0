/*
 * Entry point of the comparison. It sorts each input path into one of these kinds: folder, zip,
 * CUI/CUIX, PGP, AWS, ATC or ordinary file. It then hands both paths to the matching specialised
 * comparer. The chosen comparer's result is wrapped in one CPCompareResult, which forwards IsSame
 * and XML dumping to it. Compare picks the comparer from the base path alone; IsCompareArgValid is
 * the check that both paths exist and are of the same kind. PrintCompareErrorMessage supplies
 * usage text.
 */
using System;
using System.Collections.Specialized;
using System.IO;

namespace Autodesk.AutoCAD.ADMigrator
{
    public class CPCompare : ICompare
    {
        /// <summary>
        /// These are the input kinds that GetInputType returns. Invalid means the path is neither
        /// an existing directory nor an existing file.
        /// </summary>
        public enum CompareType
        {
            Invalid,
            Zip,
            Folder,
            NormalFile,
            CUI,
            CUIX,
            PGP,
            AWS,
            ATC
        }
        #region 私有数据段

        private string m_baselocation;
        private string m_reflocation;

        /// <summary>
        /// This is created once per CPCompare, and each Compare call replaces its inner result. The
        /// same wrapper object is therefore returned on every call.
        /// </summary>
        private CPCompareResult m_result = new CPCompareResult();
        #endregion

        #region 构造函数
        public CPCompare(string baseLoation, string refLocation)
        {
            m_baselocation = baseLoation;
            m_reflocation = refLocation;
        }
        #endregion
        public bool IsCompareArgValid()
        {
            CompareType baseType = GetInputType(m_baselocation);
            CompareType refType = GetInputType(m_reflocation);
            // A path that does not exist yields Invalid, so a missing input fails here instead of
            // in a comparer's constructor.
            if ((baseType == CompareType.Invalid) || (refType == CompareType.Invalid))
                return false;
            // Mixed kinds are rejected. For example, a.zip against b.cuix gives Zip against CUI
            // and returns false, and so does a folder against a file.
            if (baseType != refType)
                return false;
            return true;
        }


        #region ICompare 成员

        public ICompareResult Compare()
        {
            CompareType baseType = GetInputType(m_baselocation);
            ICompareResult actureResult = null;
            // Only the base path's type drives the dispatch. If the reference path is of another
            // kind, the chosen comparer receives it anyway.
            switch (baseType)
            {
                case CompareType.Zip:
                    CPZipCompare zipCompare = new CPZipCompare(m_baselocation,m_reflocation);
                    actureResult = zipCompare.Compare();
                
                    break;
                case CompareType.NormalFile:
                    CPCommonFileCompare fileCompare = new CPCommonFileCompare(m_baselocation, m_reflocation);
                    actureResult = fileCompare.Compare();

                    break;

                case CompareType.Folder:
                    CPFolderCompare folderCompare = new CPFolderCompare(m_baselocation, m_reflocation);
                    actureResult = folderCompare.Compare();
                    break;

                case CompareType.PGP:
                    CPPgpCompare pgpCompare = new CPPgpCompare(m_baselocation, m_reflocation);
                    actureResult = pgpCompare.Compare();
                    break;

                case CompareType.AWS:
                    CPXmlCompare awsCompare = new CPXmlCompare(m_baselocation, m_reflocation,CPXmlCompare.XmlType.AWS);
                    actureResult = awsCompare.Compare();
                    break;

                case CompareType.ATC:
                    CPXmlCompare atcCompare = new CPXmlCompare(m_baselocation, m_reflocation, CPXmlCompare.XmlType.ATC);
                    actureResult = atcCompare.Compare();
                    break;

                case CompareType.CUI:
                // CUI and CUIX share one comparer, which loads both paths through
                // CustomizationSection.
                case CompareType.CUIX:
                    CPCuiFileCompare cuiCompare = new CPCuiFileCompare(m_baselocation, m_reflocation);
                    actureResult = cuiCompare.Compare();
                    break;

                // Only Invalid reaches this branch, so comparing a missing base path throws
                // NotImplementedException.
                default:
                    throw new NotImplementedException();
            }

            // The wrapper keeps only the latest inner result, and both IsSame and the XML output
            // go through it.
            this.m_result.m_actureResult = actureResult;
            return this.m_result;
                    
        }

        #endregion

        /// <summary>
        /// Classifies a path by existence first and by extension second. Extensions are matched
        /// without regard to case, because the path is lowercased before each EndsWith.
        /// </summary>
        public static CompareType GetInputType(string location)
        {


            // Directories are checked before files, so a folder whose name ends in .zip is still
            // treated as Folder.
            if (Directory.Exists(location))
            {
                return CompareType.Folder;
            }
            else if (File.Exists(location))
            {
                // Only the ending matters. For example, B.ZIP becomes Zip, while a file with an
                // unlisted ending such as .txt falls through to NormalFile.
                if (location.ToLower().EndsWith(".zip"))
                {
                    return CompareType.Zip;
                }
                else if(location.ToLower().EndsWith(".cui"))
                {
                    return CompareType.CUI;
                }
                else if (location.ToLower().EndsWith(".cuix"))
                {
                    return CompareType.CUIX;
                }
                else if (location.ToLower().EndsWith(".pgp"))
                {
                    return CompareType.PGP;
                }
                else if (location.ToLower().EndsWith(".aws"))
                {
                    return CompareType.AWS;
                }
                else if (location.ToLower().EndsWith(".atc"))
                {
                    return CompareType.ATC;
                }
                else
                {
                    return CompareType.NormalFile;
                }
            }
            else
            {
                // Either the path names nothing on disk, or it is neither a directory nor a file.
                return CompareType.Invalid;
            }
        }

        /// <summary>
        /// Returns usage lines describing the accepted argument forms. It only builds the text and
        /// prints nothing itself.
        /// </summary>
        public static StringCollection PrintCompareErrorMessage()
        {
            StringCollection messages = new StringCollection();
            messages.Add("Args format error, the CPCompare can compare 2 zip files, 2 folders or 2 files");
            messages.Add("sample: CPCompare c:\\base.zip c:\\ref.zip out.xml[optional]");
            messages.Add("CPCompare c:\\temp\\baseFolder c:\\temp\\reffolder out.xml[optional]");
            messages.Add("CPCompare c:\\temp\\baseFile c:\\temp\\refFile out.xml[optional]");
            messages.Add("CPCompare c:\\temp\\baseFile.cuix c:\\temp\\refFile.cuix out.xml[optional]");
            messages.Add("CPCompare c:\\temp\\baseFile.pgp c:\\temp\\refFile.pgp out.xml[optional]");
  
            return messages;
        }
    }

}
