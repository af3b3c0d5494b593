using System;
using System.Collections.Generic;
using System.Linq;
using Ox.Sys.Helper;
using System.IO;
using System.IO.Compression;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// Algorithme de compression <see cref="GZipStream"/>
    /// </summary>
    /// <seealso cref="AbstractCompressDecompressStreamObject"/>
    ///  <seealso cref="ICompressDecompressStreamObject"/>
    public sealed class GZipStreamObject : AbstractCompressDecompressStreamObject
    {
        // GZip 8c4080d3-cc16-47e6-b12e-94f0c0338c5e
        #region private constants
        private const string cst_GUID = "8c4080d3-cc16-47e6-b12e-94f0c0338c5e";
        #endregion

        #region private fields
        /// <summary>
        /// This name drives Equals, GetHashCode and ToString in the base class.
        /// </summary>
        private static string _CompressionMethod = "GZip";
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GZipStreamObject()
        { }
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
                // leaveOpen is true so that disposing the GZipStream writes the trailer without
                // closing outStream, which is read below.
                using (GZipStream compress = new GZipStream(outStream, CompressionMode.Compress, true))
                {
                    // Copies from the current position of inStream without rewinding, unlike
                    // DecompressToBytes.
                    inStream.CopyTo(compress);
                }
                if (!leaveOpenInStream)
                    inStream.Close();
                // Taken only after the GZipStream is disposed, so the output is a complete GZip
                // stream.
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
            // The stream must be seekable. Decompression always starts from its beginning.
            inStream.Position = 0;

            // With leaveOpenInStream false, disposing the GZipStream also closes inStream.
            using (GZipStream decompress = new GZipStream(inStream, CompressionMode.Decompress, leaveOpenInStream))
            using (MemoryStream outStream = new MemoryStream())
            {
                decompress.CopyTo(outStream);
                return outStream.ToArray();
            }
        }
    }
}
