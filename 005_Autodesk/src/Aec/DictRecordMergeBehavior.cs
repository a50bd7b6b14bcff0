namespace Aec
{
	/// <summary>
	/// Native merge behaviour of dictionary records when cloning; value for value the managed
	/// DictionaryRecordMergeBehavior (CloningHelper casts one to the other).
	/// </summary>
	internal enum DictRecordMergeBehavior
	{
		kNormal = 0,
		kOverwrite = 1,
		kUnique = 2,
		kMerge = 3
	}
}
