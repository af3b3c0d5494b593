/*
 * Exposes the static Base64Encoder through the IITCBase64Encoder interface, so code holding an
 * encoder instance can convert bytes to and from Base64 text.
 */
namespace IxdeNia.Sys.Utils
{
    internal sealed class WrapBase64Encoder : ITCObject, IITCBase64Encoder
    {
        #region IITCBase64Encoder Membres

        public string ToBase64(byte[] data, ITCBase64FormattingOptions options)
        {
            return Base64Encoder.ToBase64(data);
        }

        public byte[] FromBase64(string str)
        {
            return Base64Encoder.FromBase64(str);
        }

        #endregion
    }
}
