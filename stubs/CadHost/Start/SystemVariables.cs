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
            { "VTFPS", 7.0 },
            { "CPROFILE", "<<Unnamed Profile>>" },
            { "LUNITS", (short)2 },
            { "LUPREC", (short)4 },
            { "MEASUREMENT", (short)1 },
        };
    }
}
