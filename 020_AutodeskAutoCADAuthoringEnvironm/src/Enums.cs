/*
 * Internal enumerations for lookup columns, row kinds, row weights, validation results, font
 * styles and drawing data types, plus an interface for controls that accept pasted text.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	internal enum ColumnType
	{
		Lookup = 1,
		Private = 2,
		Invalid = 3,
	}

	internal enum RowType
	{
		Data			= 1,
		DefaultNew 		= 2,
		New				= 3,
		Unmatched		= 4,
		Invertible		= 5,
	};

	internal enum RowWeight
	{
		DefaultNew    = 65535,
		Unmatched     = 65536,
		Invertible    = 65537,
	};

	internal enum ValidationError
	{
		Success							= 0,
		NoLookupParameter				= 1,
		NullsInInputOrOutput			= 2,
		InvalidValueInInput				= 3,
		DuplicateRowsInInput			= 4,
	}

    /// <summary>
    /// The settings window uses these values as mcbFontStyle item indexes, so this order must match
    /// that list.
    /// </summary>
    internal enum AcadFontStyle
    {
        Bold = 0,
        BoldItalic,
        Italic,
        Regular,
    }

	/// <summary>
	/// Explicit values leave 7 and 14 to 18 unused; anything converting by number depends on these
	/// values staying fixed.
	/// </summary>
	internal enum DwgDataType : int
	{
		DwgNull		       	= 0, 	// DwgNull
		DwgReal		      	= 1, 	// DwgReal 
		DwgInt32		   	= 2, 	// DwgInt32
		DwgInt16		   	= 3, 	// DwgInt16 
		DwgInt8		      	= 4, 	// DwgInt8 
		DwgText		      	= 5, 	// DwgText 
		DwgBChunk		  	= 6, 	// DwgBChunk 
		DwgHardOwnershipId 	= 8, 	// DwgHardOwnershipId 
		DwgSoftOwnershipId 	= 9, 	// DwgSoftOwnershipId 
		DwgHardPointerId   	= 10, 	// DwgHardPointerId 
		DwgSoftPointerId   	= 11, 	// DwgSoftPointerId 
		Dwg3Real		   	= 12, 	// Dwg3Real 
		DwgBool			  	= 13, 	// DwgBool (DXF 290)
		DwgNotRecognized   	= 19 	// DwgNotRecognized  
	}

    internal interface IPasteText
	{
        void PasteText(string text);
        event HandledEventHandler PreviewPaste;
	}
}
