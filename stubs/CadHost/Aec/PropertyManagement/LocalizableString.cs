// Stand-in for the host's property framework (LocalizableString): not the real host. The host reads
// numbered strings from its resource modules, which are not here: the stand-in's text names the
// module and the number.
namespace Autodesk.Aec.PropertyManagement
{
    public class LocalizableString
    {
        public enum CommonResourceDll
        {
            AECOMMON, AcOpm, AecAArch, AecArchBaseResourceDll, AecBase, AecBaseEx, AecBaseResourceDll, AecGlobalBase,
            AecPropDataMgd, AecPropertyUI, AecXArchBaseResourceDll, AecXBaseResourceDll, AecXbase, ArchBaseOplugs,
            ArchKitOplugs, AutoCAD, BaseResourceDll, DefaultResourceModule, Dynamic, STANDARDS, XBASE, aecdispS91,
            aecdispS97, aecpropertymgd, kAecXBase, CommonStrings, StandardProperties, AutomapStrings,
        }

        public const CommonResourceDll CommonStringResources = CommonResourceDll.CommonStrings;
        public const CommonResourceDll StandardPropertiesResources = CommonResourceDll.StandardProperties;
        public const CommonResourceDll AutomapStringResources = CommonResourceDll.AutomapStrings;

        private readonly string m_text;

        public LocalizableString(string text) { m_text = text; }

        public LocalizableString(CommonResourceDll module, uint id) { Module = module; Id = id; m_text = module + ":" + id; }

        public LocalizableString(CommonResourceDll module, int id) : this(module, (uint)id) { }

        public CommonResourceDll Module { get; }
        public uint Id { get; }
        public string LocalText => m_text;
        public override string ToString() => m_text;
    }
}
