
/*
 * Declares an empty FwPropertiesUtils class with only a public parameterless constructor.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwPropertiesUtils
    {
        public FwPropertiesUtils() { }
    }
}
