namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwStyleWithPredefinedType<FwPredefinedTypeEnumVal>
	{
		/// <summary>
		/// Builds a new type definition from its name and predefined kind (the form every derived
		/// type's public constructor calls).
		/// </summary>
		public FwStyleWithPredefinedType(string name, FwPredefinedTypeEnumVal predefinedType) : base(ref name)
		{
			this.m_predefinedType = predefinedType;
		}
	}
}
