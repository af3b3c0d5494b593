#region Usings

using System;

#endregion

namespace IxdeNia.Sys {
    /// <summary>
    /// Flags; All combines culture-invariant and case-insensitive comparison (0x3).
    /// </summary>
    [Serializable]
    [Flags]
    public enum StringIdComparerType {
        /// <summary>
        /// Compare using the invariant culture.
        /// </summary>
        InvariantCulture = 0x1,
        /// <summary>
        /// Compare without regard to case.
        /// </summary>
        CaseInsensitive = 0x2,
        /// <summary>
        /// Value 0x3.
        /// </summary>
        All = InvariantCulture | CaseInsensitive,
        /// <summary>
        /// Current culture, case sensitive.
        /// </summary>
        CaseSensitive = 0x0,
        IgnoreCase = CaseInsensitive,
        Invariant = InvariantCulture,
        /// <summary>
        /// Invariant culture, case insensitive.
        /// </summary>
        CompareTypeA = All,
        /// <summary>
        /// Invariant culture, case insensitive.
        /// </summary>
        enmInstanceAndId = All
    }
}
