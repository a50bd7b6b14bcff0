// Stand-in for the host CAD program's ErrorStatus: not the real host.
namespace Autodesk.AutoCAD.Runtime
{
    public enum ErrorStatus
    {
        OK = 0,
        NotImplementedYet = 1,
        InvalidInput = 3,
        NullObjectId = 5,
        KeyNotFound = 57,
        DuplicateKey = 58,
        InvalidIndex = 59,
        WasErased = 84,
        NotOpenForWrite = 96,
        OnLockedLayer = 1031,
        UserBreak = 9998,
        InvalidLayer = 103,
        DuplicateRecordName = 106,
        NotApplicable = 103 + 1000,
        UnknownHandle = 47,
        NullHandle = 48,
        WrongDatabase = 117,
        FileNotFound = 1074,
        InvalidDwgVersion = 160,
        NotInDatabase = 99,
        NoDatabase = 100,
        NotTopTransaction = 4032,
        NoActiveTransactions = 4030,
        NotAnEntity = 11,
        FileAccessErr = 1046,
        WrongObjectType = 45
    }
}
