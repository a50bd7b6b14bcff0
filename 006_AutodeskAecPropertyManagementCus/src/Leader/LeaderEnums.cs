/*
 * Defines leader styling choices: LeaderType pairs a straight or spline path with or without an
 * arrow, and ArrowheadType lists the arrowhead shapes.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.Descriptors;
using R = Autodesk.Aec.PropertyManagement;

using RDb = Autodesk.Aec.DatabaseServices;
using RArc = Autodesk.Aec.Architectural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Leader
{
    public enum LeaderType
    {
        LineNoArrow,
        SplineNoArrow,
        LineWithArrow,
        SplineWithArrow
    };

    /// <summary>
    /// Members keep their default ordinals, which equal the DXF values noted beside them, so
    /// casting a member to int gives its DXF code; inserting or reordering members would break that
    /// match.
    /// </summary>
    public enum ArrowheadType
    {												//DXF Values
	    ArrowDefault,									//0
	    ArrowClosedBlank,								//1
	    ArrowClosed,									//2
	    ArrowDot,										//3
	    ArrowArchTick,									//4
	    ArrowOblique,									//5
	    ArrowOpen,										//6
	    ArrowOrigin,									//7
	    ArrowOrigin2,									//8
	    ArrowOpen90,									//9
	    ArrowOpen30,									//10
	    ArrowDotSmall,									//11
	    ArrowDotBlank,									//12
	    ArrowSmall,										//13
	    ArrowBoxBlank,									//14
	    ArrowBoxFilled,									//15
	    ArrowDatumBlank,								//16
	    ArrowDatumFilled,								//17
	    ArrowIntegral,									//18
	    ArrowNone,										//19
	    ArrowUserDefined,								//20
    }
}
