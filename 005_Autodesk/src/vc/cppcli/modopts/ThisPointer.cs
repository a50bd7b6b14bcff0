/*
 * Declares an empty internal class with no members.
 */
using vc.cppcli.modopts;

namespace vc.cppcli.modopts
{
  internal class ThisPointer
  {
  }
}
