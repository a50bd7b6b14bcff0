// Part of the host stand-in (not the real host): system variables and their default values.
// CLAYER, CTAB, TILEMODE, DWGNAME and DWGPREFIX are read from and written to the open drawing; the others are
// kept here. Reading a name that is not listed throws, as the host does; add a default line when a part reads one.
using System;
using System.Collections.Generic;

namespace CadHost
{
    internal static class SystemVariables
    {
        internal static Dictionary<string, object> Defaults() => new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            { "BLOCKEDITOR", (short)0 },
            { "CMDECHO", (short)1 },
            { "COLORTHEME", (short)0 },
            { "CVPORT", (short)2 },
            { "FILEDIA", (short)1 },
            { "FULLOPEN", (short)1 },
            { "LAYLOCKFADECTL", (short)50 },
            { "LAYOUTREGENCTL", (short)2 },
            { "PICKFIRST", (short)1 },
            { "REFEDITNAME", "" },
            { "USERI1", (short)0 },
            { "USERS1", "" },
            { "SETBYLAYERMODE", (short)255 },
            { "VSCURRENT", "2dWireframe" },
            { "SDI", (short)0 },
            { "AUDITCTL", (short)0 },
            { "ISAVEBAK", (short)1 },
            { "VTDURATION", (short)750 },
            { "VTENABLE", (short)3 },
            { "ANNOALLVISIBLE", (short)1 },
            { "AUNITS", (short)0 },
            { "AUPREC", (short)0 },
            { "VTFPS", 7.0 },
            { "CPROFILE", "<<Unnamed Profile>>" },
            { "LUNITS", (short)2 },
            { "LUPREC", (short)4 },
            { "MEASUREMENT", (short)1 },
            { "SMOOTHMESHCONVERT", (short)0 },
            // Settings of the raster-image add-in (parts 041/046), one host variable a setting.
            { "AutoCloseLoops", (short)1 }, { "ClosedLoopsTol", 0.0 }, { "PanToDecisionPt", (short)1 }, { "RemovalMode", (short)0 }, { "StopAtVectorInt", (short)0 },
            { "CenterSnap", (short)1 }, { "CornerSnap", (short)1 }, { "EdgeSnap", (short)1 }, { "EndSnap", (short)1 }, { "IntersectionSnap", (short)1 },
            { "SnapWindowSize", (short)10 }, { "UseRSnap", (short)1 }, { "ShowAperture", (short)0 }, { "OverrideSnap", (short)0 }, { "OverrideOrtho", (short)0 }, { "OverridePolarTracking", (short)0 },
            { "RubWidth", (short)5 }, { "ShiftLeftClickSelectMode", (short)0 }, { "ImageDetachMode", (short)0 }, { "HiliteColor", 249 },
            { "MaxJumpLength", 0.0 }, { "StopAtInt", (short)0 }, { "MaxDashLength", 0.0 }, { "MaxBlankLength", 0.0 },
            { "DeleteVectorOption", (short)0 }, { "DisplayDeleteVectorPrompt", (short)1 }, { "ExpandImageOnVectorMerge", (short)1 }, { "RespectDisplayOrder", (short)1 }, { "CreateNewRasterOnVectorMerge", (short)0 },
            { "EnableSelectedMask", (short)0 }, { "EnableMaskActive", (short)0 },
            { "CloudCollabSyncLockOption", (short)0 },
            { "CloudCollabModifiedOption", (short)1 },
            { "DCDOCSSUPPORT", (short)1 },
            { "EnableDSTLock", (short)1 },
            { "DBMOD", (short)0 },
            { "AECEIPINPROGRESS", (short)0 },
            { "ROAMABLEROOTPREFIX", System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CadHost") + System.IO.Path.DirectorySeparatorChar },
            // The block editor's settings (part 020's BESETTINGS).
            { "BPARAMETERCOLOR", "170" }, { "BGRIPOBJCOLOR", "141" }, { "BPTEXTHORIZONTAL", (short)1 }, { "BPARAMETERFONT", "Simplex" },
            { "BPARAMETERSIZE", (short)12 }, { "BGRIPOBJSIZE", (short)8 }, { "BDEPENDENCYHIGHLIGHT", (short)1 }, { "BTMARKDISPLAY", (short)1 }, { "BACTIONBARMODE", (short)1 },
        };
    }
}
