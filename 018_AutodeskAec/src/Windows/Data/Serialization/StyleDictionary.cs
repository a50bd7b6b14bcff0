/*
 * Groups a named set of StyleData records, serialized as XAML with Styles as the content, and
 * offers lookup by style name. Reset rebuilds the list from StyleInfo values and subscribes to
 * each new style's DataUpdated, forwarding it, like its own changes, through this dictionary's
 * DataUpdated.
 */
using System;
using IO = System.IO;
using System.Windows.Markup;
using System.ComponentModel;
using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Windows.Data.Serialization
{
    [System.Windows.Markup.ContentProperty("Styles")]
    public class StyleDictionary : StyleDataBase, IDictionaryData
    {

        public StyleDictionary()
        {
            this.Styles = new StyleDataList();
        }

        public string Name { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StyleDataList Styles { get; private set; }

        private SortedList<string, StyleData> mStyleDataMap;
        /// <summary>
        /// The name map is built from Styles on the first call and is not rebuilt afterwards except
        /// by Reset. With duplicate names the later style wins, and an unknown name returns null.
        /// </summary>
        internal StyleData GetStyle(string styleName) 
        {
            StyleData RetValue;
            if (this.mStyleDataMap == null)
            {
                this.mStyleDataMap = new SortedList<string, StyleData>(this.Styles.Count);
                foreach (StyleData sd in this.Styles)
                {
                    this.mStyleDataMap[sd.Name] = sd;
                }
            }

            RetValue = null;
            this.mStyleDataMap.TryGetValue(styleName, out RetValue);
            return RetValue;
        }

        internal event EventHandler DataUpdated;

        IEnumerable<IStyleData> IDictionaryData.Styles
        {
            get { return this.Styles; }
        }

        /// <summary>
        /// Every style gets a new Id. DataUpdated is raised even when styles is null and the list
        /// ends up empty.
        /// </summary>
        void IDictionaryData.Reset(IEnumerable<StyleInfo> styles)
        {
            this.Styles = new StyleDataList();
            this.mStyleDataMap = new SortedList<string, StyleData>();
            if (styles != null)
            {
                foreach (StyleInfo si in styles)
                {
                    var styleData = new StyleData()
                    {
                        Id = Guid.NewGuid(),
                        Name = si.Name,
                        Description = si.Description
                    };
                    styleData.DataUpdated += new EventHandler(this.StylePreviewUpdated);
                    this.Styles.Add(styleData);
                    mStyleDataMap[si.Name] = styleData;
                }
            }

            if (this.DataUpdated != null)
                this.DataUpdated(this, new EventArgs());
        }

        void StylePreviewUpdated(object sender, EventArgs e)
        {
            if (this.DataUpdated != null)
                this.DataUpdated(this, new EventArgs());
        }

    }

    public class StyleDictionaryList : List<StyleDictionary>
    {
        /// <summary>
        /// FullPath is written as an attribute of the list element.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string FullPath { get; set; }

        /// <summary>
        /// Capacity is declared again only so that Hidden keeps it out of the XAML output.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Capacity 
        { 
            get { return base.Capacity; } 
            set { base.Capacity = value; } 
        }
    }
}
