/*
 * Gathers MEP styles and system definitions from the active drawing and offers them as
 * command-line search results that start the matching add command. The constructor builds one
 * descriptor per category and wraps each in a sub-searcher; a multi-view part sub-searcher comes
 * last. Each descriptor pairs a localized label and an icon key with a command builder, a
 * dictionary factory and an optional record filter. Listing asks every sub-searcher to append its
 * entries to one shared list for the current database. Choosing an entry routes it back to the
 * first sub-searcher whose label matches the label stored in that entry.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using Autodesk.AutoCAD.ViewModel.CommandLine;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Building.Hvac.DatabaseServices;
using Autodesk.Aec.Building.Plumbing.DatabaseServices;
using Autodesk.Aec.Building.Piping.DatabaseServices;
using Autodesk.Aec.Building;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.Aec;

namespace AecbExtendCommandLine
{
    /// <summary>
    /// The host calls GetNameValueCollection to fill the result list and CreateHintItem for each
    /// entry it shows.
    /// </summary>
    internal class AecbHintSearcher : ICmdLineSearcher
    {
        /// <summary>
        /// List order is the order in which results are listed and in which CreateHintItem tries
        /// matches.
        /// </summary>
        protected List<AecbHintSubSearcher> mSubSearcher = new List<AecbHintSubSearcher>();

        /// <summary>
        /// Building the descriptors opens no drawing; the dictionaries are opened by the factories
        /// each time results are listed.
        /// </summary>
        public AecbHintSearcher()
        {
            // Each descriptor holds the localized category label, which also tags every entry it
            // produces, the icon key, a builder turning a record name into a command string, a
            // factory returning the dictionary to scan or null, and optionally a filter that keeps
            // a record when it returns true.
            List<AecbHintSubSearcherData> arraySubSearcherData = new List<AecbHintSubSearcherData>();
            // Duct, duct fitting and flex duct all read the same duct system dictionary, so each
            // system name is listed three times, once under each label, and each copy launches a
            // different add command.
            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("DuctSystem"), $"ductSystem",
                delegate (string name)
                {
                    // Two leading \x03 (Ctrl+C) characters cancel any running command first, the
                    // usual AutoCAD macro form, and the underscore selects the English command
                    // name; for a system named Supply the result is \x03\x03_DUCTADD _SYSTEM
                    // Supply.
                    return $"\x03\x03_DUCTADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    // A dictionary that cannot be opened for this database makes the factory
                    // return null, which the sub-searcher treats as having nothing to list; every
                    // factory below follows the same pattern.
                    try
                    {
                        return new DictionaryDuctSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                }));

            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("DuctFittingSystem"), $"ductFittingSystem",
                delegate (string name)
                {
                    return $"\x03\x03_DUCTFITTINGADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryDuctSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                }));
            
            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("DuctFlexSystem"), $"ductFlexSystem",
                delegate (string name)
                {
                    return $"\x03\x03_DUCTFLEXADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryDuctSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                }));

            // Pipe, pipe fitting and flex pipe likewise share the pipe system dictionary.
            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("PipeSystem"), $"pipeSystem",
                delegate (string name)
                {
                    return $"\u0003\u0003AECBPIPEADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryPipeSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                }));

            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("PipeFittingSystem"), $"pipeFittingSystem",
                delegate (string name)
                {
                    return $"\x03\x03_PIPEFITTINGADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryPipeSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                }));
            
            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("PipeFlexSystem"), $"pipeFlexSystem",
                delegate (string name)
                {
                    return $"\x03\x03_PIPEFLEXADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryPipeSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                }));
            
            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("PlumbingSystem"), $"plumbingSystem",
                delegate (string name)
                {
                    return $"\x03\x03_PLUMBINGLINEADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryPlumbingSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                }));

            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("SLINESystem"), $"schematicSystem",
                delegate (string name)
                {
                    return $"\x03\x03_SLINEADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionarySchematicSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                }));

            // These entries pass the chosen name to the _STYLE option rather than _SYSTEM.
            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("DeviceStyle"), $"deviceStyle",
                delegate (string name)
                {
                    return $"\x03\x03_DEVICEADD _STYLE {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryDeviceStyle(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                },
                (ObjectId objId)=>
                {
                    // Standard styles are left out of device, panel and symbol results: the filter
                    // keeps a record only when isStandard is false.
                    return (!AecbHintSubSearcherUtility.isStandard(objId));
                }));

            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("PanelStyle"), $"panelStyle",
                delegate (string name)
                {
                    return $"\x03\x03_PANELADD _STYLE {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryPanelStyle(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                },
                (ObjectId objId) =>
                {
                    return (!AecbHintSubSearcherUtility.isStandard(objId));
                }));

            // No filter is given here, so every plumbing fitting style record, standard or not, is
            // listed.
            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("PlumbingFittingStyle"), $"plumbingFittingStyle",
                delegate (string name)
                {
                    return $"\x03\x03_PLUMBINGFITTINGADD _STYLE {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionarySchematicPipeFittingStyle(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                }));

            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("SymbolStyle"), $"symbolStyle",
                delegate (string name)
                {
                    return $"\x03\x03_SYMBOLADD _STYLE {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionarySchematicSymbolStyle(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                },
                (ObjectId objId) =>
                {
                    return (!AecbHintSubSearcherUtility.isStandard(objId));
                }));


            // The four cable tray and conduit categories share one electrical system dictionary
            // and tell its records apart by domain.
            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("CableTraySystem"), $"cableTraySystem",
                delegate (string name)
                {
                    return $"\x03\x03_CABLETRAYADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryElectricalSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                },
                (ObjectId objId) =>
                {
                    // Keeps standard systems plus those in the cable tray domain, so a standard
                    // system appears under every cable tray and conduit label. An exception from
                    // these calls is caught per record in fillStyles, and that record is skipped.
                    return (AecbHintSubSearcherUtility.isStandard(objId) ||
                    AecbHintSubSearcherUtility.GetSystemDomainType(objId) == Domain.CableTray);
                }));


            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("CableTrayFittingSystem"), $"cableTrayFittingSystem",
                delegate (string name)
                {
                    return $"\x03\x03_CABLETRAYFITTINGADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryElectricalSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                },
                (ObjectId objId) =>
                {
                    return (AecbHintSubSearcherUtility.isStandard(objId) ||
                    AecbHintSubSearcherUtility.GetSystemDomainType(objId) == Domain.CableTray);
                }));


            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("ConduitSystem"), $"conduitSystem",
                delegate (string name)
                {
                    return $"\x03\x03_CONDUITADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryElectricalSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                },
                (ObjectId objId) =>
                {
                    return (AecbHintSubSearcherUtility.isStandard(objId) ||
                    AecbHintSubSearcherUtility.GetSystemDomainType(objId) == Domain.Conduit);
                }));

            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("ConduitFittingSystem"), $"conduitFittingSystem",
                delegate (string name)
                {
                    return $"\x03\x03_CONDUITFITTINGADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryElectricalSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                },
                (ObjectId objId) =>
                {
                    return (AecbHintSubSearcherUtility.isStandard(objId) ||
                    AecbHintSubSearcherUtility.GetSystemDomainType(objId) == Domain.Conduit);
                }));


            arraySubSearcherData.Add(new AecbHintSubSearcherData(StringResourceManager.GetString("WireSystem"), $"wireSystem",
                delegate (string name)
                {
                    return $"\x03\x03_WIREADD _SYSTEM {name}";
                },
                delegate (Database db)
                {
                    try
                    {
                        return new DictionaryElectricalSystemDefinition(db);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                },
                (ObjectId objId) =>
                {
                    // Wire keeps only Electrical-domain systems; unlike the cable tray and conduit
                    // filters it makes no exception for standard systems.
                    return (AecbHintSubSearcherUtility.GetSystemDomainType(objId) ==
                        Domain.Electrical);
                }));

            // Descriptor order becomes the order of listed results and of match attempts in
            // CreateHintItem.
            foreach ( var subsearcherData in arraySubSearcherData)
            {
                AddAecbSubSearcher(new AecbEntityHintSubSearcher(subsearcherData));
            }

            // The multi-view part sub-searcher has its own dictionary and naming logic, so it is
            // added directly rather than through a descriptor.
            AddAecbSubSearcher(new AecbMvPartTypeDefinitionSubSearcher());
        }

        public string GetCommonMatchString()
        {
            // This and GetSearcherName return the same localized searcher name; if the resource is
            // missing, StringResourceManager hands back the key itself.
            return StringResourceManager.GetString("AECBCML_SEARCHER_NAME");
        }

        public string GetSearcherKey()
        {
            // Fixed, unlocalized key, the same in every language.
            return $"MEP";
        }

        public string GetSearcherName()
        {
            return StringResourceManager.GetString("AECBCML_SEARCHER_NAME");
        }

        public IEnumerable<NameValuePair> GetNameValueCollection()
        {
            // Read on every call, so results follow whichever drawing is active when the host
            // asks; with no active document the method returns null rather than an empty list.
            Document activeDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (activeDocument == null)
            {
                return null;
            }

            List<NameValuePair> arrNameValuePair = new List<NameValuePair>();
            Database db = activeDocument.Database;

            // Each sub-searcher appends to the shared list and handles its own exceptions, so one
            // failing category does not drop the other categories' entries.
            foreach (AecbHintSubSearcher Searcher in mSubSearcher)
            {
                Searcher.GetNameValueCollection(arrNameValuePair, db);
            }

            return arrNameValuePair;
        }

        public IHintItem CreateHintItem(string name, object value)
        {
            // The value must be a SubSearcherValue produced during listing, because each
            // sub-searcher casts it. Matching compares only the stored label, and the item is
            // built from the value alone, so which matching sub-searcher wins does not change the
            // result; with no match the host gets null.
            foreach (AecbHintSubSearcher Searcher in mSubSearcher)
            {
                if (Searcher.MatchAecbHintItem(name, value))
                {
                    return Searcher.CreateHintItem(name, value);
                }
            }
            return null;
        }

        public void AddAecbSubSearcher(AecbHintSubSearcher subSearcher)
        {
            // Appends to the end, so a later addition is listed after the existing sub-searchers
            // and is matched after them.
            mSubSearcher.Add(subSearcher);
        }
    }
}
