/*
 * Builds one 'name=value' query parameter, with the value escaped by Uri.EscapeDataString; the
 * short constructor uses a 255 limit and allows empty values.
 */
using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Network.EMail
{
    [Serializable]
    public class MAPICommandStd : AbstractractMAPICommand
    {
        private int maxLength;
        private bool allowEmpty;

        public MAPICommandStd(string name)
            : this(name, 255, true)
        {
        }

        public MAPICommandStd(string name, int maxLength, bool allowEmpty)
            : base(name)
        {
            this.maxLength = maxLength;
            this.allowEmpty = allowEmpty;
        }

        public override string Format(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Example: 'Hi there' becomes 'Hi%20there', and '&' becomes '%26', so it cannot split
            // the link's parameters.
            return Uri.EscapeDataString(value);
        }

        public sealed override int MaxLength
        {
            get
            {
                return maxLength;
            }
        }

        public override void Validate(string value)
        {
            // Only rejects empty values when the command was built with allowEmpty false.
            if (!allowEmpty)
            {
                if (STRUtils.IsNullOrEmpty(value))
                {
                    throw new ITCArgumentException(Name + " : value not defined!");
                }
            }
        }

        public override bool AllowEmpty
        {
            get
            {
                return allowEmpty;
            }
        }

        public override string GetValue(string value)
        {
            // Empty input returns null before Validate runs, so the caller must accept a missing
            // parameter.
            if (STRUtils.IsNullOrEmpty(value))
            {
                return null;
            }
            Validate(value);
            return Name + "=" + Format(value);
        }
    }
}
