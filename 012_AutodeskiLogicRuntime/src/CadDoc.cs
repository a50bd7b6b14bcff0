/*
 * Wraps one Inventor document for rule code, exposing its file name parts, folder, workspace,
 * model document, model state and named entities, and offering save and launch. The server object
 * is either passed to the constructor or taken lazily from the document's parent; the workspace
 * lookup and Launch then use it. For a drawing, ModelDocument resolves to the first document
 * referenced by any view, searching sheet by sheet. The geometry helper is created on first use
 * and kept for the life of the wrapper.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using iLogic;
using Inventor;
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Runtime.Resources;

namespace Autodesk.iLogic.Runtime
{
  public sealed class CadDoc : Autodesk.iLogic.Interfaces.ICadDoc
  {
    private readonly Inventor.Document m_doc;
    private Inventor.InventorServerObject m_server;
    private IGeometry m_geometry;
    /// <summary>
    /// This is a public static factory hook that NamedEntities calls. It must be assigned before
    /// that property is read, or the call throws NullReferenceException.
    /// </summary>
    public static CadDoc.CreateNamedEntitiesDelegate CreateNamedEntities;
    private const string ModelStateCaller = "ThisDoc.ActiveModelState";

    /// <summary>
    /// This constructor leaves the server unset, so the server is taken from the document's parent
    /// the first time it is needed.
    /// </summary>
    public CadDoc(Inventor.Document doc)
    {
      this.m_doc = doc;
    }

    /// <summary>
    /// The application is converted with "as", so an object that is not an InventorServerObject
    /// leaves the server null and defers to the lazy lookup.
    /// </summary>
    public CadDoc(Inventor.Document doc, Inventor.Application app)
      : this(doc, app as Inventor.InventorServerObject)
    {
    }

    public CadDoc(Inventor.Document doc, Inventor.InventorServer server)
      : this(doc, (Inventor.InventorServerObject) server)
    {
    }

    public CadDoc(Inventor.Document doc, Inventor.InventorServerObject server)
    {
      this.m_doc = doc;
      this.m_server = server;
    }

    public Inventor.Document Document
    {
      get
      {
        return this.m_doc;
      }
    }

    public Inventor.Document FactoryDocument
    {
      get
      {
        return ModelStateUtils.GetFactoryDocument(this.m_doc);
      }
    }

    public Inventor.Document ModelDocument
    {
      get
      {
        if (this.m_doc.DocumentType != DocumentTypeEnum.kDrawingDocumentObject)
          return this.m_doc;
        return CadDoc.GetModelDocument(this.m_doc as DrawingDocument);
      }
    }

    private Inventor.InventorServerObject InventorServerObject
    {
      get
      {
        if (this.m_server != null)
          return this.m_server;
        // If the parent is not an InventorServerObject, the cache stays null and this lookup runs
        // again on the next access.
        this.m_server = this.m_doc.Parent as Inventor.InventorServerObject;
        return this.m_server;
      }
    }

    public string get_FileName(bool withExtension)
    {
      string fullFileName = this.m_doc.FullFileName;
      // An unsaved document has no full file name, so the name, the folder and the combined path
      // all come back empty rather than null.
      if (string.IsNullOrEmpty(fullFileName))
        return string.Empty;
      return withExtension ? System.IO.Path.GetFileName(fullFileName) : System.IO.Path.GetFileNameWithoutExtension(fullFileName);
    }

    public string get_FileName()
    {
      return this.get_FileName(false);
    }

    public string Path
    {
      get
      {
        string fullFileName = this.m_doc.FullFileName;
        if (string.IsNullOrEmpty(fullFileName))
          return string.Empty;
        return System.IO.Path.GetDirectoryName(fullFileName);
      }
    }

    public string get_PathAndFileName(bool withExtension)
    {
      if (string.IsNullOrEmpty(this.m_doc.FullFileName))
        return string.Empty;
      // The path is rebuilt from folder and name; for example, C:\work\bracket.ipt gives
      // C:\work\bracket, because the extension is dropped by default.
      return System.IO.Path.Combine(this.Path, this.get_FileName(withExtension));
    }

    public string get_PathAndFileName()
    {
      return this.get_PathAndFileName(false);
    }

    public string WorkspacePath
    {
      get
      {
        return this.InventorServerObject.DesignProjectManager.ActiveDesignProject.WorkspacePath;
      }
      set
      {
      }
    }

    public IGeometry Geometry
    {
      get
      {
        if (this.m_geometry == null)
          this.m_geometry = new Geometry(this.m_doc, this.m_server);
        return this.m_geometry;
      }
    }

    public string ChangeExtension(string extension)
    {
      return System.IO.Path.ChangeExtension(this.m_doc.FullFileName, extension);
    }

    public void Save()
    {
      // Saving is refused while the call stack shows that a parameter change is in progress.
      if (StackTraceUtil.RunningUnderParameterChange())
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ExceptionMsgs.CannotSaveTriggeredByParameterChange, "ThisDoc.Save"));
      this.m_doc.Save();
    }

    public Process Launch(string fileName)
    {
      string path = FileUtil.AbsoluteFileNameRelativeToDoc(fileName, this.m_doc, this.InventorServerObject, true);
      try
      {
        string parsedFileName;
        // An Inventor file whose name, as returned by SplitInventorFileName, exists on disk is
        // opened inside Inventor, and the current process is returned. Anything else goes to
        // Process.Start.
        if (FileUtil.IsInventorFilename(path, this.InventorServerObject) && System.IO.File.Exists(FileUtil.SplitInventorFileName(path, out parsedFileName)))
        {
          this.InventorServerObject.Documents.Open(path, true);
          return Process.GetCurrentProcess();
        }
        return Process.Start(path);
      }
      catch (Exception ex)
      {
        // Any failure inside the try, including one from opening the document, is rethrown as an
        // ArgumentException with the inner message appended.
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ExceptionMsgs.ThisDocLaunchError, "ThisDoc.Launch", fileName) + Environment.NewLine + ex.Message, ex);
      }
    }

    internal static Inventor.Document GetModelDocument(Inventor.DrawingDocument drawingDoc)
    {
      // Sheets and views are scanned in order, and the first view with a referenced document
      // descriptor wins; a drawing with no such view gives null.
      foreach (Sheet sheet in drawingDoc.Sheets)
      {
        foreach (DrawingView drawingView in sheet.DrawingViews)
        {
          if (drawingView.ReferencedDocumentDescriptor != null)
            return drawingView.ReferencedDocumentDescriptor.ReferencedDocument as Inventor.Document;
        }
      }
      return null;
    }

    public NamedEntities NamedEntities
    {
      get
      {
        // Only part and assembly documents are handled; drawings and every other type throw
        // NotImplementedException.
        switch (this.m_doc.DocumentType)
        {
          case DocumentTypeEnum.kAssemblyDocumentObject:
          case DocumentTypeEnum.kPartDocumentObject:
            return CadDoc.CreateNamedEntities(this.m_doc);
          default:
            throw new NotImplementedException();
        }
      }
    }

    public string ActiveModelState
    {
      get
      {
        return ModelStateOperations.GetActiveModelStateName(this.m_doc, ModelStateCaller);
      }
      set
      {
        ModelStateOperations.SetActiveModelStateName(this.m_doc, value, this.m_server as Inventor.InventorServer, ModelStateCaller);
      }
    }

    public delegate NamedEntities CreateNamedEntitiesDelegate(Inventor.Document doc);
  }
}
