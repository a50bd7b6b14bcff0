using Autodesk.AutoCAD.Internal.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Text;

namespace Autodesk.AutoCAD.RecoverAll
{
    /// <summary>
    /// ReportLogDialog is a form that is used to display a detailed recover log.
    /// It performs html transformation from various xml files which gets all log
    /// file details associated with the recovery by the user.
    /// </summary>
    public class ReportLogDialog : Form
    {
        /// <summary>
        /// Must be set through RecoverInformation before the form loads, because ReportDialogLoad
        /// reads it without a null check.
        /// </summary>
        RecoverEngine    engine_;
        HtmlElement      currentElement_;
        Autodesk.AutoCAD.Internal.Forms.HelpProvider     helpProvider_;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ReportLogDialog()
        {
            InitializeComponent();
            reportWebBrowser.ContextMenuStrip = null;
            helpProvider_ = new Autodesk.AutoCAD.Internal.Forms.HelpProvider();
            // The Help button and the F1 key both open this one topic.
            helpProvider_.HelpTopic = "RECOVERALL";
        }
        #endregion

        /// <summary>
    	/// This is an internal method of ReportDialog class, called from RecoverEngine class 
        /// to provide all necessary information to the ReportDialog class.
        /// </summary>
        internal RecoverEngine RecoverInformation
        {
            // This property has no getter; it only hands over the engine to be read at load time.
            set
            {
                engine_ = value;
            }
        }

        /// <summary>
        /// This is an event handler called when the ReportLog form is loaded and initialized.
        /// In this method is where the xml and html transformation happens from within this
        /// form to create a detail recover log details upon running Audit command.
        /// </summary>
        private void ReportDialogLoad(Object sender, EventArgs e)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(ms, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument(false); // Not standalone since we aren't doing Xsl first.
                try
                {
                    writer.WriteStartElement("Report"); // writing document root tag.
                    // The host drawing is written first, so it appears at the top of the report,
                    // before any xrefs.
                    BuildSection(writer, true, engine_.XrefHostPath, engine_.XrefHostError);

                    // Creates the Drawing tag and filenames.
                    // Reiterate through each key.
                    foreach (string xrefName in engine_.XrefFullPaths.Keys)
                    {
                        // Each key is an xref path and its value is that xref's error text, with
                        // empty meaning no error.
                        BuildSection(writer, false, xrefName, engine_.XrefFullPaths[xrefName]);
                    }

                    writer.WriteEndElement();
                    // This flush is required, because the stream is rewound and read below and any
                    // output still held in the writer would be missing.
                    writer.Flush();
             
                    // Step 2 - Run the Xslt processor to render the log to the user.
                    XslCompiledTransform xslTrans = new XslCompiledTransform(); // must be an Xsl Transform to pass params, Xslcompiled transform is faster.
                    // The stylesheet is parsed from a resource string rather than a file.
                    XmlReader xslReader = new XmlTextReader(LocalResources.XSLTFile1, XmlNodeType.Document, null);
                    xslTrans.Load(xslReader);
                    StringBuilder outString = new StringBuilder();
                    XmlWriterSettings settings = new XmlWriterSettings();
                    // No XML declaration is written, because the output becomes the browser's HTML
                    // document text.
                    settings.OmitXmlDeclaration = true;
                    XmlWriter outWriter = XmlWriter.Create(outString, settings);
                    XsltArgumentList paramList = new XsltArgumentList();
                    // These parameter names must match the xsl:param names in the stylesheet, or
                    // the headers come out empty.
                    paramList.AddParam("DrawingHeader", "", LocalResources.DrawingHeader);
                    paramList.AddParam("PathHeader", "", LocalResources.PathHeader);
                    // The stream is rewound so the reader starts at the Report root that was just
                    // written.
                    ms.Position = 0;
                    XmlReader myReader = new XmlTextReader(ms);
                    xslTrans.Transform(myReader, paramList, outWriter); 
                    xslReader.Close();
                    // This flush must come before outString is read, so the whole transformed page
                    // is in the builder.
                    outWriter.Flush();

                    // we need to update the web Browser with the XSLT Transformation
                    this.reportWebBrowser.DocumentText = outString.ToString();
                    outWriter.Close();
                }
                finally
                {
                    // Closing the writer here also runs when loading or transforming the
                    // stylesheet throws.
                    if (writer != null)
                    {
                        writer.Flush();
                        writer.Close();
                        writer = null; 
                    }
                }
            }
        }

