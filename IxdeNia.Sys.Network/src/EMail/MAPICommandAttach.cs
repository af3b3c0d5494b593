/*
 * Turns an attachment path into a query part for a MAPI command: an empty path is allowed and
 * yields null, while any other path must name an existing file and comes out as the command name,
 * "=" and the escaped path.
 */
using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Network.EMail
{
    [Serializable]
    sealed class MAPICommandAttach : AbstractractMAPICommand
    {
        public MAPICommandAttach()
            : base("Attach")
        {
        }

        public override string Format(string value)
        {
            // Percent-escapes the whole path, so "C:\a b.txt" becomes "C%3A%5Ca%20b.txt".
            return STRUtils.IsNullOrEmpty(value) ? value : Uri.EscapeDataString(value);
        }

        public override void Validate(string value)
        {
            // Empty values pass, matching AllowEmpty.
            if (STRUtils.IsNullOrEmpty(value)) return;
            if (!FilesUtils.Exists(value))
            {
                throw new ITCArgumentException(this.Name + " : file not found --> " + value);
            }
        }

        public override bool AllowEmpty
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Null when empty, so the part drops out of the query. The file must exist at call time.
        /// </summary>
        public override string GetValue(string value)
        {
            if (STRUtils.IsNullOrEmpty(value))
            {
                return null;
            }
            Validate(value);
            return this.Name + "=" + Format(value);
        }
    }
}
