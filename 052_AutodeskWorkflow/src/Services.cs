/*
 * Declares a class whose only constructor is private, so no other type can create it.
 */
using Autodesk.Workflow.Geometry;
using Autodesk.Workflow.Graphics;
using Autodesk.Workflow.Resources;

namespace Autodesk.Workflow
{
    public class Services
    {
		private Services()
		{
		}
    }
}
