/*
 * Proxy element style whose element type, kIfcBuildingElementProxy by default, decides how
 * Generate builds its output. Generate does nothing when a handle already exists. Otherwise it
 * dispatches on the type to a matching generator, and any other value goes to the inherited
 * Generate. An FwException is logged and rethrown as a generate-failed object exception. Whether
 * generation succeeds or fails, if warnings were logged during the call, an empty-item warning
 * naming the type is added.
 */
using System;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwProxyElementStyle : FwGenericStyle
	{
		public enumGenericElementType GenericElementType
		{
			get
			{
				return this.m_geneElementType;
			}
			set
			{
				this.m_geneElementType = value;
			}
		}

		internal unsafe FwProxyElementStyle(OdDAIObjectId* hOdType) : base(hOdType)
		{
			bool constructed = false;
			try
			{
				this.m_geneElementType = enumGenericElementType.kIfcBuildingElementProxy;
				this.m_alreadyDisposed = false;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public FwProxyElementStyle(ref string name) : base(ref name)
		{
			bool constructed = false;
			try
			{
				this.m_geneElementType = enumGenericElementType.kIfcBuildingElementProxy;
				this.m_alreadyDisposed = false;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		private void ReleaseManaged()
		{
			if (!this.m_alreadyDisposed)
			{
				this.m_alreadyDisposed = true;
			}
		}

		public override void Generate()
		{
			string value = string.Empty;
			// The warning count before generation; comparing it afterwards shows whether any step
			// logged a warning.
			int messageStackWarningCount = AppLogger.GetMessageStackWarningCount();
			// If a handle already exists, nothing is generated and no message is logged.
			if (!base.HasOdHandle())
			{
				// The label used in messages starts as the enum name and becomes GenericStyle in
				// the default branch. For example, kIfcBuildingElementProxy is reported as
				// GenericStyle.
				value = this.m_geneElementType.ToString();
				try
				{
					switch (this.m_geneElementType)
					{
					case enumGenericElementType.kIfcDistributionElement:
						this.GenerateDistributionElementType();
						break;
					case enumGenericElementType.kIfcFurnishingElement:
						this.GenerateFurnishingElementType();
						break;
					case enumGenericElementType.kIfcDiscreteAccessory:
						this.GenerateDiscreteAccessoryType();
						break;
					case enumGenericElementType.kIfcFastener:
						this.GenerateFastenerType();
						break;
					case enumGenericElementType.kIfcMechanicalFastener:
						this.GenerateMechanicalFastenerType();
						break;
					default:
						this.GenerateDefaultType();
						value = "GenericStyle";
						break;
					}
				}
				catch (FwException ex)
				{
					AppLogger.LogException(ex);
					throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[]
					{
						value
					});
				}
				finally
				{
					// This runs on success and failure alike, so the warning is added even when
					// generation throws.
					if (messageStackWarningCount != AppLogger.GetMessageStackWarningCount())
					{
						AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, new object[]
						{
							value
						}));
					}
				}
				GC.KeepAlive(this);
			}
		}

		private void Initialize()
		{
			this.m_geneElementType = enumGenericElementType.kIfcBuildingElementProxy;
			this.m_alreadyDisposed = false;
		}

		private void Destroy()
		{
		}

		/// <summary>
		/// Passes to the Generate inherited through the base class.
		/// </summary>
		private void GenerateDefaultType()
		{
			base.Generate();
		}

		/// <summary>
		/// Only the flag changes here; the base is always disposed, in a finally when disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!this.m_alreadyDisposed)
					{
						this.m_alreadyDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private enumGenericElementType m_geneElementType;

		private bool m_alreadyDisposed;
	}
}
