/*
 * Holds a role enum plus user-defined role text and a description, all settable. The handle
 * constructor does nothing with its argument, so the role keeps its enum default and both strings
 * stay null. The other constructor stores its three values as given.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwRole
	{
		public enumIfcRole Role
		{
			get
			{
				return this.m_role;
			}
			set
			{
				this.m_role = value;
			}
		}

		public string UserdefinedRole
		{
			get
			{
				return this.m_userdefinedRole;
			}
			set
			{
				this.m_userdefinedRole = value;
			}
		}

		public string RoleDescription
		{
			get
			{
				return this.m_roleDescription;
			}
			set
			{
				this.m_roleDescription = value;
			}
		}

		public FwRole(OdDAIObjectId hOdRole)
		{
		}

		public FwRole(enumIfcRole role, string userdefinedRole, string roleDescription)
		{
			this.m_role = role;
			this.m_userdefinedRole = userdefinedRole;
			this.m_roleDescription = roleDescription;
		}

		private enumIfcRole m_role;

		private string m_userdefinedRole;

		private string m_roleDescription;
	}
}
