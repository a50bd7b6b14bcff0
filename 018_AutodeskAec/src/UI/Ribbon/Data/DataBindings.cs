/*
 * Lazily creates the ribbon data helpers and hands them out through read-only properties. Each
 * getter builds its object on first read and returns that same instance on every later read from
 * this DataBindings. Getting UtilityWrapper has a side effect: its constructor subscribes to
 * ribbon, document, selection, command and theme events. The constructor is internal, so only this
 * assembly can create the root object.
 */
namespace Autodesk.Aec.UI.Ribbon.Data
{
    public class DataBindings
    {
        /// <summary>
        /// Typed with the full namespace because this assembly also has a namespace segment named
        /// Ribbon.Data; it starts null like the other fields and is filled by the Utility getter.
        /// </summary>
        private Autodesk.Aec.Arch.DatabaseServices.Utility m_Utility = null;
        private DataItemCollections m_Collections;
        private WallProps m_WallProperties;
        private EIPProps m_EIPProps;
        private CommonProperties m_CommonProps;
        private UtilityWrapper m_UtilityWrapper;

        internal DataBindings()
        {
        }

        /// <summary>
        /// The finalizer only drops these references; it does not unsubscribe anything the helpers
        /// attached.
        /// </summary>
        ~DataBindings()
        {
            m_Collections = null;
            m_WallProperties = null;
            m_EIPProps = null;
            m_CommonProps = null;
            m_Utility = null;
            m_UtilityWrapper = null;
        }

        public DataItemCollections Collections
        {
            get
            {
                if (m_Collections == null)
                {
                    m_Collections = new DataItemCollections();
                }

                return m_Collections;
            }
        }

        public WallProps WallProps
        {
            get
            {
                if (m_WallProperties == null)
                {
                    m_WallProperties = new WallProps();
                }

                return m_WallProperties;
            }
        }

        public EIPProps EIPProps
        {
            get
            {
                if (m_EIPProps == null)
                {
                    m_EIPProps = new EIPProps();
                }

                return m_EIPProps;
            }
        }

        public CommonProperties CommonProperties
        {
            get
            {
                if (m_CommonProps == null)
                {
                    m_CommonProps = new CommonProperties();
                }

                return m_CommonProps;
            }
        }

        public Autodesk.Aec.Arch.DatabaseServices.Utility Utility
        {
            get
            {
                if (m_Utility == null)
                {
                    m_Utility = new Autodesk.Aec.Arch.DatabaseServices.Utility();
                }

                return m_Utility;
            }
        }

        /// <summary>
        /// The first read here runs the UtilityWrapper constructor and its event subscriptions;
        /// later reads reuse that subscribed instance.
        /// </summary>
        public UtilityWrapper UtilityWrapper
        {
            get
            {
                if (m_UtilityWrapper == null)
                {
                    m_UtilityWrapper = new UtilityWrapper();
                }

                return m_UtilityWrapper;
            }
        }
    }
}
