namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwProfile
	{
		/// <summary>The native profile object (native half, absent here).</summary>
		[System.Runtime.CompilerServices.NativeCppClass]
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
		internal struct OdProfileImp
		{
			private long alignment;
		}

		[System.Runtime.InteropServices.DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "gmg", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, ExactSpelling = true)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		private static extern unsafe bool HasOdHandle(OdProfileImp* _this);

		[System.Runtime.InteropServices.DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "gmi", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, ExactSpelling = true)]
		private static extern unsafe void destruct(OdProfileImp* _this);

		[System.Runtime.InteropServices.DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "delete", ExactSpelling = true)]
		private static extern unsafe void delete(OdProfileImp* pObject);

		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_pOdProfileImp = (FwProfile.OdProfileImp*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(FwProfile.OdProfileImp));
			for (int i = 0; i < sizeof(FwProfile.OdProfileImp); i++)
				((byte*)m_pOdProfileImp)[i] = 0;
		}

		/// <summary>Wraps a profile already in the IFC model: attaches the native object to the handle.</summary>
		protected unsafe FwProfile(OdDAIObjectId* hOdProfile)
		{
			m_alreadyDisposed = false;
			m_bIsRetrieved = false;
			Initialize();
			AttachHandle(m_pOdProfileImp, hOdProfile);
			m_stepId = Module1.GetOdIfcLineNumber(m_pOdProfileImp);
		}

		[System.Runtime.InteropServices.DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "gmh", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, ExactSpelling = true)]
		private static extern unsafe void AttachHandle(OdProfileImp* _this, OdDAIObjectId* hId);

		/// <summary>Writes the profile's name to its native entity (native writer; the IFC file must be open).</summary>
		private void GenerateName()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwProfile) });
		}

		/// <summary>Writes the profile's type (area or curve) to its native entity.</summary>
		private void GenerateType()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwProfile) });
		}

		/// <summary>Finalizer path: the native profile is released without touching managed members.</summary>
		private void DisposeNative()
		{
			DeleteUnmanaged();
		}
	}
}
