namespace Ox.InternalConstants.Enum
{
    public enum HighlightType
    {
        /// <summary> First place </summary>
        First = 1,
        /// <summary> Second place </summary>
        Second = 2,
        /// <summary> Third place </summary>
        Third = 3,

        /// <summary>First Place Enum</summary>
        FirstPlace = 200,
        /// <summary>Second Place Enum</summary>
        SecondPlace = 150,
        /// <summary>Third Place Enum</summary>
        ThirdPlace = 100
    }
}
