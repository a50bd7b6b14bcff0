namespace Autodesk.AutoCAD.DwgIndx
{
    /// <summary>Flags of one index property: a literal value is stored as it is (not tokenised).</summary>
    public class IndexObjectPropProperties
    {
        public bool IsLiteral { get; private set; }

        public void SetLiteral(bool literal) { IsLiteral = literal; }
    }
}
