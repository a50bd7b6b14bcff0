using System;

namespace Autodesk.iLogic.Exec
{
	/// <summary>Each iLogic variable name is stored along with a ReadOnly flag.
	/// This object keeps those linked together.</summary>
	[Serializable]
	public class NameWithReadOnlySetting
	{
		/// <summary>Our default constructor is not so useful, but the serialization code requires it.</summary>
		public NameWithReadOnlySetting()
		{
		}

		/// <summary>Creates a name with the given read-only setting.</summary>
		public NameWithReadOnlySetting(string name, bool readonlyA)
		{
			this.Name = name;
			this.ReadOnly = readonlyA;
		}

		/// <summary>Returns the variable name.</summary>
		public string? Name
		{
			get;
			private set;
		}

		/// <summary>Returns if the variable is read-only.</summary>
		public bool ReadOnly
		{
			get;
			private set;
		}

	}
}
