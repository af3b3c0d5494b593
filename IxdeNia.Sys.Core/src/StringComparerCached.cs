/*
 * Holds four shared string comparers, created once at type initialization, and hands them out
 * either through properties or by flag lookup. GetStringComparer tests the CaseInsensitive and
 * InvariantCulture bits of its argument separately. Any other bits are ignored, and the four
 * combinations map onto the four cached instances.
 */
using System;
using System.Globalization;

namespace IxdeNia.Sys
{
	public static class StringComparerCached
	{
        /// <summary>
        /// CurrentCulture is read once here, so a later change to the thread's culture does not
        /// affect this comparer or the one below.
        /// </summary>
        private static readonly ITCInsensitiveStringComparer _InsensitiveStringComparerCurrentCulture = new ITCInsensitiveStringComparer(CultureInfo.CurrentCulture);
        private static readonly ITCInsensitiveStringComparer _InsensitiveStringComparerInvariantCulture = new ITCInsensitiveStringComparer();

        private static readonly ITCStringComparer _StringComparerInvariantCulture = new ITCStringComparer(StringComparer.InvariantCulture);
        /// <summary>
        /// The false argument selects case-sensitive comparison.
        /// </summary>
        private static readonly ITCStringComparer _StringComparerCurrentCulture = new ITCStringComparer(StringComparer.Create(CultureInfo.CurrentCulture, false));

        public static IxdeNia.Sys.Interfaces.IITCStringComparer GetStringComparer(StringIdComparerType comparerType)
        {
            // A flag counts as set only when all its bits are present. For example,
            // CaseInsensitive alone returns the case-insensitive current-culture comparer, and no
            // flags return the case-sensitive current-culture comparer.
            bool caseInsensitive = (comparerType & StringIdComparerType.CaseInsensitive) == StringIdComparerType.CaseInsensitive;
            bool invariantCulture = (comparerType & StringIdComparerType.InvariantCulture) == StringIdComparerType.InvariantCulture;

            if (caseInsensitive)
            {
                if (invariantCulture)
                {
                    return StringComparerCached._InsensitiveStringComparerInvariantCulture;
                }
                return StringComparerCached._InsensitiveStringComparerCurrentCulture;

            }
            if (invariantCulture)
            {
                return StringComparerCached._StringComparerInvariantCulture;
            }
            return StringComparerCached._StringComparerCurrentCulture;
        }




        public static ITCInsensitiveStringComparer InsensitiveStringComparerCurrentCulture
		{
			get { return _InsensitiveStringComparerCurrentCulture; }
		}

        public static ITCInsensitiveStringComparer InsensitiveStringComparerInvariantCulture
		{
            get { return _InsensitiveStringComparerInvariantCulture; }
		}
        public static ITCStringComparer StringComparerInvariantCulture
		{
            get { return _StringComparerInvariantCulture; }
		}

        public static ITCStringComparer StringComparerCurrentCulture
		{
            get { return _StringComparerCurrentCulture; }
		}
	}
}
