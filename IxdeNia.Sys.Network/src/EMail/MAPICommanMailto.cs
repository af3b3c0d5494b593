using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Network.EMail
{
    [Serializable]
    sealed class MAPICommanMailto : AbstractractMAPICommand
    {
        public MAPICommanMailto()
            : base("mailto")
        {
        }

        public override string Format(string value)
        {
            // Addresses are not escaped, unlike parameter values in MAPICommandStd.
            return value;
        }

        public override void Validate(string value)
        {
            // Empty values pass here; GetValue handles them before calling this.
            if (STRUtils.IsNullOrEmpty(value)) return;
            if (!RegexUtils.IsValidEMailAddress(value))
            {
                throw new ITCMailAdressConverterException(this.Name + " : " + value);
            }
        }

        public override bool AllowEmpty
        {
            get
            {
                return true;
            }
        }

        public override string GetValue(string value)
        {
            if (STRUtils.IsNullOrEmpty(value))
            {
                return this.Name + ":";
            }
            Validate(value);
            return this.Name + ":" + Format(value);
        }
    }
}
