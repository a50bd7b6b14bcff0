/*
 * Managed enumerations whose values follow, for most of them, the native enumeration named in
 * their Wrapper attribute. Each member has an explicit number, so reordering the members keeps
 * their values but editing a number breaks that match. DictionaryRecordMergeBehavior names no
 * native counterpart.
 */
using Autodesk.Aec.ApplicationServices.Utility;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility;

[Wrapper("AecUiPrAngle::AngleType")]
public enum AngleType
{
	Any = 0,
	NoZero = 1,
	Range = 2
}

/// <summary>
/// This is the only enum here with no Wrapper attribute.
/// </summary>
public enum DictionaryRecordMergeBehavior
{
	Normal = 0,
	Overwrite = 1,
	Unique = 2,
	Merge = 3
}

[Wrapper("AecUiPrDist::DistanceType")]
public enum DistanceType
{
	Any = 0,
	NoNegative = 1,
	NoZero = 2,
	NoNegativeNoZero = 3,
	Range = 4,
	BoundedBelow = 5,
	BoundedAbove = 6
}

[Wrapper("AecUiPrDouble::DoubleType")]
public enum DoubleType
{
	Any = 0,
	NoNegative = 1,
	NoZero = 2,
	NoNegativeNoZero = 3,
	Range = 4
}

[Wrapper("AecUiPrNestedEntity::EntityLocation")]
public enum EntityLocation
{
	Local = 0,
	LocalBlock = 1,
	XrefBlock = 2
}

[Wrapper("AecUiPrInt::IntegerType")]
public enum IntegerType
{
	Any = 0,
	NoNegative = 1,
	NoZero = 2,
	NoNegativeNoZero = 3,
	Range = 4
}

[Wrapper("AecKeywordArray::eSetListErrors")]
public enum KeywordStatus
{
	Success = 0,
	LocalListToSmall = 1,
	GlobalListToSmall = 2,
	OptionListToSmall = 3
}

/// <summary>
/// Cancel is zero, so an unassigned PromptStatus field reads as Cancel rather than Ok.
/// </summary>
[Wrapper("AecUiPr::Status")]
public enum PromptStatus
{
	Cancel = 0,
	None = 1,
	Keyword = 2,
	Ok = 3,
	Modeless = 4
}

/// <summary>
/// Selected is zero, so default(SelectionSetStatus) reads as a successful selection.
/// </summary>
[Wrapper("AecAcadSelSet::SelSetStatus")]
public enum SelectionSetStatus
{
	Selected = 0,
	None = 1,
	Canceled = 2,
	Rejected = 3,
	Error = 4,
	Modeless = 5
}
