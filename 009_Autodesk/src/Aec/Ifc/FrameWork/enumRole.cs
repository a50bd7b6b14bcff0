namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>The purpose of an address (IfcAddressTypeEnum); kNull when none is given.</summary>
	public enum enumRole
	{
		kNull,
		kOffice,
		kSite,
		kHome,
		kDistributionPoint,
		kUserDefined
	}
}
