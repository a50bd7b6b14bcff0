/*
 * Defines how each category turns a drawing dictionary into command-line entries and back into
 * runnable items. The abstract base walks a dictionary's records, names each one and appends a
 * labelled entry whose value object stores the label, the command string and the icon key. That
 * same value later decides which sub-searcher claims the entry and is all that is needed to build
 * the item. One concrete sub-searcher is driven entirely by a descriptor of delegates plus an
 * optional record filter, another names multi-view part styles by their part type, and a small
 * utility wraps the building API calls the filters use.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec;
using Autodesk.Aec.Building;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Building.Hvac.DatabaseServices;
using Autodesk.Aec.Building.Plumbing.DatabaseServices;
using Autodesk.Aec.Building.Piping.DatabaseServices;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.AutoCAD.ViewModel.CommandLine;

namespace AecbExtendCommandLine
{
    internal abstract class AecbHintSubSearcher
    {
        /// <summary>
        /// The payload stored as each entry's value; mStringType is the category label that
        /// MatchAecbHintItem compares against.
        /// </summary>
        protected class SubSearcherValue
        {
            public SubSearcherValue(string  strSubSearcherType, string strCommand, string strIconName = null)
            {
                mStringType = strSubSearcherType;
                mCommandString = strCommand;
                mIconName = strIconName;
            }

            public string mStringType { get; set; }
            public string mCommandString { get; set; }
            public string mIconName { get; set; }
        }

        protected abstract void GetNameValueCollectionDirect(List<NameValuePair> arrNameValuePair, Database db);
        protected abstract String GetSubSearcherStringType();
        protected abstract String GenerateCommandString(String name);

        public bool MatchAecbHintItem(string name, object value)
        {
            SubSearcherValue subValue = (SubSearcherValue)value;

            // String.Compare here is case-sensitive and culture-sensitive, and two categories with
            // the same localized label would both match.
            if (String.Compare(subValue.mStringType, GetSubSearcherStringType()) == 0)
            {
                return true;
            }
            return false;
        }

        public void GetNameValueCollection(List<NameValuePair> arrNameValuePair,
            Autodesk.AutoCAD.DatabaseServices.Database db)
        {
            // Exceptions from the listing step are shown in a message box instead of being passed
            // on, and entries appended before the failure remain in the list.
            try
            {
                GetNameValueCollectionDirect(arrNameValuePair, db);
            }
            catch (System.Exception ex)
            {
                ShowError(ex);
            }
        }

        // Kept apart so that the listing method names no WPF type (Mono cannot compile a method that does).
        private static void ShowError(System.Exception ex)
        {
            MessageBox.Show(ex.ToString());
        }

        public IHintItem CreateHintItem(string name, object value)
        {
            // Builds the item from the stored value only, without consulting this sub-searcher's
            // own state; name is the display text the host passed in.
            SubSearcherValue subValue = (SubSearcherValue)value;

            return new AecbHintItem(name, subValue.mCommandString, subValue.mIconName);
        }

        protected virtual string GetIconNameString() //Should be override by subclass if you
        // want to show the icon of the searched entries
        {
            return null;
        }

        /// <summary>
        /// Prefers the record's alternate name, falls back to its plain name, and skips the record
        /// if both lookups throw or the name is empty. For the label Duct System and a record named
        /// Standard, the entry reads Duct System : Standard, and its command comes from
        /// GenerateCommandString(Standard).
        /// </summary>
        protected virtual void fillStyle(List<NameValuePair> sc, ObjectId objId, Dictionary styles)
        { 
            string tempValue = "";
            try
            {
                tempValue = styles.NameAlternateAt(objId);
            }
            catch (System.Exception)
            {
                try
                {
                    tempValue = styles.NameAt(objId);
                }
                catch (System.Exception)
                {
                    return;
                }
            }

            if (tempValue.Length > 0)
            {
                SubSearcherValue value = new SubSearcherValue(
                        GetSubSearcherStringType(), 
                        GenerateCommandString(tempValue),
                        GetIconNameString());
                sc.Add(new NameValuePair(
                     $"{GetSubSearcherStringType()} : {tempValue}", 
                        value));
            }
        }
        /// <summary>
        /// Reads the record count once and visits indexes 0 to count-1; an exception for one record
        /// is swallowed so the remaining records are still listed.
        /// </summary>
        protected virtual void fillStyles(List<NameValuePair> sc, Dictionary styles)
        {
            for (int i = styles.Records.Count, j = 0; j < i; j++)
            {
                try
                {
                    ObjectId objId = styles.Records[j];
                    fillStyle(sc, objId, styles);
                }
                catch (System.Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Plain holder of one category's settings; passing no filter leaves it null, which
    /// AecbEntityHintSubSearcher treats as keeping every record.
    /// </summary>
    internal class AecbHintSubSearcherData
    {
        public delegate String GenerateCommandFunc(String name);
        public delegate Dictionary GetDictionaryFunc(Database db);
        public delegate Boolean FilterStyleFunc(ObjectId idStyle);

        public string mStrSubSearcherType;
        public string mStrIconName;

        public GenerateCommandFunc mFuncCommand;
        public GetDictionaryFunc mFuncDictionary;

        public FilterStyleFunc mFilterStyleFunc;
        public AecbHintSubSearcherData(string type, string iconName,
            GenerateCommandFunc funcCommand, GetDictionaryFunc funcDictionary,
            FilterStyleFunc funcFilterStyle = null)
        {
            mStrSubSearcherType = type;
            mStrIconName = iconName;
            mFuncCommand = funcCommand;
            mFuncDictionary = funcDictionary;
            mFilterStyleFunc = funcFilterStyle;
        }
    }


    internal class AecbEntityHintSubSearcher : AecbHintSubSearcher
    {
        protected AecbHintSubSearcherData mData;

        public AecbEntityHintSubSearcher(AecbHintSubSearcherData data)
        {
            mData = data;
        }
        
        protected override void GetNameValueCollectionDirect(List<NameValuePair> arrNameValuePair, Database db)
        {
            // A null dictionary from the factory, which the factories return when opening fails,
            // means this category contributes nothing.
            Dictionary dictionary = mData.mFuncDictionary(db);

            if (dictionary != null)
            {
                fillStyles(arrNameValuePair, dictionary);
            }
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

        /// <summary>
        /// Same walk as the base version plus the optional filter: a record is skipped when the
        /// filter returns false, and an exception from the filter is swallowed along with that
        /// record.
        /// </summary>
        protected override void fillStyles(List<NameValuePair> sc, Autodesk.Aec.DatabaseServices.Dictionary styles)
        {
            for (int length = styles.Records.Count, i = 0; i < length; i++)
            {
                try
                {
                    ObjectId objId = styles.Records[i];
                    if (mData.mFilterStyleFunc != null && !mData.mFilterStyleFunc(objId))
                    {
                        continue;
                    }
                    fillStyle(sc, objId, styles);
                }
                catch (System.Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Lists multi-view part styles under one fixed label and icon, naming each by its part type.
    /// </summary>
    internal class AecbMvPartTypeDefinitionSubSearcher : AecbHintSubSearcher
    {
        protected override void GetNameValueCollectionDirect(List<NameValuePair> arrNameValuePair, Database db)
        {
            Dictionary styles = null;
            try
            {
                styles = new DictionaryMultiViewPartStyle(db);
            }
            catch (System.Exception)
            {
                styles = null;
            }

            if (styles != null)
            {
                fillStyles(arrNameValuePair, styles);
            }
        }

        protected override String GetSubSearcherStringType()
        {
            return StringResourceManager.GetString("MvPartType");
        }

        protected override String GenerateCommandString(String name)
        {
            return $"\x03\x03_MVPARTADD _TYPE {name}";
        }

        protected override String GetIconNameString()
        {
            return $"mvpartType";
        }

        /// <summary>
        /// Names the record by its part type display string and falls back to the alternate name;
        /// unlike the base version there is no plain-name fallback, and empty names are skipped.
        /// </summary>
        protected override void fillStyle(List<NameValuePair> sc, ObjectId objId, Dictionary styles)
        {
            String currentItemString = "";
            try
            {
                currentItemString = MultiViewPartStyle.GetMvPartTypeAsDisplayString(objId);
            }
            catch (System.Exception)
            {
                try
                {
                    currentItemString = styles.NameAlternateAt(objId);
                }
                catch (System.Exception)
                {
                    return;
                }
            }

            if (currentItemString.Length > 0)
            {
                SubSearcherValue value =
                   new SubSearcherValue(GetSubSearcherStringType(), GenerateCommandString(currentItemString), GetIconNameString());

                sc.Add(new NameValuePair($"{GetSubSearcherStringType()} : {currentItemString}", value));
            }
        }
    }

    /// <summary>
    /// Thin wrappers over the building API checks that the descriptor filters call for each record.
    /// </summary>
    internal class AecbHintSubSearcherUtility
    {
        public static bool isStandard(ObjectId objId)
        {
            return Autodesk.Aec.Building.DatabaseServices.Utility.IsStandard(objId);
        }

        public static Autodesk.Aec.Building.DatabaseServices.Domain GetSystemDomainType(ObjectId id)
        {
            return ElectricalSystemDefinition.GetSystemDomainType(id);
        }
    }
}
