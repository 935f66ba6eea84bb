/// <summary>
/// Three enums that differ in underlying type and in how their values are spaced.
/// </summary>
public enum ByteEnum : byte
{
	One = 1,
	Two = 2,
	Three = 3
}
public enum MyCollectionEnum
{
	ZeroValue = 0,
	FirstValue = 1,
	/// <summary>
	/// Numbering continues from 1, so the remaining values are 2, 3 and 4.
	/// </summary>
	SecondValue,
	ThirdValue,
	ForthValue
}
public enum MyEnum
{
	FirstValue = 1,
	SecondValue = 2,
	/// <summary>
	/// Each value is a distinct bit, so values can be combined bitwise.
	/// </summary>
	ThirdValue = 4,
	ForthValue = 8
}
