using System;
using System.Collections.Generic;

namespace Autodesk.iLogic.Exec
{
	/// <summary>An object to hold a single class, and its fields of interest.</summary>
	[Serializable]
	public class ClassWithFieldNames
	{
		/// <summary>
		/// This stays null until SetFieldNames is called, so FieldNames can be null on a new
		/// instance.
		/// </summary>
		private List<NameWithReadOnlySetting>? m_fieldNames;

		/// <summary>The name of the class.</summary>
		public string? ClassName
		{
			get;
			internal set;
		}

		/// <summary>The fully-qualified name of the class.</summary>
		public string? ClassFullName
		{
			get;
			internal set;
		}

		/// <summary>We look through a class's fields and properties, and store the names of interest here.</summary>
		public IList<NameWithReadOnlySetting>? FieldNames
		{
			get
			{
				return this.m_fieldNames;
			}
		}

		/// <summary>Sets our field name list.</summary>
		internal void SetFieldNames(List<NameWithReadOnlySetting> value)
		{
			this.m_fieldNames = value;
		}
	}
}
