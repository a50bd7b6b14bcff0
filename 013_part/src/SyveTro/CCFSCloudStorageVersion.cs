using ccfs;

namespace SyveTro;

/// <summary>
/// Managed wrapper of a native cloud-storage version. The native callbacks of Module1 build one
/// for each version they hand to a waiting task.
/// </summary>
public class CCFSCloudStorageVersion
{
	/// <summary>
	/// The native version this wrapper stands for. It is owned by the native caller: it stays valid
	/// only as long as that caller keeps it.
	/// </summary>
	internal unsafe readonly CloudStorageVersion* m_version;

	internal unsafe CCFSCloudStorageVersion(CloudStorageVersion* version)
	{
		m_version = version;
	}
}
