namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum CustomFieldType : byte
    {
        /// <summary>
        /// No type read yet.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Starts at 1, and the rest follow implicitly: Float is 2, then 3, 4 and 5.
        /// </summary>
        Text = 1,
        Float,
        Date,
        File,
        Table
    }
}
