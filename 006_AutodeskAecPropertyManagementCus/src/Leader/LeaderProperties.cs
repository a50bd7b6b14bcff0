/*
 * Defines the property set shown for a Leader: its type, its arrowhead type, its associative flag
 * and its per-scale vertices. The display name comes from an AcOpm resource whose identifier lives
 * in Constants. LeaderPropertyProvider reuses that identifier so both report the same name.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Leader
{
    /// <summary>
    /// Summary description for LeaderProperties.
    /// </summary>
    public class LeaderProperties
        : _GSimpleObjectProperties< Autodesk.AutoCAD.DatabaseServices.Leader >
    {
        public LeaderProperties() : base() { }
        public LeaderProperties(object obj)
        : base(obj)
        {
        }
        public LeaderProperties(object obj,IObjectProperties parent)
            : base(obj,parent)
        {
        }

        protected override string getLocalString()
        {
             LocalizableString locName = new LocalizableString(LocalizableString.CommonResourceDll.AcOpm,
                                                     (uint)Constants.IDS_OPM_LEADER_NAME);
             return locName.LocalText;
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new LeaderTypePropertyDescriptor());
			m_properties.Add(new ArrowheadTypePropertyDescriptor());
            m_properties.Add(new LeaderAssociativePropertyDescriptor());
            // The vertices descriptor is typed to Leader and labelled with the shared Vertices
            // resource string.
            _GAnnoPerScaleRepVerticesDescriptorInt<Autodesk.AutoCAD.DatabaseServices.Leader> desc =
		new _GAnnoPerScaleRepVerticesDescriptorInt<Autodesk.AutoCAD.DatabaseServices.Leader>(
		 "Vertices", new LocalizableString(StringResourceManager.Vertices));
	    // MethodNum is given the name "NumVertices" before the descriptor is added to the list.
	    desc.MethodNum = "NumVertices";
	    m_properties.Add(desc);
        }
        /// <summary>
        /// This enum is internal rather than private so that LeaderPropertyProvider can read
        /// IDS_OPM_LEADER_NAME.
        /// </summary>
        internal enum Constants : int
        {
            IDS_OPM_LEADER_NAME = 297
        }
    }
 }
