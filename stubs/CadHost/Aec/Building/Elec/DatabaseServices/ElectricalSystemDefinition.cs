// Stand-in for the building-systems layer's electrical system definition: not the real host.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Building.DatabaseServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class ElectricalSystemDefinition : Autodesk.Aec.Building.DatabaseServices.SystemDefinition
    {
        private Domain systemDomain;

        /// <summary>Wire (Electrical), cable tray or conduit system.</summary>
        public Domain SystemDomain { get => systemDomain; set { AssertWriteEnabled(); systemDomain = value; } }

        public static Domain GetSystemDomainType(ObjectId id)
        {
            var definition = id.GetObject(OpenMode.ForRead) as ElectricalSystemDefinition;
            if (definition == null) throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.WrongObjectType);
            return definition.SystemDomain;
        }
    }
}
