/*
 * Base of the payload classes here: each subclass passes its own CustomCacheNodeType once, and
 * DataType returns it unchanged.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class AecIfcCustomData
    {
        CustomCacheNodeType m_dataType;

        public AecIfcCustomData(CustomCacheNodeType dataType)
        {
            m_dataType = dataType;
        }

        public CustomCacheNodeType DataType
        {
            get
            {
                return m_dataType;
            }
        }
    }
}
