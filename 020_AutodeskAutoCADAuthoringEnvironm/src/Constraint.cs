/*
 * Wraps an ArrayList of allowed values that callers fill through List. The constraint counts as a
 * value set only while the list holds at least one entry. It reports None while the list is empty,
 * so an empty constraint reads the same as having none.
 */
using System.Collections;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
internal class Constraint
{
    public enum Type
    {
        None = 0,
        ValueSet,
    }

    public Constraint()
    {
        mValueList = new ArrayList();
    }

    public Type ConstraintType
    {
        get
        {
            if (HasList)
            {
                return Type.ValueSet;
            }
            else
            {
                return Type.None;
            }
        }
    }

    public bool HasList
    {
        get
        {
            return (mValueList != null && mValueList.Count > 0);
        }
    }

    public ArrayList List
    {
        get
        {
            return mValueList;
        }
    }

    private ArrayList mValueList;
}
}
