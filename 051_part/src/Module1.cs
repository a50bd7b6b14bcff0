internal partial class Module1
{
    /// <summary>
    /// Calls WaitBrokersToComplete before handing the render request to the broker, so the image is
    /// requested only after pending broker work returns; both paths are read from the pointers as
    /// null-terminated UTF-16 strings.
    /// </summary>
    internal unsafe static void CreateJPGImageBlocking(char* rvtFile, int viewId, std.bf* excludedCats, char* outJpgFile)
    {
        RceBrokerUtils.RceBroker.WaitBrokersToComplete();
        RceBrokerUtils.RceBroker.CreateImage(new string(rvtFile), new string(outJpgFile), viewId, ma(excludedCats), true);
    }

    internal unsafe static void CreateTranslationInfoMan(char* brivalinFile, int inventorMajor, int brivalinMajor, int asmMajor)
    {
        RceBrokerUtils.RceBroker.CreateTranslationInfo(new string(brivalinFile), inventorMajor, brivalinMajor, asmMajor);
    }

    internal unsafe static bool GetProgressScreenCoordinates(int* px, int* py)
    {
        // Both out pointers are optional, and each non-null one is zeroed first, so a caller sees
        // 0,0 whenever the broker reports failure.
        if (px != null)
        {
            *px = 0;
        }

        if (py != null)
        {
            *py = 0;
        }

        int x = 0;
        int y = 0;
        if (RceBrokerUtils.RceBroker.GetProgressScreenCoordinates(ref x, ref y))
        {
            // The broker's coordinates are copied out only when it returned true.
            if (px != null)
            {
                *px = x;
            }

            if (py != null)
            {
                *py = y;
            }

            return true;
        }

        return false;
    }

    internal unsafe static void DisplayRCEProgressBar()
    {
        RceBrokerUtils.RceBroker.WaitBrokersToComplete();
        // ProgressBarVisible is set to true before DisplayProgressBar is called.
        RceBrokerUtils.RceBroker.ProgressBarVisible = true;
        RceBrokerUtils.RceBroker.DisplayProgressBar(true);
    }

    internal unsafe static void CloseRCEProgressBar()
    {
        // The visibility flag is cleared and CloseProgressBarForBrokerTaskComplete is set before
        // CloseProgressBar runs.
        RceBrokerUtils.RceBroker.ProgressBarVisible = false;
        RceBrokerUtils.RceBroker.CloseProgressBarForBrokerTaskComplete = true;
        RceBrokerUtils.RceBroker.CloseProgressBar();
    }

    internal unsafe static bool IsRCEBrokerCancelled()
    {
        return RceBrokerUtils.RceBroker.IsCancelled;
    }

    internal unsafe static void SetIsRCEBrokerCancelled(bool bIsCancelled)
    {
        RceBrokerUtils.RceBroker.IsCancelled = bIsCancelled;
    }

    internal unsafe static int GetRceProcessId()
    {
        System.Diagnostics.Process[] hostProcesses = RceBrokerUtils.RceBroker.HostProcesses;
        // Zero host processes and several host processes both throw RceBrokerException, so an id
        // is returned only when exactly one host exists.
        if (hostProcesses.Length != 1)
        {
            throw new RceBrokerUtils.RceBrokerException("Cannot identify correct host process");
        }

        return hostProcesses[0].Id;
    }

    internal unsafe static bool StartExtract3DViews(char* fileName)
    {
        // Returns true at once when BackgroundBroker.Instance is non-null, without calling
        // Get3DViews; otherwise success means Get3DViews returned a non-null result.
        return RceBrokerUtils.BackgroundBroker.Instance != null || RceBrokerUtils.RceBroker.Get3DViews(new string(fileName), false) != null;
    }

    internal unsafe static void SetRCEBrokerLocale(int locale)
    {
        RvtIOP.RvtTransHelpers.SetBrokerLocale(locale);
    }

    internal unsafe static void CloseRvtFile(char* rvtFile)
    {
        RceBrokerUtils.RceBroker.WaitBrokersToComplete();
        string rvtFileName = new string(rvtFile);
        // The broker close is skipped when the host count is zero, but the caching folder entry
        // for this file name is deleted in either case.
        if (RceBrokerUtils.RceBroker.GetRceHostCounts() > 0)
        {
            RceBrokerUtils.RceBroker.CloseRevitFile(rvtFileName, true);
        }

        RceBrokerUtils.CachingFolder.Delete(rvtFileName);
    }

    internal unsafe static void WriteCounts(int importType, int initialCount, int deletedCount, int finalCount, double consumptionSeconds, double updateDays, double driveUpdateDays, char* message)
    {
        RceBrokerUtils.PRIRORIOUtils.ReportCounts(importType, initialCount, deletedCount, finalCount, consumptionSeconds, updateDays, driveUpdateDays, new string(message));
    }

    internal unsafe static bool ExtractRevitVersions(int* rceVersion, int* brivalinVersion, int* asmVersion)
    {
        RceBrokerUtils.TranslationInfo translationInfo = RceBrokerUtils.RceBroker.ExtractRevitVersions();
        // Unlike GetProgressScreenCoordinates, all three pointers are written without null checks,
        // so callers must pass valid addresses.
        if (translationInfo != null)
        {
            *rceVersion = translationInfo.RevitVersion;
            *brivalinVersion = translationInfo.RevitBrivalinVersion;
            *asmVersion = translationInfo.RevitAsmVersion;
            return true;
        }

        *rceVersion = 0;
        *brivalinVersion = 0;
        *asmVersion = 0;
        return false;
    }

    internal unsafe static int LocaleFromISOName(char* langISO, int defaultLocale)
    {
        // The ISO name is turned into a string and passed on with defaultLocale to
        // CultureNameToLocale.
        return RceBrokerUtils.LangUtils.CultureNameToLocale(new string(langISO), defaultLocale);
    }
}
