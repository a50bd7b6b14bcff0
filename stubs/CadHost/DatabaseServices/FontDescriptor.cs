// Stand-in for the host's FontDescriptor (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A text style's font: type face and its flags.</summary>
    public struct FontDescriptor
    {
        public FontDescriptor(string typeFace, bool bold, bool italic, int characterSet, int pitchAndFamily)
        { TypeFace = typeFace; Bold = bold; Italic = italic; CharacterSet = characterSet; PitchAndFamily = pitchAndFamily; }
        public string TypeFace { get; }
        public bool Bold { get; }
        public bool Italic { get; }
        public int CharacterSet { get; }
        public int PitchAndFamily { get; }
        public static bool operator ==(FontDescriptor a, FontDescriptor b) => a.TypeFace == b.TypeFace && a.Bold == b.Bold && a.Italic == b.Italic && a.CharacterSet == b.CharacterSet && a.PitchAndFamily == b.PitchAndFamily;
        public static bool operator !=(FontDescriptor a, FontDescriptor b) => !(a == b);
        public override bool Equals(object obj) => obj is FontDescriptor f && f == this;
        public override int GetHashCode() => (TypeFace ?? "").GetHashCode();
    }
}
