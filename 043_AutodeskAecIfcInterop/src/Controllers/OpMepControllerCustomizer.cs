/*
 * Plugs MEP handling into the IFC interop controllers through one shared instance. Initialize
 * registers the connectivity, system and circuit mappings, resets the cached predefined-type
 * tables and sets the exchange requirement. CustomizeExportController hooks post-export processing
 * onto an export controller, and import is left unchanged.
 */
using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop.Controllers
{
  public class OpMepControllerCustomizer : IControllerCustomizer
  {
      /// <summary>
      /// Created once by the static initializer, so every GetInstance call returns this same
      /// object.
      /// </summary>
      private static OpMepControllerCustomizer m_instance = new OpMepControllerCustomizer();

      public static OpMepControllerCustomizer GetInstance()
      {
          return m_instance;
      }

      /// <summary>
      /// Registers connectivity, system and circuit mappings, empties the schema-dependent
      /// predefined type tables for this export's schema, then sets the exchange requirement
      /// used by the configuration.
      /// </summary>
      public void Initialize()
      {
          OpMapMepConnectivities.GetInstance().RegisterMe();
          OpMapMepSystems.GetInstance().RegisterMe();
          OpMapMepCircuits.GetInstance().RegisterMe();
          OpMepObjectAttributesUtils.clearDictTypePredefinedEnum();
          OpMultiViewPartBase.clearDictTypePredefinedEnum();

          OpConfiguration.ExchangeRequirement = Autodesk.Aec.Ifc.Interop.res.AecbIfcDNTResource.IFC_EXCHANGEREQUIREMENT;
      }

      public void CustomizeExportController(OpExportController controller)
      {
          // Each line builds its own processor instance; because handlers are added with +=, a
          // second call on the same controller attaches them twice.
          controller.m_postExportXrefEventHandler += new PostExportXrefEventHandler(new OpMepDwgExportPostEventProcessor().PostExportXrefExecute);
          controller.m_postExportEventHandler += new PostExportEventHandler(new OpMepDwgExportPostEventProcessor().PostExportExecute);
      }

      public void CustomizeImportController(OpImportController controller)
      {
      }
  }
}
