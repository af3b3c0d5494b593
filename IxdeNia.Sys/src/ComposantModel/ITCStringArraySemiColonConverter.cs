/*
 * Same string-array conversion as its base, except that items are split on and joined with
 * semicolons. For example, "a; b" gives {"a","b"} after trimming.
 */
using System;

namespace IxdeNia.Sys.ComposantModel
{
    /// <summary>
    /// Convertisseur Semi-Colon
    /// </summary>
    [Serializable()]
    public class ITCStringArraySemiColonConverter : ITCStringArrayConverter
    {
        /// <seealso cref="ITCStringArrayConverter.Separator"/>
        protected override string Separator
        {
            get { return ";"; }
        }
    }
}
