namespace Autodesk.iLogic.Interfaces
{
    /// <summary>The list that compiler messages of a rule are reported to.</summary>
    public interface IErrorList
    {
        /// <summary>The source (main rule, resource file or external rule) that the next messages belong to.</summary>
        void SetSource(RuleSourceType sourceType, string sourceName);

        void AddErrorMessage(int line, int column, bool isWarning, string errorNumber, string errorText);
    }
}
