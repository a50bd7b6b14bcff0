using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// This class represents a log element
    /// </summary>
    public class SummaryReportLogElement
    {
        // Constructor
        public SummaryReportLogElement(
            LogOperation operation,
            SummaryReportLogCategory category,
            string message)
        {
            Operation = operation;
            Category = category;
            // A null message is stored as an empty string so later comparisons never see null.
            if (message == null)
            {
                Message = "";
            }
            else
            {
                Message = message;
            }
            
        }
        
        #region Properties

        // Operation property
        public LogOperation Operation
        {
            get;
            set;
        }

        // Category property
        public SummaryReportLogCategory Category
        {
            get;
            set;
        }

        // Message property
        public string Message
        {
            get;
            set;
        }

        #endregion
    }

    public class SummaryReportLogSectionData
    {
        // Dictionary of sections. Key is section, and value is the corresponding log elements
        public Dictionary<SummaryReportLogSection, List<SummaryReportLogElement>> DictLogElements
        {
            get;
            private set;
        }

        // Constructor
        public SummaryReportLogSectionData()
        {
            DictLogElements = new Dictionary<SummaryReportLogSection, List<SummaryReportLogElement>>();
        }

        // Add 
        public void AddXMLElement(
            SummaryReportLogSection section,
            LogOperation operation,
            SummaryReportLogCategory category,
            string message)
        {
            // check if the element with this (operation, category, message) already exists
            bool elementAlreadyExist = ContainsElement(
                section, operation, category, message);

            // An element matching operation, category and message in the same section is added
            // only once.
            if (elementAlreadyExist) return;

            SummaryReportLogElement logElement =
                new SummaryReportLogElement(operation, category, message);

            // Check if this section already exists
            if (DictLogElements.ContainsKey(section))
            {
                DictLogElements[section].Add(logElement);
            }
            else
            {
                List<SummaryReportLogElement> logElements = new List<SummaryReportLogElement>();
                logElements.Add(logElement);
                DictLogElements.Add(section, logElements);
            }
        }

        // Checks if log element with the given (operation, category, message) exists in the section
        public bool ContainsElement(SummaryReportLogSection section,
            LogOperation operation,
            SummaryReportLogCategory category,
            string message)
        {
            if (!DictLogElements.ContainsKey(section))
            {
                return false;
            }

            List<SummaryReportLogElement> logElements = DictLogElements[section];
            foreach (var logElement in logElements)
            {
                if ((logElement.Category == category) && (logElement.Operation == operation))
                {
                    // Messages are compared ignoring case in the current culture; a null message
                    // never counts as a duplicate.
                    if (message != null && logElement.Message.Equals(message, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }

    // Helpers class for Tool Palettes since they support multiple schemes
    public class SummaryReportToolPaletteLogSectionData
    {
        // Constructor
        public SummaryReportToolPaletteLogSectionData()
        {
            DictLogElements = new Dictionary<string, List<SummaryReportLogElement>>();
        }

        // Dictionary of Schemes. Key is scheme, and value is the corresponding log elements
        public Dictionary<string, List<SummaryReportLogElement>> DictLogElements
        {
            get;
            private set;
        }

        // Add 
        public void AddXMLElement(
            string schemeName,
            LogOperation operation,
            SummaryReportLogCategory category,
            string message)
        {
            SummaryReportLogElement logElement =
                new SummaryReportLogElement(operation, category, message);

            // Check if this section already exists
            if (DictLogElements.ContainsKey(schemeName))
            {
                DictLogElements[schemeName].Add(logElement);
            }
            else
            {
                List<SummaryReportLogElement> logElements = new List<SummaryReportLogElement>();
                logElements.Add(logElement);
                DictLogElements.Add(schemeName, logElements);
            }
        }
    }

    public class SummaryReportLogData
    {
        // General section before User scheme. "General" and "Printers" sections.
        public SummaryReportLogSectionData GeneralSections
        {
            get;
            set;
        }

        // Profiles two sections: "StartProfiles" and "MigratedFiles" per profile
        public Dictionary<string, SummaryReportLogSectionData> DictProfileSections
        {
            get;
            private set;
        }

        // ToolPalettes sections per profile per scheme
        public Dictionary<string, SummaryReportToolPaletteLogSectionData> DictToolPaletteSections
        {
            get;
            private set;
        }

        // LineTypes
        public SummaryReportLogSectionData LineTypeSections
        {
            get;
            private set;
        }

        // HatchPatterns
        public SummaryReportLogSectionData HatchPatternSections
        {
            get;
            private set;
        }

        public SummaryReportLogSectionData PlotFilesSections
        {
            get;
            private set;
        }
        // Constructor
        public SummaryReportLogData()
        {
            GeneralSections = new SummaryReportLogSectionData();
            DictProfileSections = new Dictionary<string, SummaryReportLogSectionData>();
            DictToolPaletteSections = new Dictionary<string, SummaryReportToolPaletteLogSectionData>();
            LineTypeSections = new SummaryReportLogSectionData();
            HatchPatternSections = new SummaryReportLogSectionData();
            PlotFilesSections = new SummaryReportLogSectionData();
        }

        //! --------------------------------------------------------------------
        //! Add Sections to containers
        //! --------------------------------------------------------------------

        /// <summary>
        ///  Add General sections data
        /// </summary>
        /// <param name="section"></param>
        /// <param name="operation"></param>
        /// <param name="category"></param>
        /// <param name="message"></param>
        public void AddGeneralXMLElement(
            SummaryReportLogSection section,
            LogOperation operation,
            SummaryReportLogCategory category,
            string message)
        {
            GeneralSections.AddXMLElement(section, operation, category, message);
        }

        /// <summary>
        ///  Add profile sections data.
        /// </summary>
        /// <param name="profileName"></param>
        /// <param name="section"></param>
        /// <param name="operation"></param>
        /// <param name="category"></param>
        /// <param name="message"></param>
        public void AddProfileXMLElement(
            string profileName,
            SummaryReportLogSection section,
            LogOperation operation,
            SummaryReportLogCategory category,
            string message)
        {
            // Entries without a profile name are dropped.
            if (string.IsNullOrEmpty(profileName))
            {
                return;
            }

            if (DictProfileSections.ContainsKey(profileName))
            {
                SummaryReportLogSectionData sectionData = DictProfileSections[profileName];
                sectionData.AddXMLElement(section, operation, category, message);
            }
            else
            {
                SummaryReportLogSectionData sectionData = new SummaryReportLogSectionData();
                sectionData.AddXMLElement(section, operation, category, message);
                DictProfileSections.Add(profileName, sectionData);
            }
        }

        /// <summary>
        /// Add Tool Pallete sections data.
        /// </summary>
        /// <param name="profileName"></param>
        /// <param name="schemeName"></param>
        /// <param name="operation"></param>
        /// <param name="category"></param>
        /// <param name="message"></param>
        public void AddToolPaletteXMLElement(
            string profileName,
            string schemeName,
            LogOperation operation,
            SummaryReportLogCategory category,
            string message)
        {
            // The profile name is used directly as a key, so a null profile name throws.
            if (DictToolPaletteSections.ContainsKey(profileName))
            {
                SummaryReportToolPaletteLogSectionData sectionData = DictToolPaletteSections[profileName];
                sectionData.AddXMLElement(schemeName, operation, category, message);
            }
            else
            {
                SummaryReportToolPaletteLogSectionData sectionData = new SummaryReportToolPaletteLogSectionData();
                sectionData.AddXMLElement(schemeName, operation, category, message);
                DictToolPaletteSections.Add(profileName, sectionData);
            }
        }

        /// <summary>
        /// Add Line Types sections data.
        /// </summary>
        /// <param name="section"></param>
        /// <param name="operation"></param>
        /// <param name="category"></param>
        /// <param name="message"></param>
        public void AddLineTypeXMLElement(
            SummaryReportLogSection section,
            LogOperation operation,
            SummaryReportLogCategory category,
            string message)
        {
            LineTypeSections.AddXMLElement(section, operation, category, message);
        }

        /// <summary>
        /// Add HatchPatterns sections data.
        /// </summary>
        /// <param name="section"></param>
        /// <param name="operation"></param>
        /// <param name="category"></param>
        /// <param name="message"></param>
        public void AddHatchPatternXMLElement(
            SummaryReportLogSection section,
            LogOperation operation,
            SummaryReportLogCategory category,
            string message)
        {
            HatchPatternSections.AddXMLElement(section, operation, category, message);
        }

        /// <summary>
        /// Add PlotFiles sections data.
        /// </summary>
        /// <param name="section"></param>
        /// <param name="operation"></param>
        /// <param name="category"></param>
        /// <param name="message"></param>
        public void AddPlotFilesXMLElement(
            SummaryReportLogSection section,
            LogOperation operation,
            SummaryReportLogCategory category,
            string message)
        {
            PlotFilesSections.AddXMLElement(section, operation, category, message);
        }
    }

    /// <summary>
    /// The static constructor gives one shared report that every caller writes to; assigning
    /// LogData replaces it for all of them.
    /// </summary>
    public static class SummaryReportLogUtil
    {
        static SummaryReportLogUtil()
        {
            LogData = new SummaryReportLogData();
        }
        #region Properties
        /// <summary>
        /// The log data for the summary report
        /// </summary>
        public static SummaryReportLogData LogData { get; set; }
        #endregion
    }
}
