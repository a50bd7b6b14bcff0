using System;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.iLogic.Interfaces;

namespace Autodesk.iLogic.Exec
{
	/// <summary>This object is executed in an alternate AppDomain, and returns a list of classes with fields of interest.</summary>
	[Serializable]
	public class AssemblyWithClassInfo
	{
		/// <summary>Holds the name of the dll to scan.</summary>
		public string? FileName
		{
			get;
			set;
		}

		/// <summary>Holds the interface where the code inside this AppDom can call back at the host.</summary>
		public IClassesReceiver? Receiver
		{
			get;
			set;
		}

		/// <summary>Holds the names of properties or fields we are looking for.</summary>
		public IList<NameWithReadOnlySetting>? ValidNames
		{
			get;
			private set;
		}
		/// <summary>
		/// A method is used here because the ValidNames setter is private.
		/// </summary>
		public void SetValidNames(List<NameWithReadOnlySetting> value)
		{
			this.ValidNames = value;
		}

		/// <summary>Scans the DLL for classes with fields of interest, and saves the classes to the AppDomain.</summary>
		public void ScanDll()
		{
			var classes = new List<ClassWithFieldNames>();
			// FileName and ValidNames must be set before scanning; the null-forgiving operators
			// assume they are.
			ScanDllInner(this.FileName!, this.ValidNames!, classes);

			// save our results with the AppDomain
			AppDomain.CurrentDomain.SetData("ScannedNames", classes);
		}

		/// <summary>Scans the DLL, and returns classes with fields in the given ilist.</summary>
		/// <param name="classes">Class information will be stored here.</param>
		static void ScanDllInner(string dllName, IEnumerable<NameWithReadOnlySetting> validNames, ICollection<ClassWithFieldNames> classes)
		{
			// Any load or reflection failure is swallowed, which leaves the classes found so far
			// and adds nothing more.
			try
			{
				Assembly assem = Assembly.LoadFrom(dllName);

				Type[] types = assem.GetTypes();
				foreach (Type type in types)
				{
					// Only public classes are scanned; nested, non-public types and structs are
					// skipped.
					if (!type.IsPublic)
						continue;
					if (!type.IsClass)
						continue;

					MemberInfo[] members = type.GetMembers();
					var newClass = new ClassWithFieldNames();
					newClass.ClassName = type.Name;
					newClass.ClassFullName = type.FullName;
					newClass.SetFieldNames(new List<NameWithReadOnlySetting>());

					foreach (MemberInfo memberinfo in members)
					{
						// Only fields and properties are compared; methods, events and other
						// members are ignored.
						string memberType = memberinfo.MemberType.ToString();
						if (memberType != "Field" && memberType != "Property")
							continue;

						string entryName = memberinfo.Name;
						var validName = FindValidName(entryName, validNames);
						if (validName != null)
							newClass.FieldNames.Add(validName);
					}

					// save class for iLogic usage
					if (newClass.FieldNames.Count > 0)
						classes.Add(newClass);
				}
			}
			catch
			{ }
		}

		static NameWithReadOnlySetting? FindValidName(string fieldName, IEnumerable<NameWithReadOnlySetting> validNames)
		{
			foreach (NameWithReadOnlySetting validname in validNames)
			{
				// The name match is case-sensitive and returns the first entry that matches.
				if (string.Equals(fieldName, validname.Name, StringComparison.Ordinal))
				{
					return validname;
				}
			}
			return null;
		}
	}

}
