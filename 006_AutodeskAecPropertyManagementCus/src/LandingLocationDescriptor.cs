/*
 * Reports a stair's landings as a collection of the centroids of their landing bodies, and the
 * descriptor compares values by position.
 */
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class LandingLocationDescriptor : SimplePropertyDescriptor,
			       IPropertyValueProvider
    {
	public LandingLocationDescriptor() : base()
	{  
	    Name = "LandingLocation";

	    DisplayName = StringResourceManager.GetString("Stair.Landing");
	    Description = DisplayName;

	    CompareType = CompareType.POSITION;
	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{
	    if (obj is Stair)
	    {
		Point3dCollection col = new Point3dCollection();
		Stair stair = obj as Stair;
		// The count is read once. A stair with zero landings yields an empty collection rather
		// than null; non-stair objects yield null.
		for (int cnt = stair.LandingBodyCount, i = 0; i < cnt; i++)
		{
		    Modeler.Body body = stair.LandingBodyAt(i);
		    Point3d pt = body.Centroid;

		    col.Add(pt);
		}
		return col;
	    }
	    return null;
	}
    };
