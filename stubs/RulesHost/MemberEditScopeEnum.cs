// Stand-in for the second CAD host's MemberEditScopeEnum: not the real host.
namespace Inventor
{
    public enum MemberEditScopeEnum
    {
        kEditActiveMember,
        kEditAllMembers
    }
}
