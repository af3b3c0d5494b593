using System;
using System.Collections.Generic;
using System.Linq;
using Ox.Sys.Helper;
using System.IO;
using System.IO.Compression;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// Algorithme de compression <see cref="DeflateStream"/>
    /// </summary>
    /// <seealso cref="AbstractCompressDecompressStreamObject"/>
    ///  <seealso cref="ICompressDecompressStreamObject"/>
    public sealed class DeflateStreamObject : AbstractCompressDecompressStreamObject
    {
        #region private constants
        /// <summary>
        /// A constant, so every instance reports the same Guid. The base class never compares it.
        /// </summary>
        private const string cst_GUID = "d2b9b322-bd71-45da-81ff-c86fb6e93417";
        #endregion

        #region private fields
        /// <summary>
        /// This name drives Equals, GetHashCode and ToString in the base class.
        /// </summary>
        private static string _CompressionMethod = "Deflate";
        #endregion

        #region ICompressDecompressStreamObject Members
        /// <summary>
        /// identifie le compresseur par rapport à son guid 
        /// </summary>
        public override string Guid
        {
            get { return cst_GUID; }
        }

        /// <summary>
        /// identifie le compresseur par rapport à ça méthode
        /// </summary>
        public override string CompressMethod
        {
            get { return _CompressionMethod; }
        }
        #endregion





        /// <summary>
        /// 
        /// </summary>
        /// <param name="inStream">The in stream.</param>
        /// <param name="streamObject">The stream object.</param>
        /// <param name="leaveOpenInStream">if set to <c>true</c> [leave open in stream].</param>
        /// <returns></returns>
        public override byte[] CompressToBytes(Stream inStream, IStreamObject streamObject, bool leaveOpenInStream)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                // leaveOpen is true so that disposing the DeflateStream writes the last compressed
                // block without closing outStream, which is still read below.
                using (DeflateStream compress = new DeflateStream(outStream, CompressionMode.Compress, true))
                {
                    // Copies from the current position of inStream without rewinding, unlike
                    // DecompressToBytes.
                    inStream.CopyTo(compress);
                }
                if (!leaveOpenInStream)
                    inStream.Close();
                // Taken only after the DeflateStream is disposed, so the output holds the complete
                // compressed data.
                return outStream.ToArray();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="inStream">The in stream.</param>
        /// <param name="streamObject">The stream object.</param>
        /// <param name="leaveOpenInStream">if set to <c>true</c> [leave open in stream].</param>
        /// <returns></returns>
        public override byte[] DecompressToBytes(Stream inStream, IStreamObject streamObject, bool leaveOpenInStream)
        {
            // The stream must be seekable. It is always decompressed from its start, whatever its
            // current position.
            inStream.Position = 0;

            // With leaveOpenInStream false, disposing the DeflateStream also closes inStream.
            using (DeflateStream decompress = new DeflateStream(inStream, CompressionMode.Decompress, leaveOpenInStream))
            using (MemoryStream outStream = new MemoryStream())
            {
                decompress.CopyTo(outStream);
                return outStream.ToArray();
            }
        }
    }
}
