/*
 * Kinds of rule source that IErrorList.SetSource reports messages against.
 */
namespace Autodesk.iLogic.Interfaces
{
    public enum RuleSourceType
    {
        MainRule,
        ResourceFile,
        ExternalRule
    }
}
