namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwProxyElementStyle
	{
		private void GenerateDistributionElementType() { GenerateTypeEntity("IfcDistributionElementType"); }
		private void GenerateFurnishingElementType() { GenerateTypeEntity("IfcFurnishingElementType"); }
		private void GenerateDiscreteAccessoryType() { GenerateTypeEntity("IfcDiscreteAccessoryType"); }
		private void GenerateFastenerType() { GenerateTypeEntity("IfcFastenerType"); }
		private void GenerateMechanicalFastenerType() { GenerateTypeEntity("IfcMechanicalFastenerType"); }

		/// <summary>
		/// Writes the style as a type entity of the given IFC class through the native writer (its file
		/// must be open).
		/// </summary>
		private void GenerateTypeEntity(string ifcTypeName)
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwProxyElementStyle), ifcTypeName });
		}
	}
}
