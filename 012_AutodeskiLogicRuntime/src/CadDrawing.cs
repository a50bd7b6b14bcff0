/*
 * Wraps a drawing document for rule code and hands out one sheet wrapper per Inventor sheet,
 * created on first request and then cached. The constructor also accepts a non-drawing document
 * but only records its display name. DocumentCheck then turns later access to the document, the
 * model or the sheets into an ArgumentException. Each sheet reads the resource file name and the
 * keep-extra-resources flag when it sets title blocks and borders.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using iLogic;
using Inventor;
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Runtime.Resources;

namespace Autodesk.iLogic.Runtime
{
  public class CadDrawing : ICadDrawing
  {
    private Dictionary<Sheet, CadDrawingSheet> m_cadSheets = new Dictionary<Sheet, CadDrawingSheet>();
    private bool m_keepExtraResources = true;
    private DrawingDocument m_doc;
    private InventorServerObject m_app;
    private string m_resourceFileName;
    private const string CallingObjectName = "ThisDrawing";
    /// <summary>
    /// This is set only when construction received a non-drawing document, in which case m_doc
    /// stays null.
    /// </summary>
    private readonly string m_failedInitDoc;

    public CadDrawing(Inventor.Document doc, Inventor.Application app)
      : this(doc, app as InventorServerObject)
    {
    }

    public CadDrawing(Inventor.Document doc, Inventor.InventorServer server)
      : this(doc, (InventorServerObject) server)
    {
    }

    public CadDrawing(Inventor.Document doc, InventorServerObject server)
    {
      if (doc.DocumentType == DocumentTypeEnum.kDrawingDocumentObject)
      {
        this.m_doc = doc as DrawingDocument;
        this.m_app = server;
      }
      else
        this.m_failedInitDoc = doc.DisplayName;
    }

    public ICadDrawingSheet ActiveSheet
    {
      get
      {
        this.DocumentCheck();
        return this.LookUpSheet(this.m_doc.ActiveSheet);
      }
    }

    public ICadDrawingSheet get_Sheet(string sheetName)
    {
      this.DocumentCheck();
      try
      {
        Sheet sheet = this.m_doc.Sheets[sheetName];
        return this.LookUpSheet(sheet);
      }
      catch (ArgumentException)
      {
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ExceptionMsgs.DrawingSheetNotFound, "ThisDrawing.Sheet", sheetName));
      }
    }

    public string ResourceFileName
    {
      get
      {
        return this.m_resourceFileName;
      }
      set
      {
        this.m_resourceFileName = value;
      }
    }

    public bool KeepExtraResources
    {
      get
      {
        return this.m_keepExtraResources;
      }
      set
      {
        this.m_keepExtraResources = value;
      }
    }

    public DrawingDocument Document
    {
      get
      {
        this.DocumentCheck();
        return this.m_doc;
      }
    }

    public Inventor.Document ModelDocument
    {
      get
      {
        this.DocumentCheck();
        return CadDoc.GetModelDocument(this.m_doc);
      }
    }

    public Inventor.Document ModelFactoryDocument
    {
      get
      {
        // This reads ModelDocument, so the drawing check runs first, and a drawing without
        // referenced views passes null on to the helper.
        return ModelStateUtils.GetFactoryDocument(this.ModelDocument);
      }
    }

    private CadDrawingSheet LookUpSheet(Sheet sheet)
    {
      CadDrawingSheet cadDrawingSheet;
      // Wrappers are cached per Sheet key, so ActiveSheet and Sheet return the same wrapper. State
      // held by a wrapper, such as its view cache, survives between calls.
      if (this.m_cadSheets.TryGetValue(sheet, out cadDrawingSheet))
        return cadDrawingSheet;
      cadDrawingSheet = new CadDrawingSheet(this, sheet, this.m_app);
      this.m_cadSheets[sheet] = cadDrawingSheet;
      return cadDrawingSheet;
    }

    public void DocumentCheck()
    {
      if (!string.IsNullOrEmpty(this.m_failedInitDoc))
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ExceptionMsgs.DocumentIsNotADrawing, CallingObjectName, this.m_failedInitDoc));
    }
  }
}
