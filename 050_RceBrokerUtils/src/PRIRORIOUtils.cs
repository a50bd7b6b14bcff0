/*
 * Each Report method fills an ArgumentsDictionary whose keys are ADParguments member names.
 * CreateWaypoint then adds the subtype and passes the waypoint name, subtype name and dictionary
 * on. Renaming a member of ADParguments or PRIRORIOSubtype therefore changes the strings the
 * receiver sees. Times are sent in seconds with three decimals, and empty messages are sent as
 * Success. ReportRceInit and ReportOpen are called from the OnExit methods of the broker
 * processes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace RceBrokerUtils
{
    /// <summary>
    /// Builds usage-analytics waypoints and hands them to PRIRORIOWrite; every public Report method does
    /// nothing while PRIRORIOWrite is unset.
    /// </summary>
    public static class PRIRORIOUtils
    {
        #region Diagnostics

        /// <summary>
        /// Member names are sent both as the second PRIRORIOWrite argument and under the
        /// IRceSubtype key.
        /// </summary>
        private enum PRIRORIOSubtype
        {
            SIRIRceInitialization,
            SIRIRceOpenDocument,
            SIRIImportType,
            SIRIResultCount
        }

        /// <summary>
        /// Only member names reach the output, through ArgumentsDictionary, so member order has no
        /// effect.
        /// </summary>
        private enum ADParguments
        {
            IRceSubtype,
            IRceInitializationTime,
            IRceInitializationResult,
            IRceOpenDocumentTime,
            IRceOpenDocumentFileSize,
            IRceOpenDocumentMajorVersion,
            IRceOpenDocumentLanguage,
            IRceOpenDocumentIvLanguage,
            IRceOpenDocumentViews,
            IRceOpenDocumentElements,
            IRceOpenDocumentIsZip,
            IRceOpenDocumentFiles,
            IRceOpenDocumentIsDrivePath,
            IRceOpenDocumentResult,
            IRceEverythingView,
            IRceImportType,
            IRceImportLanguage,
            IRceImportIvLanguage,
            IRceImportResult,
            IRceCountsImportType,
            IRceCountsBodies,
            IRceCountsOccurrences,
            IRceCountsInitialOccurrences,
            IRceCountsDeletedOccurrences,
            IRceConsumptionSeconds,
            IRceUpdateDaysSinceModification,
            IRceUpdateDaysSinceDriveModification
        }

        /// <summary>
        /// Numeric values matter here: ToImportType casts callers' integers in this order, so 0 is
        /// IRIImportTypeUnknown and 5 is IRIUpdateReferenceAssembly, and inserting a member shifts
        /// the mapping.
        /// </summary>
        private enum AIRIImportType
        {
            IRIImportTypeUnknown,
            IRIImportMultiBody,
            IRIImportSingleComposite,
            IRIImportConvertAssembly,
            IRIImportReferenceAssembly,
            IRIUpdateReferenceAssembly
        }

        #endregion

        /// <summary>
        /// Receives the waypoint name, the subtype name and the argument dictionary; null disables
        /// all reporting.
        /// </summary>
        public static Action<string, string, Dictionary<string, string>> PRIRORIOWrite { get; set; }

        private static bool AllowPRIRORIOWrite => PRIRORIOWrite != null;

        /// <summary>
        /// Sent as the IvLanguage values and converted to a culture name on each read; it is
        /// separate from BrokerInitializationInfo.InventorLocale.
        /// </summary>
        public static int InventorLocale { get; set; }

        private static string InventorLocaleString => CultureName(InventorLocale);

        /// <summary>
        /// Fixed first argument of every PRIRORIOWrite call.
        /// </summary>
        private const string PRIRORIOWaypoint = "WIRIImportRevit";

        #region PRIRORIOUtils

        /// <summary>
        /// Null, empty or whitespace-only messages become 'Success', so every waypoint carries a
        /// result value.
        /// </summary>
        private static string ToPRIRORIOMessage(string errorMessage) 
        {
            return string.IsNullOrWhiteSpace(errorMessage) ? "Success" : errorMessage;
        }

        /// <summary>
        /// Integers outside the defined values, such as 9 or -1, map to IRIImportTypeUnknown; 3
        /// maps to IRIImportConvertAssembly.
        /// </summary>
        private static AIRIImportType ToImportType(int prirorioImportType)
        {
            AIRIImportType type = AIRIImportType.IRIImportTypeUnknown;
            if (Enum.IsDefined(typeof(AIRIImportType), prirorioImportType))
                type = (AIRIImportType)prirorioImportType;
            return type;
        }

        /// <summary>
        /// A null message marks success. A TimeSpan of 2.5 seconds is sent as '2.500', formatted
        /// with the current culture.
        /// </summary>
        public static void ReportRceInit(TimeSpan timeSpan, string message)
        {
            if (AllowPRIRORIOWrite)
            {
                ArgumentsDictionary arguments = new ArgumentsDictionary
                {
                    [ADParguments.IRceInitializationTime] = string.Format("{0:N3}", timeSpan.TotalSeconds),
                    [ADParguments.IRceInitializationResult] = ToPRIRORIOMessage(message)
                };
                CreateWaypoint(PRIRORIOSubtype.SIRIRceInitialization, arguments);
            }
        }

        /// <summary>
        /// Time and result are always sent. Document details are added only when statistics are
        /// given, which BrokerInfoProcess does; BrokerOpenProcess reports failures without them.
        /// </summary>
        public static void ReportOpen(TimeSpan timeSpan, RevitDocumentStatistics info, string message)
        {
            if (AllowPRIRORIOWrite)
            {
                ArgumentsDictionary arguments = new ArgumentsDictionary
                {
                    [ADParguments.IRceOpenDocumentTime] = string.Format("{0:N3}", timeSpan.TotalSeconds),
                    [ADParguments.IRceOpenDocumentResult] = ToPRIRORIOMessage(message)
                };

                if (info != null)
                {
                    arguments[ADParguments.IRceOpenDocumentFileSize] = string.Format("{0}", info.FileSize);
                    arguments[ADParguments.IRceOpenDocumentMajorVersion] = string.Format("{0}", info.MajorVersion);
                    arguments[ADParguments.IRceOpenDocumentLanguage] = CultureName(info.Language) ?? "";
                    arguments[ADParguments.IRceOpenDocumentIvLanguage] = InventorLocaleString ?? "";
                    arguments[ADParguments.IRceOpenDocumentViews] = string.Format("{0}", info.ViewsCount);
                    arguments[ADParguments.IRceOpenDocumentElements] = string.Format("{0}", info.ElementsCount);
                    arguments[ADParguments.IRceOpenDocumentIsZip] = string.Format("{0}", info.IsRvtZip);
                    arguments[ADParguments.IRceOpenDocumentFiles] = string.Format("{0}", info.FilesCount);
                }

                CreateWaypoint(PRIRORIOSubtype.SIRIRceOpenDocument, arguments);
            }
        }

        /// <summary>
        /// The enum indexer turns each key into its member name, which also lets the index
        /// initializers above use enum members as keys.
        /// </summary>
        private class ArgumentsDictionary : Dictionary<string, string>
        {
            public string this[ADParguments arg]
            {
                get => this[arg.ToString()];
                set => this[arg.ToString()] = value;
            }
        }

        /// <summary>
        /// Numbers that CultureInfo rejects, such as negative ones, are sent as the plain number,
        /// so -5 yields '-5' instead of throwing.
        /// </summary>
        private static string CultureName(int locale)
        {
            try
            {
                return new CultureInfo(locale).Name;
            } 
            catch
            {
                return locale.ToString();
            }
        }

        /// <summary>
        /// The view name is compared ordinally with the name BrokerCreateEverythingView uses, so
        /// only that exact name counts. The import language is the resolved broker locale, which
        /// may be the fallback chosen by TestLocale.
        /// </summary>
        public static void ReportImport(string viewName, int prirorioImportType, bool isDrivePath, string message)
        {
            if (AllowPRIRORIOWrite)
            {
                bool isEverythingView = string.Equals(viewName, BrokerCreateEverythingView.NewViewName);
                AIRIImportType type = ToImportType(prirorioImportType);

                ArgumentsDictionary arguments = new ArgumentsDictionary
                {
                    [ADParguments.IRceEverythingView] = string.Format("{0}", isEverythingView),
                    [ADParguments.IRceImportType] = string.Format("{0}", type),
                    [ADParguments.IRceImportLanguage] = CultureName(BrokerInitializationInfo.Locale) ?? "",
                    [ADParguments.IRceImportIvLanguage] = InventorLocaleString ?? "",
                    [ADParguments.IRceOpenDocumentIsDrivePath] = string.Format("{0}", isDrivePath),
                    [ADParguments.IRceImportResult] = ToPRIRORIOMessage(message)
                };
                CreateWaypoint(PRIRORIOSubtype.SIRIImportType, arguments);
            }
        }

        /// <summary>
        /// Type, consumption time and result are always sent. Which count keys follow depends on
        /// the import type, and IRIImportTypeUnknown adds none.
        /// </summary>
        public static void ReportCounts(int prirorioImportType, int initialCount, int deletedCount, int finalCount, double consumptionSeconds, double updateDays, double driveUpdateDays, string message)
        {
            if (!AllowPRIRORIOWrite)
                return;

            AIRIImportType importType = ToImportType(prirorioImportType);

            ArgumentsDictionary arguments = new ArgumentsDictionary
            {
                [ADParguments.IRceCountsImportType] = string.Format("{0}", importType),
                [ADParguments.IRceConsumptionSeconds] = string.Format("{0:N3}", consumptionSeconds),
                [ADParguments.IRceImportResult] = ToPRIRORIOMessage(message)
            };

            switch (importType)
            {
                // Assembly imports send only the final occurrence count.
                case AIRIImportType.IRIImportConvertAssembly:
                case AIRIImportType.IRIImportReferenceAssembly:
                    arguments[ADParguments.IRceCountsOccurrences] = string.Format("{0}", finalCount);
                    break;
                // Updates send the initial, deleted and final counts and the days since
                // modification. The drive value is added only when positive, so 0 or a negative
                // number leaves out its key.
                case AIRIImportType.IRIUpdateReferenceAssembly:
                    arguments[ADParguments.IRceCountsInitialOccurrences] = string.Format("{0}", initialCount);
                    arguments[ADParguments.IRceCountsDeletedOccurrences] = string.Format("{0}", deletedCount);
                    arguments[ADParguments.IRceUpdateDaysSinceModification] = string.Format("{0:N3}", updateDays);
                    arguments[ADParguments.IRceCountsOccurrences] = string.Format("{0}", finalCount);
                    if (driveUpdateDays > 0)
                    {
                        arguments[ADParguments.IRceUpdateDaysSinceDriveModification] = string.Format("{0:N3}", driveUpdateDays);
                    }
                    break;
                // Body-based imports send the final count as bodies.
                case AIRIImportType.IRIImportMultiBody:
                case AIRIImportType.IRIImportSingleComposite:
                    arguments[ADParguments.IRceCountsBodies] = string.Format("{0}", finalCount);
                    break;
            }

            CreateWaypoint(PRIRORIOSubtype.SIRIResultCount, arguments);
        }

        /// <summary>
        /// The delegate is invoked without a null check, so callers test AllowPRIRORIOWrite first.
        /// </summary>
        private static void CreateWaypoint(PRIRORIOSubtype subtype, Dictionary<string, string> dict)
        {
            string type = subtype.ToString();
            dict[ADParguments.IRceSubtype.ToString()] = type;
            PRIRORIOWrite(PRIRORIOWaypoint, type, dict);
        }

        #endregion

    }
}
