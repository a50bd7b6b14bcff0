// Stand-in for the host CAD program's UserInputControls: not the real host.
using System;

namespace Autodesk.AutoCAD.EditorInput
{
    [Flags]
    public enum UserInputControls
    {
        GovernedByOrthoMode = 1,
        NullResponseAccepted = 2,
        DontEchoCancelForCtrlC = 4,
        DontUpdateLastPoint = 8,
        NoDwgLimitsChecking = 16,
        NoZeroResponseAccepted = 32,
        NoNegativeResponseAccepted = 64,
        Accept3dCoordinates = 128,
        AcceptMouseUpAsPoint = 256,
        AnyBlankTerminatesInput = 512,
        InitialBlankTerminatesInput = 1024,
        AcceptOtherInputString = 2048,
        GovernedByUCSDetect = 4096,
        NoZDirectionOrtho = 8192,
        UseBasePointElevation = 16384
    }
}
