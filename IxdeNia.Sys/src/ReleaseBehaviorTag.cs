using System;

namespace IxdeNia.Sys
{
    /// <summary>
    /// What an ITCTag frees of its tag.
    /// </summary>
    [Flags]
    [Serializable]
    public enum ReleaseBehaviorTag
    {
        /// <summary>
        /// The tag is never freed.
        /// </summary>
        None = 0,
        /// <summary>
        /// The tag is freed with the ITCTag.
        /// </summary>
        DisposeTag = 1,
        /// <summary>
        /// The old tag is freed when another replaces it.
        /// </summary>
        DisposeTagReplace = 2,
        /// <summary>
        /// DisposeTag and DisposeTagReplace.
        /// </summary>
        All = DisposeTag | DisposeTagReplace,
        /// <summary>
        /// The tag is used through a synchronized view and is left to its owner.
        /// </summary>
        Synchronized = 4
    }
}
