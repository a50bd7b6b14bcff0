// Stand-in for the host's TextStyleTableRecord (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A text style: its font file.</summary>
    public class TextStyleTableRecord : SymbolTableRecord
    {
        private string fileName = "";
        public TextStyleTableRecord() { }
        public string FileName { get => fileName; set { AssertWriteEnabled(); fileName = value; } }
        private string m_bigFontFileName = "";
        public string BigFontFileName { get => m_bigFontFileName; set { AssertWriteEnabled(); m_bigFontFileName = value; } }
        private byte m_flagBits;
        public byte FlagBits { get => m_flagBits; set { AssertWriteEnabled(); m_flagBits = value; } }
        private FontDescriptor m_font;
        public FontDescriptor Font { get => m_font; set { AssertWriteEnabled(); m_font = value; } }
        private bool m_isShapeFile;
        public bool IsShapeFile { get => m_isShapeFile; set { AssertWriteEnabled(); m_isShapeFile = value; } }
        private bool m_isVertical;
        public bool IsVertical { get => m_isVertical; set { AssertWriteEnabled(); m_isVertical = value; } }
        private double m_obliquingAngle;
        public double ObliquingAngle { get => m_obliquingAngle; set { AssertWriteEnabled(); m_obliquingAngle = value; } }
        private double m_priorSize;
        public double PriorSize { get => m_priorSize; set { AssertWriteEnabled(); m_priorSize = value; } }
        private double m_textSize;
        public double TextSize { get => m_textSize; set { AssertWriteEnabled(); m_textSize = value; } }
        private double m_xScale = 1;
        public double XScale { get => m_xScale; set { AssertWriteEnabled(); m_xScale = value; } }
    }
}
