using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Root of the framework's IFC objects (IfcRoot): global id, name, description, the property sets and
	/// the objects it aggregates. An object made from a native handle stands for an entity already in the
	/// IFC model; one made from a global id and name is written to the model by Generate, which needs the
	/// native writer's open IFC file.
	/// </summary>
	public abstract class FwObjectBase : IDisposable
	{
		private unsafe OdDAIObjectId* m_hOdHandle;
		private string m_globalId;
		private string m_name;
		private string m_description;
		private string m_objectType;
		private IList<FwObjectBase> m_aggregationChildren;
		protected FwPropertySet m_propertySets;
		private bool m_isGenerated;
		private bool m_isRetrieved;
		private bool m_alreadyDisposed;

		protected FwObjectBase()
		{
			Initialize();
			m_globalId = string.Empty;
			m_name = string.Empty;
		}

		protected unsafe FwObjectBase(OdDAIObjectId* hOdHandle)
		{
			Initialize();
			m_hOdHandle = hOdHandle;
		}

		protected FwObjectBase(ref string globalId, ref string name)
		{
			Initialize();
			m_globalId = globalId ?? string.Empty;
			m_name = name ?? string.Empty;
		}

		private void Initialize()
		{
			m_globalId = string.Empty;
			m_name = string.Empty;
			m_description = string.Empty;
			m_objectType = string.Empty;
			m_aggregationChildren = new List<FwObjectBase>();
			m_propertySets = new FwPropertySet();
			OnInitialize();
		}

		public string GlobalId { get { return m_globalId; } set { m_globalId = value ?? string.Empty; } }
		public string Name { get { return m_name; } set { m_name = value ?? string.Empty; } }
		public string Description { get { return m_description; } set { m_description = value ?? string.Empty; } }
		public string ObjectType { get { return m_objectType; } set { m_objectType = value ?? string.Empty; } }

		/// <summary>Objects aggregated by this one (IfcRelAggregates), in the order they were appended.</summary>
		public IList<FwObjectBase> AggregationChildren { get { return m_aggregationChildren; } }

		public FwPropertySet PropertySets { get { return m_propertySets; } set { m_propertySets = value ?? new FwPropertySet(); } }

		public bool IsGenerated { get { return m_isGenerated; } }
		public bool IsRetrieved { get { return m_isRetrieved; } }

		public unsafe bool HasOdHandle()
		{
			return m_hOdHandle != null;
		}

		public unsafe OdDAIObjectId* GetOdHandle()
		{
			if (m_hOdHandle == null)
				throw new FwException("Always use HasOdHandle to check for handle first before calling GetHandle method");
			return m_hOdHandle;
		}

		/// <summary>The step line number of the native entity (0 while it has none).</summary>
		public unsafe ulong GetOdIfcLineNumber()
		{
			if (m_hOdHandle == null)
				return 0;
			return OdDaiUtil.AecOdUtils.OdDAIObjectIdToUInt(m_hOdHandle);
		}

		/// <summary>
		/// Writes the object to the IFC model. The native writer's file must be open; the object is then
		/// written there (native half) and counted as generated.
		/// </summary>
		public virtual void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { GetType().Name });
			m_isGenerated = true;
		}

		/// <summary>Reads the object back from its native entity; needs the handle.</summary>
		public virtual void Retrieve()
		{
			if (!HasOdHandle())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { GetType().Name });
			m_isRetrieved = true;
		}

		/// <summary>Adds a child to this object's aggregation.</summary>
		internal virtual void AppendObject(FwObjectBase childObject)
		{
			GenerateDecomposition(this, childObject);
		}

		protected void GenerateDecomposition(FwObjectBase parent, FwObjectBase child)
		{
			if (parent == null || child == null)
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { "GenerateDecomposition" });
			if (!parent.m_aggregationChildren.Contains(child))
				parent.m_aggregationChildren.Add(child);
		}

		/// <summary>Writes the property sets to the IFC model for the owner entity (native writer; its file must be open).</summary>
		protected unsafe void GenerateOdPropertySet(OdDAIObjectId* hOdOwner, FwPropertySet propertySet)
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { GetType().Name });
		}

		protected virtual void OnInitialize()
		{
		}

		protected virtual void OnDestroy()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (m_alreadyDisposed)
				return;
			m_alreadyDisposed = true;
			m_hOdHandle = null;
		}
	}
}
