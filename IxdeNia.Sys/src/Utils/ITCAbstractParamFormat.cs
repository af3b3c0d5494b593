/*
 * Models named template placeholders whose identity is their name alone. Comparison, equality and
 * hashing all use the name under an invariant, case-insensitive comparer, so two placeholders with
 * the same name match whatever their values. Subclasses supply the value through PValue, which
 * ParamValue reads: ITCParamFormat stores a caller-set value, while DateTimeParamFormat computes
 * one on each read and ignores writes.
 */
using System;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// A named placeholder of ITCStringFormat: Identif is its name, written "#name#" in a template.
    /// Placeholders compare by name, ignoring case.
    /// </summary>
    [Serializable]
    public abstract class ITCAbstractParamFormat : ITCObject, IITCParamFormat
    {
        private const string PatternIdentifParam = "#{0}#";

        private readonly string identif;

        protected ITCAbstractParamFormat(string identif)
        {
            // Empty names are refused as well as null ones.
            if (STRUtils.IsNullOrEmpty(identif))
                throw new ITCArgNullException("identif");
            this.identif = identif;
        }

        protected abstract object PValue { get; set; }

        public string Identif
        {
            get { return identif; }
        }

        public string StringFormatIdentif
        {
            get { return STRUtils.Format(PatternIdentifParam, identif); }
        }

        public object ParamValue
        {
            get { return PValue; }
        }

        public int CompareTo(IITCHeaderParamFormat other)
        {
            // A non-null placeholder sorts after null.
            if (other == null)
                return 1;
            // Culture-invariant and case-blind, so comparing "date" with "DATE" gives 0.
            return StringComparer.InvariantCultureIgnoreCase.Compare(identif, other.Identif);
        }

        public int CompareTo(object obj)
        {
            // Any object that is not an IITCHeaderParamFormat becomes null here, so it compares as
            // less than this placeholder.
            return CompareTo(obj as IITCHeaderParamFormat);
        }

        public bool Equals(IITCHeaderParamFormat other)
        {
            return other != null && CompareTo(other) == 0;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IITCHeaderParamFormat);
        }

        public override int GetHashCode()
        {
            // Uses the same comparer as CompareTo, so names equal ignoring case also hash alike,
            // keeping dictionaries and sets consistent with Equals.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(identif);
        }

        public override string ToString()
        {
            return StringFormatIdentif;
        }
    }

    /// <summary>
    /// Placeholder whose value is set by the caller.
    /// </summary>
    [Serializable]
    public class ITCParamFormat : ITCAbstractParamFormat, IITCParamFormatSet
    {
        private object value;

        public ITCParamFormat(string identif)
            : base(identif)
        {
        }

        public ITCParamFormat(string identif, object value)
            : base(identif)
        {
            this.value = value;
        }

        protected override object PValue
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Hides the read-only base property to add a setter; both read PValue, so code holding a
        /// base reference sees the same value.
        /// </summary>
        public new object ParamValue
        {
            get { return PValue; }
            set { PValue = value; }
        }
    }

    /// <summary>
    /// Placeholder whose value the system computes; it cannot be set.
    /// </summary>
    [Serializable]
    internal abstract class ITCAbstractSysParamFormat : ITCAbstractParamFormat
    {
        protected ITCAbstractSysParamFormat(string identif)
            : base(identif)
        {
        }
    }

    /// <summary>
    /// Placeholder giving the current date and time, as DateTime or in the given format.
    /// </summary>
    [Serializable]
    internal sealed class DateTimeParamFormat : ITCAbstractSysParamFormat
    {
        private readonly string format;

        internal DateTimeParamFormat()
            : this(null)
        {
        }

        internal DateTimeParamFormat(string format)
            : base(ParamFormatUtils.DateTimeFormat)
        {
            // The name always comes from ParamFormatUtils.DateTimeFormat, so all such placeholders
            // are equal whatever their format.
            this.format = format;
        }

        protected override object PValue
        {
            get
            {
                // Computed afresh on each read, so two reads give different instants. A null or
                // empty format yields a DateTime and any other yields a string; for example,
                // "yyyy" gives the year as text.
                if (STRUtils.IsNullOrEmpty(format))
                    return DateTime.Now;
                return DateTime.Now.ToString(format);
            }
            // Writes are ignored without error.
            set
            {
            }
        }
    }
}
