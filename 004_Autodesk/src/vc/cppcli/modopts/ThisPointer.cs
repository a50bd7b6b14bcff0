/*
 * Declares ThisPointer, an empty internal class with no members.
 */
namespace vc.cppcli.modopts
{
	using System.Runtime.CompilerServices;

	internal class ThisPointer { }
}
