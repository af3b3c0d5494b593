/*
 * Base64 contract: ToBase64 encodes bytes, with line breaks when InsertLineBreaks is set, and
 * FromBase64 decodes a string to bytes.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Utils
{
    [Serializable]
    public enum ITCBase64FormattingOptions
    {
        None = 0x00000000,
        InsertLineBreaks    = 0x00000001
    }
    public interface IITCBase64Encoder : IITCObject
    {
        string ToBase64(byte[] data, ITCBase64FormattingOptions options);
        byte[] FromBase64(string str);
    }
}
