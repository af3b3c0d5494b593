/*
 * Disposable payload that carries its empty and validity state with the validation result. It also
 * holds its encoding, as a web name and an Encoding, plus its media type, URL and byte string. It
 * links to the stream manager, reader and writer, codec and symmetric transformation, and can save
 * itself to a stream or file.
 */
using System;
using System.Text;
using IxdeNia.Sys.OxIO;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.OxIO
{
    public interface IStreamObject : IDisposable
    {
        Boolean IsEmpty { get; }

        Boolean IsValid { get; }

        IResult ResultValidation { get; }

        String WebNameEncoding { get; }

        Encoding Encoding { get; }

        String MediaType { get; }

        String Url { get; }

        String StrBytes { get; }

        /// <summary>
        /// SendModeStream gives Url, Stream or NotDefined as the way the payload is sent.
        /// </summary>
        SendModeStream SendMode { get; }
        IManagerStream ManagerStream { get; }
        IRWStreamObject RWStreamObject { get; }
        ICompressDecompressStreamObject CompressDecompressStreamObject { get; }
        ISymmetricTransformation SymmetricTransformation { get; }

        void SaveToStream(System.IO.Stream outStream, Boolean leaveOpenOutStream);

        void SaveToFile(IITCDirInfo dirInfo, String filename);

        void SaveToFile(String fullNameFile);


        String GetDefinitionStreamObject(FindDefinitionStreamObject find);
    }

}
