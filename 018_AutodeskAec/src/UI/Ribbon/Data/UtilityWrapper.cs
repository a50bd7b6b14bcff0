/*
 * Exposes ribbon state to WPF data binding through INotifyPropertyChanged: wall and opening endcap
 * style lists, wall justification line display and osnap, renovation mode, and theme-dependent
 * images. Each state property is computed fresh from the active document when read; only the two
 * image source objects are kept. The constructor hooks ribbon, document-manager, selection,
 * command and color theme events. Each handler raises PropertyChanged only for the names whose
 * values that event may have changed, so bound controls read them again. ThemedImageSource and
 * ThemedLImageSource turn a resource path into an image and rewrite the path for the light theme.
 */
namespace Autodesk.Aec.UI.Ribbon.Data
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Media;
    using Autodesk.AutoCAD.ApplicationServices.Core;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Internal;
    using Autodesk.AutoCAD.Ribbon;
    using Autodesk.AutoCAD.Windows.Data;

    public class UtilityWrapper : INotifyPropertyChanged
    {
        /// <summary>
        /// Every handler tests PropertyChanged for null, so events that arrive before a binding
        /// attaches are dropped without effect.
        /// </summary>
        public UtilityWrapper()
        {
            // register event handlers
            RibbonPaletteSet ribbonPaletteSet = RibbonServices.RibbonPaletteSet;
            ribbonPaletteSet.ContextualTabDisplayed += new EventHandler<ContextualTabEventArgs>(ribbonPaletteSet_ContextualTabDisplayed);

            Autodesk.AutoCAD.ApplicationServices.DocumentCollection docMan = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            docMan.DocumentActivated += new Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventHandler(docMan_DocumentActivated);
            docMan.DocumentBecameCurrent += new Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventHandler(docMan_DocumentBecameCurrent);
            docMan.DocumentDestroyed += new Autodesk.AutoCAD.ApplicationServices.DocumentDestroyedEventHandler(docMan_DocumentDestroyed);
            // DocumentCreated is what attaches the command handlers to documents opened later; the
            // block below covers only the document active at construction.
            docMan.DocumentCreated += new Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventHandler(docMan_DocumentCreated);

            //catch the change events from property browser
            Selection sel = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.Collections.Selection;
            // If the selection collection is null here, selection changes never refresh the endcap
            // lists or the justification line state.
            if (sel != null)
            {
                sel.CollectionChanged += selectionChanged;
            }

            //sign up listeners for AutoCAD command start and end.
            //we need these to know when we can set the selected
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // With no active document at this point, command handlers exist only on documents
            // created afterwards.
            if (doc != null)
            {
                doc.CommandEnded += new Autodesk.AutoCAD.ApplicationServices.CommandEventHandler(doc_CommandEnded);
                doc.CommandWillStart += new Autodesk.AutoCAD.ApplicationServices.CommandEventHandler(doc_CommandWillStart);
            }

            // Without a color theme object, theme switches never raise Images or LImages.
            if (CommonUtils.ColorTheme != null)
            {
                CommonUtils.ColorTheme.PropertyChanged += NotifyColorThemeChanged;
            }
        }

        /// <summary>
        /// Only the ribbon handler is detached here; the document, selection, command and theme
        /// handlers stay attached.
        /// </summary>
        ~UtilityWrapper()
        {
            // unregister event handlers
            RibbonPaletteSet ribbonPaletteSet = RibbonServices.RibbonPaletteSet;
            ribbonPaletteSet.ContextualTabDisplayed -= ribbonPaletteSet_ContextualTabDisplayed;
        }

        // occurs when a ribbon contextual tab is displayed
        private void ribbonPaletteSet_ContextualTabDisplayed(object sender, ContextualTabEventArgs e)
        {
            // Reacts only when exactly one contextual tab is shown; if several appear together,
            // nothing is raised.
            if (e.DisplayedTabs.Count == 1)
            {
                // The wall tab refreshes the wall endcap list plus both justification properties,
                // because those are the controls on that tab.
                switch (e.DisplayedTabs[0].Id)
                {
                    // Notify wall tool context panel
                    case "ACA.AECID_ContextualWallTab":
                        if (PropertyChanged != null)
                        {
                            PropertyChanged(this, new PropertyChangedEventArgs("AvailableWallEndcapStyleNames"));
                            PropertyChanged(this, new PropertyChangedEventArgs("IsWallJustificationLineDisplayed"));
                            PropertyChanged(this, new PropertyChangedEventArgs("IsWallJustificationOsnapEnabled"));
                        }
                        break;

                    // Notify window & door tool context panel
                    case "ACA.AECID_ContextualOpeningTab":
                    case "ACA.AECID_Contextual_MultiDoorWindowAssemblyTab":
                    case "ACA.AECID_ContextualDoorTab":
                    case "ACA.AECID_ContextualWindowTab":
                    case "ACA.AECID_Contextual_DoorWindowAssemblyTab":
                        // All five door, window, assembly and opening tab ids share this branch
                        // and refresh only the opening endcap list.
                        if (PropertyChanged != null)
                        {
                            PropertyChanged(this, new PropertyChangedEventArgs("AvailableOpeningEndcapStyleNames"));
                        }
                        break;
                }
            }
        }

        // occurs when a document is activated
        private void docMan_DocumentActivated(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs e)
        {
            // do not update the wrapper if MdiActiveDocument is null
            if (e.Document == null)
            {
                return;
            }

            // Every property raised here reads the newly active document's database.
            // IsWallJustificationOsnapEnabled is not raised on activation.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("AvailableWallEndcapStyleNames"));
                PropertyChanged(this, new PropertyChangedEventArgs("AvailableOpeningEndcapStyleNames"));
                PropertyChanged(this, new PropertyChangedEventArgs("IsWallJustificationLineDisplayed"));
                PropertyChanged(this, new PropertyChangedEventArgs("IsRenovActive"));
            }
        }

        // occurs when a document becomes active
        private void docMan_DocumentBecameCurrent(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs e)
        {
            // do not update the wrapper if MdiActiveDocument is null
            if (e.Document == null)
            {
                return;
            }

            // Only renovation mode is refreshed when a document becomes current.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("IsRenovActive"));
            }
        }

        // occurs when a document is created
        private void docMan_DocumentCreated(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs e)
        {
            // The same two handlers serve every document. Senders are not told apart, because each
            // getter reads whichever document is active.
            e.Document.CommandEnded += new Autodesk.AutoCAD.ApplicationServices.CommandEventHandler(doc_CommandEnded);
            e.Document.CommandWillStart += new Autodesk.AutoCAD.ApplicationServices.CommandEventHandler(doc_CommandWillStart);
        }

        // occurs when a document destroyed
        private void docMan_DocumentDestroyed(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentDestroyedEventArgs e)
        {
            // After a document closes, IsRenovActive is read again; with no document left it
            // returns false.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("IsRenovActive"));
            }
        }

        //notify whenever the object selection changes
        private void selectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Selection sel = (Selection)sender;
            // An empty selection raises nothing, so clearing the selection leaves the lists as
            // they were last read.
            if (sel.Count == 0)
            {
                return;
            }

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("AvailableWallEndcapStyleNames"));
                PropertyChanged(this, new PropertyChangedEventArgs("AvailableOpeningEndcapStyleNames"));
                PropertyChanged(this, new PropertyChangedEventArgs("IsWallJustificationLineDisplayed"));
            }
        }

        //occurs when a command has ended
        private void doc_CommandEnded(object sender, Autodesk.AutoCAD.ApplicationServices.CommandEventArgs e)
        {
            if (PropertyChanged != null)
            {
                // Only these command names can change what IsRenovActive reports; UNDO is included
                // because it can reverse a renovation change. Every other command is ignored.
                switch (e.GlobalCommandName)
                {
                    case "RIBBON":
                    case "UNDO":
                    case "AECRENOVATION":
                    case "PREVIEW":
                        PropertyChanged(this, new PropertyChangedEventArgs("IsRenovActive"));
                        break;

                    default:
                        break;
                }
            }
        }

        //listens when a command is about to start
        private void doc_CommandWillStart(object sender, Autodesk.AutoCAD.ApplicationServices.CommandEventArgs e)
        {
            if (PropertyChanged != null)
            {
                // PREVIEW is handled both here and on CommandEnded, so entering and leaving
                // preview both refresh IsRenovActive.
                switch (e.GlobalCommandName)
                {
                    case "PREVIEW":
                        PropertyChanged(this, new PropertyChangedEventArgs("IsRenovActive"));
                        break;

                    default:
                        break;
                }
            }
        }

        // Method to update combobox items
        // Setting comboType to empty will update all comboboxes
        public void updateComboBoxItems(string comboType)
        {
            // Matching is exact and case-sensitive. For example, "WallEndcapStyle" raises one name
            // and "" raises both; "wallendcapstyle", null or any other value raises nothing.
            if (PropertyChanged != null)
            {
                if (comboType == "WallEndcapStyle")
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("AvailableWallEndcapStyleNames"));
                }
                else if (comboType == "OpeningEndcapStyle")
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("AvailableOpeningEndcapStyleNames"));
                }
                else if (comboType == "")
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("AvailableWallEndcapStyleNames"));
                    PropertyChanged(this, new PropertyChangedEventArgs("AvailableOpeningEndcapStyleNames"));
                }
            }
        }

        // Boolean indicating if the Wall Justification Line Osnap is enabled
        public bool IsWallJustificationOsnapEnabled
        {
            get
            {
                // The osnap name comes from a string resource, and the getter and setter use the
                // same key, so both refer to the same snap mode.
                string osnapName = StringResourceManager.GetString("WallJustificationLineOSnapString");
                return CustomObjectSnapMode.IsActive(osnapName);
            }

            set
            {
                string osnapName = StringResourceManager.GetString("WallJustificationLineOSnapString");
                // Assigning true activates the custom snap mode by name, and false deactivates it.
                if (value)
                {
                    CustomObjectSnapMode.Activate(osnapName);
                }
                else
                {
                    CustomObjectSnapMode.Deactivate(osnapName);
                }
            }
        }

        // Boolean indicating if Wall Justification Line is displayed
        public bool IsWallJustificationLineDisplayed
        {
            get
            {
                // This stays false unless the wall graph representation is found, so every early
                // exit and every caught failure reads as "not displayed".
                bool display = false;

                try
                {
                    Autodesk.AutoCAD.ApplicationServices.Document mgdDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                    if (mgdDoc == null)
                        return false;

                    Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                    if (db == null)
                        return false;

                    Autodesk.Aec.DatabaseServices.DisplayRepresentationManager dispRepMan = new Autodesk.Aec.DatabaseServices.DisplayRepresentationManager(db);
                    if (dispRepMan == null)
                        return false;

                    Autodesk.AutoCAD.DatabaseServices.TransactionManager tm = db.TransactionManager;
                    // The lock is taken before the transaction starts and is released after the
                    // transaction is disposed, because the using blocks are nested.
                    using (mgdDoc.LockDocument()) // This is used to Get the update event
                    {
                        // The open-close transaction is only used to read objects here; the commit
                        // at the end just completes it.
                        using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = tm.StartOpenCloseTransaction())
                        {
                            // Get the setup variables.
                            Autodesk.AutoCAD.DatabaseServices.ObjectId idSetupVariables = Autodesk.Aec.ApplicationServices.DrawingSetupVariables.GetInstance(db, false);
                            // A drawing whose setup variables object is missing or erased reports
                            // false without inspecting any display configuration.
                            if (idSetupVariables == Autodesk.AutoCAD.DatabaseServices.ObjectId.Null
                                 || idSetupVariables.IsErased)
                            {
                                return false;
                            }

                            Autodesk.AutoCAD.DatabaseServices.ObjectId dispConfigId = dispRepMan.DisplayConfigurationIdForCurrentViewport;
                            // If the current viewport has no display configuration, display stays
                            // false and the transaction is still committed.
                            if (!dispConfigId.IsNull)
                            {
                                //Checking for the "Justification Display representation in the wall graph displayset on the current viewport
                                Autodesk.Aec.DatabaseServices.DisplayConfiguration dispConfig = tr.GetObject(dispConfigId, OpenMode.ForRead) as Autodesk.Aec.DatabaseServices.DisplayConfiguration;
                                Autodesk.Aec.DatabaseServices.StreamVector streamVec = new Autodesk.Aec.DatabaseServices.StreamVector(db);
                                // Pushing the configuration's display parameters onto the stream
                                // vector is what makes DisplaySetId return the display set in
                                // effect. PopDisplayParameters below must pair with this push.
                                streamVec.PushDisplayParameters(dispConfigId, tr);

                                Autodesk.AutoCAD.DatabaseServices.ObjectId displaySetId = streamVec.DisplaySetId;
                                Autodesk.Aec.DatabaseServices.DisplaySet displaySet = tr.GetObject(displaySetId, OpenMode.ForRead) as Autodesk.Aec.DatabaseServices.DisplaySet;
                                Autodesk.Aec.DatabaseServices.DisplayRepresentationIdCollection reps = displaySet.DisplayRepresentationIds;
                                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId repId in reps)
                                {
                                    // The match is on the representation's runtime class name. The
                                    // first match ends the loop, so duplicates do not matter.
                                    if (repId.ObjectClass.Name.Equals("AecDbDispRepWallGraph"))
                                    {
                                        display = true;
                                        break;
                                    }
                                }

                                streamVec.PopDisplayParameters();
                            }

                            tr.Commit();
                        }
                    }
                }
                catch (Autodesk.AutoCAD.Runtime.Exception)
                {
                }

                // Any AutoCAD runtime exception thrown in the steps above is swallowed, so the
                // getter returns whatever display held at that point.
                return display;
            }

            set
            {
                // toggle the state to change the visibility
                try
                {
                    Autodesk.AutoCAD.ApplicationServices.Document mgdDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                    if (mgdDoc == null)
                        return;

                    // The assigned value is ignored: the command flips the current state, and the
                    // trailing space submits it. The command runs later through the command queue,
                    // not inside this setter.
                    mgdDoc.SendStringToExecute("_AecWallJustificationDisplayToggle ", true, false, true);
                }
                catch (Autodesk.AutoCAD.Runtime.Exception)
                {
                }
            }
        }

        // List of available wall endcap styles
        public System.Collections.Specialized.StringCollection AvailableWallEndcapStyleNames
        {
            get
            {
                // Callers get null, not an empty collection, when no document is active or the
                // lookup throws an AutoCAD runtime exception.
                System.Collections.Specialized.StringCollection wallEndcapStyles = null;

                try
                {
                    Autodesk.AutoCAD.ApplicationServices.Document mgdDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                    if (mgdDoc == null)
                        return null;

                    Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                    // The wall lookup runs without a document lock.
                    wallEndcapStyles = Autodesk.Aec.Arch.DatabaseServices.Utility.GetAvailableWallEndcapStyleNames(db);
                }
                catch (Autodesk.AutoCAD.Runtime.Exception)
                {
                }

                return wallEndcapStyles;
            }
        }

        // List of available opening endcap styles
        public System.Collections.Specialized.StringCollection AvailableOpeningEndcapStyleNames
        {
            get
            {
                System.Collections.Specialized.StringCollection openingEndcapStyles = null;

                try
                {
                    Autodesk.AutoCAD.ApplicationServices.Document mgdDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                    if (mgdDoc == null)
                        return null;

                    // Unlike the wall list, the opening lookup runs with the active document
                    // locked.
                    using (mgdDoc.LockDocument())
                    {
                        Database db = mgdDoc.Database;
                        openingEndcapStyles = Autodesk.Aec.Arch.DatabaseServices.Utility.GetAvailableOpeningEndcapStyleNames(db);
                    }
                }
                catch (Autodesk.AutoCAD.Runtime.Exception)
                {
                }

                return openingEndcapStyles;
            }
        }

        /// <summary>
        /// No exception handling here, so a failure in the refurbishment check reaches the binding.
        /// Refreshes come from document activation, becoming current, destruction and the listed
        /// commands.
        /// </summary>
        public bool IsRenovActive
        {
            get
            {
                Autodesk.AutoCAD.ApplicationServices.Document mgdDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                if (mgdDoc == null)
                    return false;

                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                if (db == null)
                    return false;

                return Autodesk.Aec.DatabaseServices.RefurbishManager.IsRefurbishmentMode(db);
            }

            // Assignments are accepted and discarded; the mode changes only through commands, and
            // the handlers above report those changes.
            set
            {
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Static, so every UtilityWrapper shares one lazily created image source.
        /// </summary>
        private static ThemedImageSource mThemedImageSource;
        public ThemedImageSource Images
        {
            get
            {
                if (mThemedImageSource == null)
                    mThemedImageSource = new ThemedImageSource();

                return mThemedImageSource;
            }
        }

        private static ThemedLImageSource mThemedLImageSource;
        public ThemedLImageSource LImages
        {
            get
            {
                if (mThemedLImageSource == null)
                    mThemedLImageSource = new ThemedLImageSource();

                return mThemedLImageSource;
            }
        }

        /// <summary>
        /// Public so it can be attached to the theme's PropertyChanged. It raises both names
        /// whatever theme property changed. Bindings then query the indexers again, and the
        /// indexers read the current theme on each call.
        /// </summary>
        public void NotifyColorThemeChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Images"));
                PropertyChanged(this, new PropertyChangedEventArgs("LImages"));
            }
        }
    }

    /// <summary>
    /// Used through its string indexer. Each read builds a new bitmap from the given path; nothing
    /// is cached.
    /// </summary>
    public class ThemedImageSource
    {
        public ThemedImageSource()
        {
        }

        public ImageSource this[string value]
        {
            get
            {
                ImageSource source;
                GetImageSource(value, out source);
                return source;
            }
        }

        private void GetImageSource(string str, out ImageSource source)
        {
            // Under the light theme, "_light" goes before the first case-sensitive ".dll"; for
            // example, "Icons.dll/Wall.png" becomes "Icons_light.dll/Wall.png". The path must
            // contain ".dll" then, because IndexOf returns -1 otherwise and Insert throws outside
            // the try. Other themes use the path unchanged.
            if (ActiveThemeColor.CurrentTheme == ColorThemeEnum.Light)
            {
                str = str.Insert(str.IndexOf(@".dll", StringComparison.Ordinal), "_light");
            }

            source = null;

            // A path that fails to parse as a Uri, or any other exception while building the
            // bitmap, leaves the result null.
            try
            {
                Uri uri = new Uri(str);
                Autodesk.Windows.Media.AdaptiveBitmap bitmapImage = new Autodesk.Windows.Media.AdaptiveBitmap();
                bitmapImage.UriSource = uri;
                source = bitmapImage;
            }
            catch(Exception e)
            {
                string str1 = e.ToString();
                source = null;
            }
        }
    }

    /// <summary>
    /// Same path rewriting and loading as ThemedImageSource, kept as a separate type and exposed
    /// through LImages.
    /// </summary>
    public class ThemedLImageSource
    {
        public ThemedLImageSource()
        {
        }

        public ImageSource this[string value]
        {
            get
            {
                ImageSource source;
                GetImageSource(value, out source);
                return source;
            }
        }

        private void GetImageSource(string str, out ImageSource source)
        {
            if (ActiveThemeColor.CurrentTheme == ColorThemeEnum.Light)
            {
                // Same ".dll" precondition as in ThemedImageSource under the light theme.
                str = str.Insert(str.IndexOf(@".dll", StringComparison.Ordinal), "_light");
            }

            source = null;

            try
            {
                Uri uri = new Uri(str);
                Autodesk.Windows.Media.AdaptiveBitmap bitmapImage = new Autodesk.Windows.Media.AdaptiveBitmap();
                bitmapImage.UriSource = uri;
                source = bitmapImage;
            }
            catch (Exception e)
            {
                string str1 = e.ToString();
                source = null;
            }
        }
    }
}
