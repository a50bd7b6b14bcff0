/*
 * Adds a searcher to the host's command line. It lists the style and definition records of the
 * active drawing as hints and turns a chosen hint into a command string. On load, the extension
 * application registers one AecHintSearcher, which builds one sub searcher per entry of a static
 * table of AecHintSubSearcherData. Each entry pairs a localized type name and an icon key with two
 * delegates: one builds the command text, the other opens the matching style dictionary. For
 * candidates, every sub searcher appends name/value pairs carrying SubSearcherValue objects. When
 * a pair is picked, the matching sub searcher asks AecHintItemFactory for a plain or an action
 * hint item.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.ViewModel.CommandLine;

namespace AecExtendCommandLine
{
    /// <summary>
    /// Entry point the host calls when the assembly loads and unloads. It does nothing but hand
    /// registration to AecExtendCommandLineService, so the searcher's lifetime matches the
    /// extension's.
    /// </summary>
    public class AecExtendCommandLineApp : IExtensionApplication
    {
        void IExtensionApplication.Initialize()
        {
            // Builds the searcher, which runs AecHintSearcher's static constructor and so resolves
            // every localized type name before the first search.
            AecExtendCommandLineService.RegisterAecCommandLineSearcher();
        }

        void IExtensionApplication.Terminate()
        {
            // Removes the searcher registered in Initialize; safe to reach even if registration
            // never ran, because the service checks for null.
            AecExtendCommandLineService.UnRegisterAecCommandLineSearcher();
        }
    }

    /// <summary>
    /// registers and unregisters the command line searcher
    /// </summary>
    public class AecExtendCommandLineService
    {
        /// <summary>
        /// Holds the single registered searcher so the same instance can be passed to the
        /// unregister call; null means nothing is registered.
        /// </summary>
        private static AecHintSearcher mSearcher;

        public static void RegisterAecCommandLineSearcher()
        {
            mSearcher = new AecHintSearcher();
            // From this point on, the host queries mSearcher for hint candidates and asks it to
            // build hint items.
            VerticalContentSearcherRegister.RegisterVerticalContentSearcher(mSearcher);
        }

        public static void UnRegisterAecCommandLineSearcher()
        {
            // Makes a second unregister, or one without a prior register, a no-op.
            if (mSearcher != null)
            {
                VerticalContentSearcherRegister.UnRegisterVerticalContentSearcher(mSearcher);
                // Clearing the field lets a later register call start from a fresh searcher.
                mSearcher = null;
            }
        }
    }

    /// <summary>
    /// Hint item for types whose command already carries the style name, so picking it just places
    /// Value on the command line. AecActionHintItem derives from it for types whose command cannot
    /// take a style.
    /// </summary>
    class AecHintItem : IHintItem
    {
        /// <summary>
        /// Localized type label, such as the resource text for "WallStyle"; AecActionHintItem also
        /// reverse-looks it up to a resource key.
        /// </summary>
        protected string SubSearcherType;
        /// <summary>
        /// Text placed on the command line and, for this base class, also the text executed.
        /// </summary>
        protected string Value;
        /// <summary>
        /// Key into Module.Resources for the item's icon; the table passes keys such as
        /// "wallStyle".
        /// </summary>
        protected string IconName;
        /// <summary>
        /// Style or definition name the hint stands for, as read from the drawing's dictionary.
        /// </summary>
        protected string Style;

        public AecHintItem(String subSearcherType, String value, String icon, String style)
        {
            SubSearcherType = subSearcherType;
            Value = value;
            IconName = icon;
            Style = style;
        }

        public String GetName()
        {
            // Uses the same "type : style" layout as the pair names built in fillStyles, so the
            // shown name matches the searched text. For example, type "Wall Style" with style
            // "Standard" gives "Wall Style : Standard".
            return string.Format("{0} : {1}", SubSearcherType, Style);
        }

        public String GetValue()
        {
            return Value; // !!! we must return the value that will be placed in the command line
        }

        /// <summary>
        /// Looks up the icon lazily, each time it is asked for, rather than caching it in the item.
        /// </summary>
        public ImageSource CreateItemIcon()
        {
            if (IconName != null)
            {
                try
                {
                    // A resource that is not an ImageSource becomes null through the as cast; any
                    // exception from loading the dictionary or from the lookup is caught below and
                    // also yields null, so a missing icon never stops the hint from showing.
                    return Module.Resources[IconName] as System.Windows.Media.ImageSource;
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
            return null;
        }

        public ImageSource GetObjectThumbnail()
        {
            return null;
        }

        /// <summary>
        /// Virtual so AecActionHintItem can run a step before execution and return different text
        /// from what GetValue shows.
        /// </summary>
        public virtual string GetCommandExecutableString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Top-level searcher the host talks to. It owns one sub searcher per table entry, merges their
    /// candidates into one list, and routes each chosen candidate back to the sub searcher that
    /// produced it.
    /// </summary>
    class AecHintSearcher : ICmdLineSearcher
    {
        /// <summary>
        /// Shared, read-only-after-construction table of per-type settings; its order fixes the
        /// order of candidates and the order in which CreateHintItem tries sub searchers.
        /// </summary>
        static List<AecHintSubSearcherData> SubSearcherData;
        static AecHintSearcher()
        {
            // Each entry below gives the localized type name (GetString returns the key itself
            // when no resource is found), the icon key, a command builder and a dictionary opener.
            SubSearcherData = new List<AecHintSubSearcherData>();

            // follow the order below:
            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("WallStyle"),
                                            "wallStyle",
                                            delegate(string name)
                                           {
                                               // Command text is two (char)3 characters, then the
                                               // add command with a _STYLE option and the style
                                               // name. For the style "Standard" the text ends in
                                               // "_WALLADD _STYLE Standard".
                                               return string.Format(@""+(char)3+(char)3+"_WALLADD _STYLE {0}", name);
                                           },
                                           delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                           {
                                               return new Autodesk.Aec.Arch.DatabaseServices.DictionaryWallStyle(db);
                                           }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("SlabStyle"),
                                            "slabStyle",
                                            delegate(string name)
                                           {
                                               return string.Format(@"" + (char)3 + (char)3 + "_SLABADD _STYLE {0}", name);
                                           },
                                           delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                           {
                                               return new Autodesk.Aec.Arch.DatabaseServices.DictionarySlabStyle(db);
                                           }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("StairStyle"),
                                            "stairStyle",
                                            delegate(string name)
                                           {
                                               return string.Format(@"" + (char)3 + (char)3 + "_STAIRADD _STYLE {0}", name);
                                           },
                                           delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                           {
                                               return new Autodesk.Aec.Arch.DatabaseServices.DictionaryStairStyle(db);
                                           }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("SpaceStyle"),
                                            "spaceStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_SPACEADD _STYLE {0}", name);
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                return new Autodesk.Aec.Arch.DatabaseServices.DictionarySpaceStyle(db);
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("CurtainWallStyle"),
                                            "curtainWallStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_CURTAINWALLADD _STYLE {0}", name);
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                return new Autodesk.Aec.Arch.DatabaseServices.DictionaryCurtainWallLayoutStyle(db);
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("RoofSlabStyle"),
                                            "roofSlabStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_ROOFSLABADD _STYLE {0}", name);
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                return new Autodesk.Aec.Arch.DatabaseServices.DictionaryRoofSlabStyle(db);
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("ColumnStyle"),
                                            "columnStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_COLUMNADD _STYLE {0}", name);
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                // Column, beam and brace entries all open the same
                                                // member style dictionary type, so the same style
                                                // names appear under three type labels, each with
                                                // its own add command.
                                                return new Autodesk.Aec.Structural.DatabaseServices.DictionaryMemberStyle(db);
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("BeamStyle"),
                                            "beamStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_BEAMADD _STYLE {0}", name);
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                return new Autodesk.Aec.Structural.DatabaseServices.DictionaryMemberStyle(db);
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("BraceStyle"),
                                            "braceStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_BRACEADD _STYLE {0}", name);
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                return new Autodesk.Aec.Structural.DatabaseServices.DictionaryMemberStyle(db);
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("RailingStyle"),
                                            "railingStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_RAILINGADD _STYLE {0}", name);
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                // From this entry on, the dictionary opener catches
                                                // any exception and returns null.
                                                // AecEntityHintSubSearcher skips a null dictionary,
                                                // so that type just offers no candidates.
                                                try
                                                {
                                                    return new Autodesk.Aec.Arch.DatabaseServices.DictionaryRailingStyle(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));
            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("DoorStyle"),
                                            "doorStyle",
                                            delegate(string name)
                                            {
                                                // The name is ignored here: the door command carries
                                                // no style. AecHintItemFactory maps this type to
                                                // AecActionHintItem, which sets the default style
                                                // before the command runs.
                                                return string.Format(@"" + (char)3 + (char)3 + "_DOORADD");
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                try
                                                {
                                                    return new Autodesk.Aec.Arch.DatabaseServices.DictionaryDoorStyle(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(
                                            StringResourceManager.GetString("WindowStyle"),
                                            "windowStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_WINDOWADD");
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                try
                                                {
                                                    return new Autodesk.Aec.Arch.DatabaseServices.DictionaryWindowStyle(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(
                                            StringResourceManager.GetString("CornerWindowStyle"),
                                            "cornerWindowStyle",
                                            delegate(string name)
                                            {
                                                // The corner window entry reuses the window style
                                                // dictionary and differs from the window entry only
                                                // in its label, icon key and command.
                                                return string.Format(@"" + (char)3 + (char)3 + "_WINDOWCORNERADD");
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                try
                                                {
                                                    return new Autodesk.Aec.Arch.DatabaseServices.DictionaryWindowStyle(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("DoorWinAssemblyStyle"),
                                            "doorWinAssemblyStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_DOORWINASSEMBLYADD");
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                try
                                                {
                                                    return new Autodesk.Aec.Arch.DatabaseServices.DictionaryWindowAssemblyStyle(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));
            SubSearcherData.Add(new AecHintSubSearcherData(
                                            StringResourceManager.GetString("ScheduleTableStyle"),
                                            "scheduleTableStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_SCHEDULEADD");
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                try
                                                {
                                                    return new Autodesk.Aec.PropertyData.DatabaseServices.DictionaryScheduleTableStyle(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(
                                            StringResourceManager.GetString("MvBlockDefinition"),
                                            "mvBlockDefinition",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_MVBLOCKADD");
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                try
                                                {
                                                    return new Autodesk.Aec.DatabaseServices.DictionaryMultiViewBlockDefinition(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(
                                            StringResourceManager.GetString("AecDimensionStyle"),
                                            "aecDimensionStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_DIMADD");
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                try
                                                {
                                                    return new Autodesk.Aec.ArchDACH.DatabaseServices.DictionaryDimensionStyle(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));

            SubSearcherData.Add(new AecHintSubSearcherData(
                                            StringResourceManager.GetString("ZoneStyle"),
                                            "zoneStyle",
                                            delegate(string name)
                                            {
                                                // Zone and polygon entries pass the style on the
                                                // command line like the wall entry, so the factory
                                                // gives them plain AecHintItem objects.
                                                return string.Format(@"" + (char)3 + (char)3 + "_ZONEADD _STYLE {0}", name);
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                try
                                                {
                                                    return new Autodesk.Aec.Arch.DatabaseServices.DictionaryZoneStyle(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));
            SubSearcherData.Add(new AecHintSubSearcherData(
                                            StringResourceManager.GetString("AecPolygonStyle"),
                                            "aecPolygonStyle",
                                            delegate(string name)
                                            {
                                                return string.Format(@"" + (char)3 + (char)3 + "_AECPOLYGONADD _STYLE {0}", name);
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                try
                                                {
                                                    return new Autodesk.Aec.DatabaseServices.DictionaryPolygonStyle(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));
            SubSearcherData.Add(new AecHintSubSearcherData(
                                            StringResourceManager.GetString("MaskDefinition"),
                                            "maskDefinition",
                                            delegate(string name)
                                            {
                                                // Mask, schedule, multi-view block and dimension
                                                // entries also drop the name, and the factory lists
                                                // each of them among the types that get action
                                                // items.
                                                return string.Format(@"" + (char)3 + (char)3 + "_MASKADD");
                                            },
                                            delegate(Autodesk.AutoCAD.DatabaseServices.Database db)
                                            {
                                                try
                                                {
                                                    return new Autodesk.Aec.DatabaseServices.DictionaryMaskBlockDefinition(db);
                                                }
                                                catch (System.Exception)
                                                {
                                                    return null;
                                                }
                                            }));
        }

        /// <summary>
        /// One sub searcher per table entry, in table order, filled by the constructor;
        /// AddAecSubSearcher can append more after that.
        /// </summary>
        protected List<AecHintSubSearcher> mSubSearcher = new List<AecHintSubSearcher>();

        public AecHintSearcher()
        {
            // Every searcher instance wraps the same shared table entries; only the sub searcher
            // objects are new per instance.
            foreach (AecHintSubSearcherData data in SubSearcherData)
            {
                AecHintSubSearcher subSearcher = new AecEntityHintSubSearcher(data);
                AddAecSubSearcher(subSearcher);
            }
        }

        /// <summary>
        /// Returns the same localized text as GetSearcherName.
        /// </summary>
        public String GetCommonMatchString()
        {
            return StringResourceManager.GetString("AECCML_SEARCHER_NAME");
        }

        public String GetSearcherKey()
        {
            return string.Format(@"ACA");
        }

        public String GetSearcherName()
        {
            return StringResourceManager.GetString("AECCML_SEARCHER_NAME");
        }

        /// <summary>
        /// Rebuilt on every call from the active document, so candidates follow the current
        /// drawing. With no active document it returns null rather than an empty list.
        /// </summary>
        public IEnumerable<NameValuePair> GetNameValueCollection()
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return null;

            // for each sub searcher, call its GetNameValueCollection() function
            List<NameValuePair> arrNameValuePair = new List<NameValuePair>();
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;

            // Sub searchers append into one shared list in table order; one that throws adds
            // nothing, because GetNameValueCollection swallows its exceptions.
            foreach (AecHintSubSearcher subSearcher in mSubSearcher)
            {
                subSearcher.GetNameValueCollection(arrNameValuePair, db);
            }
            return arrNameValuePair;
        }

        /// <summary>
        /// Routes a chosen pair back by type. The first sub searcher whose type string equals the
        /// value's type ordinally builds the item; if none matches, the result is null. Because the
        /// value is cast to SubSearcherValue, it must come from a pair this searcher produced.
        /// </summary>
        public IHintItem CreateHintItem(String name, Object value)
        {
            foreach (AecHintSubSearcher subSearcher in mSubSearcher)
            {
                if (subSearcher.MatchHintItem(name, value))
                    return subSearcher.CreateHintItem(name, value);
            }
            return null;
        }


        /// <summary>
        /// Public hook for extra sub searchers; an added one joins both candidate gathering and
        /// item routing, after the table-built ones.
        /// </summary>
        public void AddAecSubSearcher(AecHintSubSearcher subSearcher)
        {
            mSubSearcher.Add(subSearcher);
        }
    }

    /// <summary>
    /// Base for one hint category. Subclasses supply the dictionary read, type label, command text
    /// and icon key. The base turns dictionary records into name/value pairs, recognizes its own
    /// values, and builds hint items from them.
    /// </summary>
    abstract class AecHintSubSearcher
    {
        /// <summary>
        /// Payload stored as the value of each pair. It keeps what CreateHintItem needs: type
        /// label, finished command text, icon key and style name, so nothing has to be recomputed
        /// from the displayed name.
        /// </summary>
        protected class SubSearcherValue
        {
            public SubSearcherValue(string strSubSearcherType, string strCommand, string strIconName, string strStyle)
            {
                mStringType = strSubSearcherType;
                mCommandString = strCommand;
                mIconName = strIconName;
                mStyle = strStyle;
            }
            public string mStringType
            {
                get;
                set;
            }
            public string mCommandString
            {
                get;
                set;
            }
            public string mIconName
            {
                get;
                set;
            }
            public string mStyle
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Appends this category's pairs for the given database; may throw, as the public wrapper
        /// catches everything.
        /// </summary>
        protected abstract void GetNameValueCollectionDirect(List<NameValuePair> arrNameValuePair, Autodesk.AutoCAD.DatabaseServices.Database db);
        protected abstract String GetSubSearcherStringType();
        protected abstract String GenerateCommandString(String name);

        /// <summary>
        /// Matches only on the type label stored in the value, not on the name; two categories with
        /// equal labels would both match, and the searcher takes the first.
        /// </summary>
        public bool MatchHintItem(String name, Object value)
        {
            // A value of any other type makes this cast throw an InvalidCastException.
            SubSearcherValue subSearcherValue = (SubSearcherValue)value;
            if (string.Compare(subSearcherValue.mStringType, GetSubSearcherStringType(), StringComparison.Ordinal) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Wraps the subclass read so that a failing dictionary or record read costs only this
        /// category's candidates, not the whole list.
        /// </summary>
        public void GetNameValueCollection(List<NameValuePair> arrNameValuePair, Autodesk.AutoCAD.DatabaseServices.Database db)
        {
            try
            {
                GetNameValueCollectionDirect(arrNameValuePair, db);
            }
            catch (System.Exception)
            {
            }
        }

        public virtual IHintItem CreateHintItem(String name, Object value)
        {
            SubSearcherValue subSearcherValue = (SubSearcherValue)value;
            // The factory, not this class, decides between a plain item and an action item, based
            // on the type label alone.
            return AecHintItemFactory.Instance.CreateHintItem(subSearcherValue.mStringType, subSearcherValue.mCommandString, subSearcherValue.mIconName, subSearcherValue.mStyle);
        }

        /// <summary>
        /// Null means no icon; CreateItemIcon returns null for a null key without touching the
        /// resources.
        /// </summary>
        protected virtual String GetIconNameString()
        {
            return null;
        }

        /// <summary>
        /// Turns each record of a style dictionary into a pair named "type : style". The name comes
        /// from the alternate name, or the plain name if that read throws. Records whose name stays
        /// empty are skipped.
        /// </summary>
        protected void fillStyles(List<NameValuePair> sc, Autodesk.Aec.DatabaseServices.Dictionary styles)
        {
            // Count is read once before the loop, so records added during the loop are not
            // visited.
            int count = styles.Records.Count;
            for (int i = 0; i < count; i++)
            {
                // Per-record try: a record that fails to read is dropped and the loop continues
                // with the next index.
                try
                {
                    Autodesk.AutoCAD.DatabaseServices.ObjectId id = styles.Records[i];
                    // Starts empty so that, if both name reads throw, the length check below skips
                    // the record instead of using a null name.
                    String name = "";
                    try
                    {
                        // The alternate name is tried first; the plain name is the fallback only
                        // when this call throws, not when it returns an empty string.
                        name = styles.NameAlternateAt(id);
                    }
                    catch (System.Exception)
                    {
                        try
                        {
                            name = styles.NameAt(id);
                        }
                        catch (System.Exception)
                        { 
                        }
                    }

                    if (name.Length > 0)
                    {
                        // The command text is built now, from the style name; the icon key and
                        // type label are stored with it for CreateHintItem.
                        SubSearcherValue subSearcherValue = new SubSearcherValue(GetSubSearcherStringType(), GenerateCommandString(name), GetIconNameString(), name);
                        // For example, type "Wall Style" and style "Standard" give the name "Wall
                        // Style : Standard" with a value whose command ends in "_WALLADD _STYLE
                        // Standard".
                        sc.Add(new NameValuePair(
                               string.Format("{0} : {1}", GetSubSearcherStringType(), name),
                               subSearcherValue));
                    }
                }
                catch (System.Exception) { }
            }

        }

    }

    /// <summary>
    /// Immutable-in-practice record of one table entry. The fields are set once in the constructor
    /// and read by AecEntityHintSubSearcher.
    /// </summary>
    class AecHintSubSearcherData
    {
        public string mStrSubSearcherType;
        public string mStrIconName;
        /// <summary>
        /// Receives the style name and returns the full command text. Some entries ignore the name.
        /// </summary>
        public GenerateCommandFunc mFuncCommand;
        /// <summary>
        /// Opens the dictionary for a database; may return null, which the sub searcher treats as
        /// no records.
        /// </summary>
        public GetDictionaryFunc mFuncDictionary;

        public delegate string GenerateCommandFunc(String name);
        public delegate Autodesk.Aec.DatabaseServices.Dictionary GetDictionaryFunc(Autodesk.AutoCAD.DatabaseServices.Database db);

        public AecHintSubSearcherData(string type, string iconName, GenerateCommandFunc funcCommand, GetDictionaryFunc funcDictionary)
        {
            mStrSubSearcherType = type;
            mStrIconName = iconName;
            mFuncCommand = funcCommand;
            mFuncDictionary = funcDictionary;
        }
    }

    /// <summary>
    /// The only concrete sub searcher; it forwards each abstract member to the matching field or
    /// delegate of its table entry.
    /// </summary>
    class AecEntityHintSubSearcher : AecHintSubSearcher
    {
        protected AecHintSubSearcherData mData;
        public AecEntityHintSubSearcher(AecHintSubSearcherData data)
        {
            mData = data;
        }

        protected override void GetNameValueCollectionDirect(List<NameValuePair> arrNameValuePair, Autodesk.AutoCAD.DatabaseServices.Database db)
        {
            // Opens a new dictionary object on every candidate request; there is no caching
            // between requests.
            Autodesk.Aec.DatabaseServices.Dictionary dictStyle = mData.mFuncDictionary(db);
            if (dictStyle != null)
                fillStyles(arrNameValuePair, dictStyle);
        }

        protected override String GetSubSearcherStringType()
        {
            return mData.mStrSubSearcherType;
        }

        protected override String GenerateCommandString(String name)
        {
            return mData.mFuncCommand(name);
        }

        protected override String GetIconNameString()
        {
            return mData.mStrIconName;
        }
    }

    /// <summary>
    /// Hint item for types whose add command takes no style argument. The command line shows the
    /// command followed by the style name. Executing it first sets that style as the default for
    /// the type, then returns only the bare command.
    /// </summary>
    class AecActionHintItem : AecHintItem
    {
        protected string CommandValue;

        /// <summary>
        /// Value becomes the command, a space and the style, for example the door command text
        /// followed by " Standard". CommandValue keeps the bare command.
        /// </summary>
        public AecActionHintItem(String type, String value, String icon, String style) :
            base(type, value + " " + style, icon, style)
        {
            CommandValue = value;
        }

        /// <summary>
        /// PreExecuteCommand's result is ignored; it always returns true in this class.
        /// </summary>
        public override string GetCommandExecutableString()
        {
            PreExecuteCommand();
            return CommandValue;
        }

        virtual protected bool PreExecuteCommand()
        {
            // GetKey maps the localized type label back to its resource key, for example the text
            // of "DoorStyle" back to "DoorStyle". It returns null if no resource text in the
            // current culture's set equals the label.
            Autodesk.Aec.Arch.DatabaseServices.Utility.SetAecEntityAddDefaultStyle(StringResourceManager.GetKey(SubSearcherType), Style);
            return true;
        }
    }

    /// <summary>
    /// Single shared instance, created on first access through Instance; it holds no state.
    /// </summary>
    class AecHintItemFactory
    {
        private static AecHintItemFactory _instance = null;

        static public AecHintItemFactory Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AecHintItemFactory();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Picks the item kind by comparing the label with eight localized type names using ordinal
        /// string equality. Door, window, corner window, door/window assembly, schedule table,
        /// multi-view block, dimension and mask get action items; every other label gets a plain
        /// item.
        /// </summary>
        public AecHintItem CreateHintItem(string strSubSearcherType, string strCommand, string strIconName, string strStyleName)
        {
            if (strSubSearcherType == StringResourceManager.GetString("WindowStyle") || strSubSearcherType == StringResourceManager.GetString("DoorStyle") ||
                strSubSearcherType == StringResourceManager.GetString("CornerWindowStyle") || strSubSearcherType == StringResourceManager.GetString("DoorWinAssemblyStyle") ||
                strSubSearcherType == StringResourceManager.GetString("ScheduleTableStyle") || strSubSearcherType == StringResourceManager.GetString("MvBlockDefinition") ||
                strSubSearcherType == StringResourceManager.GetString("AecDimensionStyle") || strSubSearcherType == StringResourceManager.GetString("MaskDefinition"))
                return new AecActionHintItem(strSubSearcherType, strCommand, strIconName, strStyleName);
            else
                return new AecHintItem(strSubSearcherType, strCommand, strIconName, strStyleName);
        }
    }

    /// <summary>
    /// Lazily loads the XAML resource dictionary that holds the hint icons. The first access pays
    /// the load cost, and later ones reuse it.
    /// </summary>
    class Module
    {
        static ResourceDictionary m_resourceDictionary;
        internal static ResourceDictionary Resources
        {
            get
            {
                if (m_resourceDictionary == null)
                {
                    // A relative component URI resolves against the named assembly, so the
                    // resource must be compiled into that assembly at that path.
                    Uri resourceLocater = new Uri("/AecCmdLineSearcher;component/res/AecCmdLineSearcher.xaml",
                                                   UriKind.Relative);
                    // A load failure throws here and leaves the field null, so the next access
                    // tries again; CreateItemIcon catches the exception.
                    m_resourceDictionary =
                               (ResourceDictionary)Application.LoadComponent(resourceLocater);
                }

                return m_resourceDictionary;
            }
        }
    }

}
