// Stand-in for the building-systems layer's DuctFittingStyle: not the real host.
namespace Autodesk.Aec.Building.Hvac.DatabaseServices
{
    public class DuctFittingStyle : Autodesk.Aec.Building.DatabaseServices.FittingStyle
    {
        private Autodesk.Aec.Building.DatabaseServices.Type partType;
        /// <summary>The kind of fitting the style makes (bend, tee, ...).</summary>
        public new Autodesk.Aec.Building.DatabaseServices.Type Type { get => partType; set { AssertWriteEnabled(); partType = value; } }
    }
}
