// Services.cs names this namespace; none of its types are used by this part's files, so none are
// written here.
namespace Autodesk.Workflow.Geometry
{
}
