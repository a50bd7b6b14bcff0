/*
 * Groups three ribbon data sources and creates each one lazily, on the first read of its property.
 * Each field is set once and never reset, so every later read of the same DataBindings returns the
 * same object. The constructor is internal, so only code in this assembly can create instances.
 */
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.Aec.UI.Ribbon.Data;

namespace Autodesk.Aec.Building.UI.Ribbon.Data
{
    public class DataBindings
    {
        /// <summary>
        /// Stays null until Collections is first read.
        /// </summary>
        private DataItemCollections m_Collections;

        private MEPproperties m_MEPproperties;

        private PanelProperties m_PanelProps;

        internal DataBindings()
        {
        }

        ~DataBindings()
        {
        }

        public DataItemCollections Collections
        {
            get
            {
                if (this.m_Collections == null)
                {
                    this.m_Collections = new DataItemCollections();
                }
                return this.m_Collections;
            }
        }

        public MEPproperties MEPproperties
        {
            get
            {
                if (this.m_MEPproperties == null)
                {
                    this.m_MEPproperties = new MEPproperties();
                }
                return this.m_MEPproperties;
            }
        }

        public PanelProperties PanelProps
        {
            get
            {
                if (this.m_PanelProps == null)
                {
                    this.m_PanelProps = new PanelProperties();
                }
                return this.m_PanelProps;
            }
        }
    }
}
