// Stand-in for the second CAD host's DrawingDocument: not the real host.
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>A drawing: sheets holding views, title block and border definitions, layers.</summary>
    public class DrawingDocument : Document, _DrawingDocument
    {
        public DrawingDocument() { Sheets = new Sheets(this); }

        public override DocumentTypeEnum DocumentType => DocumentTypeEnum.kDrawingDocumentObject;

        public Sheets Sheets { get; }

        public Sheet ActiveSheet { get; internal set; }

        public DrawingSettings DrawingSettings { get; } = new DrawingSettings();

        public DrawingStylesManager StylesManager { get; } = new DrawingStylesManager();

        public List<TitleBlockDefinition> TitleBlockDefinitions { get; } = new List<TitleBlockDefinition>();

        public List<BorderDefinition> BorderDefinitions { get; } = new List<BorderDefinition>();
    }
}
