/*
 * Transformation named by Guid and method; EncodeToByte turns bytes into a string, and
 * DecodeFromStringToByte maps a string back to bytes.
 */
using System;

namespace Ox.Sys.OxServices.OxIO
{
    public interface ISymmetricTransformation
    {
        String Guid { get; }
        String TransformationMethod { get; }
        String EncodeToByte(byte[] flux);
        byte[] DecodeFromStringToByte(string in_Flux);

    }
}