        /// <summary>
        /// BuildSection - method that gets the Log file details that was
        /// associated with a particular drawing and its dependent xrefs upon
        /// running the audit command.
        /// </summary>
        private void BuildSection(XmlTextWriter writer, bool expandSection, string filename, string error)
        {
            // if the filename is empty (which will be the Host file path if opening a detached drawing)
            // Then do not generate the Section success or failed.
            // Also if the drawing is a fail test then
            // the xref path name could be corrupt
            if ((filename == null) || (filename.Length <= 3))
                return;

            StreamReader fileReader = null;

            try
            {
                // A root such as "C:\" has length 3 and is already rejected above, so a name can
                // be taken from the path.
                string name = Path.GetFileName(filename);
                // The log sits beside the drawing, so "D:\plans\a.dwg" is read from
                // "D:\plans\a.adt".
                string newFile = Path.ChangeExtension(filename, ".adt");
                writer.WriteStartElement("Drawing");
                writer.WriteAttributeString("name", name);
                writer.WriteAttributeString("path", Path.GetDirectoryName(filename));
                writer.WriteAttributeString("logtitle", LocalResources.DrawingRecoverLog);
                // An error reported by the engine takes precedence, and the log file is then not
                // opened.
                if ((error != null) && (error.Length != 0))
                {
                    writer.WriteAttributeString("status", "Fail");
                    writer.WriteString(error);
                }
                else
                {
                    try
                    {
                        // Encoding.Default is the system ANSI code page, so the log is not read as
                        // UTF-8.
                        fileReader = new StreamReader(newFile, System.Text.Encoding.Default);
                    }
                    catch (IOException)
                    {
                        // Only IOException is caught, which covers missing files and folders;
                        // other exceptions such as access denied propagate out of Load.
                        fileReader = null;
                    }
                    if (null == fileReader)
                    {
                        writer.WriteAttributeString("status", "Fail");
                        writer.WriteString(LocalResources.LogFileNotFoundError);
                    }
                    else
                    {
                        writer.WriteAttributeString("status", "Success"); // do not translate - this value is used by the xsl transform later.
                        writer.WriteStartElement("Log");
                        StringBuilder readLines = new StringBuilder();
                        bool lastWasWhitespace = false;
                        string readLine;
                        // Every path of the report's element tree ends the Log and Drawing
                        // elements, which keeps the XML balanced.
                        while ((readLine = fileReader.ReadLine()) != null)
                        {
                            // When reading result if whitespace was found earlier and whitespace readline
                            // data is repeatedly being read just skip that data
                            // This will also get rid of any full paths that do not contain EOL.
                            if (readLine.Contains(@"\") || readLine.Contains(@"/"))
                                continue;
               
                            // A run of blank or whitespace-only lines collapses to one, so three
                            // blank lines in a row become a single one.
                            if ((0 == readLine.Length) || (0 == readLine.Trim().Length))
                            {
                                if (lastWasWhitespace)
                                    continue;
                                lastWasWhitespace = true;
                            }
                            else
                            {
                                lastWasWhitespace = false;
                            }
                            readLines.Append(readLine + Environment.NewLine);
                        }
                        // If every line was filtered out, Log stays an empty element.
                        if (0 < readLines.Length)
                        {
                            writer.WriteString(readLines.ToString());
                        }

                        writer.WriteEndElement(); // End Log Tag.
                    }
                }

                // This runs for both Fail and Success, closing the Drawing opened at the top of
                // the try.
                writer.WriteEndElement(); // End the Drawing tag.
            }
            finally
            {
                // The reader is closed even if writing to the XML throws.
                if (null != fileReader)
                {
                    fileReader.Close();
                }
            }
        }
        #region Events

        /// <summary>
        /// This is an event handler called when the Close button on the ReportLog form is clicked.
        /// In this method is where the ReportLog form gets closed.
        /// </summary>
        private void btnCloseClick(Object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This is an event handler called when the Help button on the ReportLog form is clicked.
        /// In this method is where the Help for ReportLog form gets displayed citing information on 
        /// what this form is all about.
        /// </summary>
        private void btnHelpClick(Object sender, EventArgs e)
        {
            helpProvider_.InvokeHelp();
        }

        /// <summary>
        /// This is an event handler called when the Copy to clipboard button on the ReportLog form is
        /// clicked.
        /// In this method is where the ReportLog form entire text (recover log) gets copied onto the
        /// user's windows clipboard.
        /// </summary>
        private void btnClipBoardClick(Object sender, EventArgs e)
        {
            // This copies the page's rendered text, not its HTML markup.
            string copyText = this.reportWebBrowser.Document.Body.OuterText;
            Clipboard.Clear();
            Clipboard.SetText(@copyText);
        }

        /// <summary>
        /// This is an event handler that handles keys pressed on the ReportLog form.
        /// In this method is where F1 key in this case is intercepted and help is invoked
        /// which invokes the RECOVERALL topic.
        /// </summary>
        private void ReportLogDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                helpProvider_.InvokeHelp();
            }
        }
        #endregion

        /// <summary>
        /// Handles Navigating event on the reportWebBrowser. It handles the click on the
        /// bullets.
        /// </summary>
        /// <param name="sender">The object which raised this event</param>
        /// <param name="e">An event state argument containing event state information</param>
        /// <see cref="WebBrowserNavigatingEventArgs"/>
        private void reportWebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string url = e.Url.ToString();
            // Only this pseudo URL is handled; any other navigation goes ahead unchanged.
            if(url == "app://toggle/")
            {
                // We expand the selected turners
                HtmlDocument htmlDocument = reportWebBrowser.Document;
                if(htmlDocument != null)
                {
                    HtmlElement htmlElement = htmlDocument.ActiveElement;
                    if (htmlElement != null)
                    {
                        string id = htmlElement.Id;
                        // The clicked image's id is the section id plus one trailing character, so
                        // "sec1x" toggles the element "sec1".
                        string realId = id.Substring(0, id.Length-1);
                        if(realId != null)
                        {   
                            currentElement_ = htmlDocument.GetElementById(realId);
                            string style = currentElement_.Style;
                            string imageState = htmlElement.Style;
                            // A section whose style contains "none" is collapsed, so it is
                            // expanded and its image is switched to resource 106; otherwise it
                            // collapses and shows resource 105.
                            if(style !=null && style.Contains("none"))
                            {
                                htmlElement.Style = "cursor: hand;background:URL(\"res://AcRecoverAll.dll/106\");width: 16;height: 16;";
                                currentElement_.Style = "display:\"inline\";margin: 14px; font-size:12; font-fmaily: verdana;";
                            }
                            else
                            { 
                                htmlElement.Style = "cursor: hand;background:URL(\"res://AcRecoverAll.dll/105\");width: 16;height: 16;";
                                currentElement_.Style = "display: \"none\";margin: 14px; font-size:12; font-fmaily: verdana;";
                            }
                        }
                    }
                }
                // Cancel the navigation as this is invalid url.
                e.Cancel = true;
            }    
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportLogDialog));
            this.reportWebBrowser = new System.Windows.Forms.WebBrowser();
            this.clipboardButton = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.closeButton = new System.Windows.Forms.Button();
            this.helpButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // reportWebBrowser
            //
            resources.ApplyResources(this.reportWebBrowser, "reportWebBrowser");
            this.reportWebBrowser.MinimumSize = new System.Drawing.Size(50, 50);
            this.reportWebBrowser.Name = "reportWebBrowser";
            this.reportWebBrowser.ScriptErrorsSuppressed = true;
            this.reportWebBrowser.Navigating += new WebBrowserNavigatingEventHandler(this.reportWebBrowser_Navigating);
            //
            // clipboardButton
            //
            resources.ApplyResources(this.clipboardButton, "clipboardButton");
            this.clipboardButton.ImageList = this.imageList;
            this.clipboardButton.Name = "clipboardButton";
            this.clipboardButton.UseVisualStyleBackColor = true;
            this.clipboardButton.Click += new System.EventHandler(this.btnClipBoardClick);
            //
            // imageList
            //
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "1_COPY.ico");
            //
            // closeButton
            //
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.btnCloseClick);
            //
            // helpButton
            //
            resources.ApplyResources(this.helpButton, "helpButton");
            this.helpButton.Name = "helpButton";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.btnHelpClick);
            //
            // ReportLogDialog
            //
            this.AcceptButton = this.closeButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.clipboardButton);
            this.Controls.Add(this.reportWebBrowser);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportLogDialog";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportLogDialog_KeyDown);
            this.Load += new System.EventHandler(this.ReportDialogLoad);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Members
        /// <summary>
        /// Private members.
        /// Member objects.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.WebBrowser reportWebBrowser;
        private System.Windows.Forms.Button clipboardButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.ImageList imageList;
        #endregion
    }
}
