/*
 * Codec, named by a Guid string and a method, that compresses or decompresses an input stream into
 * bytes; a flag says whether that input stream stays open.
 */
using System;
using System.IO;

namespace Ox.Sys.OxServices.OxIO
{
    public interface ICompressDecompressStreamObject : IDisposable
    {
        String Guid { get; }
        String CompressMethod { get; }
        Byte[] CompressToBytes(Stream inStream, IStreamObject streamObject, Boolean leaveOpenInStream);
        Byte[] DecompressToBytes(Stream inStream, IStreamObject streamObject, Boolean leaveOpenInStream);
    }
}
