/*
 * Declares a repeatable assembly attribute whose constructor discards the name, so it stores
 * nothing.
 */
namespace vc.cppcli.attributes.k
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}
