/*
 * Bit flags with the values 1, 2, 4 and 8, combined with bitwise OR; for example,
 * DumperLog|ParameterLog is 5.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
  [System.Flags]
  public enum SBSFeatureFlags
  {
    DumperLog = 1,
    BRIVALINJournalLog = 1 << 1,
    ParameterLog = 1 << 2,
    InternalLog = 1 << 3
  };
}
