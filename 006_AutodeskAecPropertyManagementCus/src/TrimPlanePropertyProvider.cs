/*
 * Supplies TrimPlaneProperties for TrimPlane objects through the generic simple provider, with the
 * same localized name as the property set.
 */
using System.Text;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Summary description for TrimPlanePropertyProvider.
    /// </summary>
    public class TrimPlanePropertyProvider
	: _GSimplePropertyProvider<TrimPlaneProperties,
						TrimPlane>
    {
	/// <summary>
	/// Unlike the parameterless form, this constructor passes two extra flags, false and true, to
	/// the base provider.
	/// </summary>
	public TrimPlanePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
	     : base(obj1, obj2, parentProvider, false, true) {}

        public TrimPlanePropertyProvider()
	    : base() {}

        protected override string getLocalString()
        {
           return StringResourceManager.GetString("Trim.Plane");
        }
    }
}
