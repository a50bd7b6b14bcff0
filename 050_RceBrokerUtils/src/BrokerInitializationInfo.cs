/*
 * Holds process-wide broker settings: the two executable paths, the installation folder, the
 * process id and a locale backed by a language folder under that installation folder. Init checks
 * the files, folder and process id before storing them, then keeps both executables open for
 * reading. Locale resolution falls back to InventorLocale when the requested culture has no
 * folder.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace RceBrokerUtils
{
    internal static class BrokerInitializationInfo
    {
        public static string BrokerExe { get; private set; }

        public static string HostExe { get; private set; }

        public static string RcePath { get; private set; }

        public static int ProcessId { get; private set; }

        /// <summary>
        /// Returned by TestLocale, without checking its own folder, when the requested language
        /// folder is missing.
        /// </summary>
        public static int InventorLocale { get; set; } = 1033;

        /// <summary>
        /// 0 means no locale has been chosen yet.
        /// </summary>
        private static int _locale = 0;

        public static int Locale
        {
            get => _locale;
            // Changing an established locale to a different one shuts the broker down first, while
            // the first assignment from 0 does not. The stored value is the resolved one, which
            // may be InventorLocale.
            set
            {
                if (_locale != 0 && value != _locale)
                {
                    RceBroker.Shutdown(true);
                }

                _locale = TestLocale(RcePath, value);
            }
        }

        public static bool IsInitialized => !string.IsNullOrWhiteSpace(RcePath);

        /// <summary>
        /// Read-only handles opened with FileShare.Read; while they are held, other processes can
        /// read the executables but cannot open them for writing.
        /// </summary>
        private static FileStream _brokerLock = null;
        private static FileStream _hostLock = null;

        /// <summary>
        /// Old locks are released before the new paths are stored. RcePath is assigned before
        /// Locale because the Locale setter resolves the folder under RcePath. The new executables
        /// are locked last.
        /// </summary>
        public static bool Init(string rceBroker, string rceHost, string rcePath, int locale)
        {
            TestFile(rceBroker);
            TestFile(rceHost);
            TestRceFolder(rcePath);

            int processId = Process.GetCurrentProcess().Id;
            processId = TestProcessId(processId);

            UnlockExecutable();

            BrokerExe = rceBroker;
            HostExe = rceHost;
            RcePath = rcePath;
            ProcessId = processId;
            Locale = TestLocale(RcePath, locale);

            LockExecutable();
            return true;
        }

        public static void Clear()
        {
            BrokerExe = null;
            HostExe = null;
            RcePath = null;
            ProcessId = 0;
            // Resets the stored locale directly; the Locale setter would resolve it against the
            // RcePath that was just cleared.
            _locale = 0;
        }

        /// <summary>
        /// A positive id must equal the current process id; zero or a negative value becomes 0.
        /// </summary>
        private static int TestProcessId(int processId)
        {
            if (processId > 0)
            {
                if (processId != Process.GetCurrentProcess().Id)
                    throw new ArgumentOutOfRangeException(nameof(processId));
            }
            else
                processId = 0;

            return processId;
        }

        /// <summary>
        /// Looks for a folder named after the culture, such as de-DE, under rcePath. If it exists
        /// the culture's LCID is returned, otherwise InventorLocale. An unknown locale number makes
        /// the CultureInfo constructor throw.
        /// </summary>
        private static int TestLocale(string rcePath, int locale)
        {
            TestRceFolder(rcePath);

            CultureInfo cultureInfo = new CultureInfo(locale);
            string cultureName = cultureInfo.Name;

            string folder = Path.Combine(rcePath, cultureName);
            return !Directory.Exists(folder) ? InventorLocale : cultureInfo.LCID;
        }

        private static bool TestRceFolder(string rcePath)
        {
            if (string.IsNullOrWhiteSpace(rcePath))
                throw new ArgumentNullException(nameof(rcePath));
            if (!Directory.Exists(rcePath))
                throw new DirectoryNotFoundException("Cannot find RCE installation. Attempted '" + rcePath + "'.");
            return true;
        }

        private static bool TestFile(string exeFile)
        {
            if (string.IsNullOrWhiteSpace(exeFile))
                throw new ArgumentNullException(nameof(exeFile));
            if (!File.Exists(exeFile))
                throw new FileNotFoundException("Cannot find  '" + exeFile + "'.");
            return true;
        }

        private static void LockExecutable()
        {
            if (IsInitialized)
            {
                _brokerLock = new FileStream(BrokerExe, FileMode.Open, FileAccess.Read, FileShare.Read);
                _hostLock = new FileStream(HostExe, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
        }

        /// <summary>
        /// A using statement skips Dispose on null, so handles that are not open are passed over;
        /// the fields are nulled so that LockExecutable starts fresh.
        /// </summary>
        public static void UnlockExecutable()
        {
            using (_brokerLock)
            {
                _brokerLock = null;
            }

            using (_hostLock)
            {
                _hostLock = null;
            }
        }
    }
}
