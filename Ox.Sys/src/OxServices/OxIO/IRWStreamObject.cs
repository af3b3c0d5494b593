/*
 * Reader and writer for one media type group, identified by a Guid string, that lists the media
 * types it supports. Saving sends an input stream to an output stream or to a file, named by full
 * name or by an IITCDirInfo directory plus file name. Loading goes the other way, to bytes or to
 * an output stream. Each call takes the IStreamObject concerned, and the leave-open flags say
 * whether the passed streams stay open.
 */
using System;
using System.IO;
using IxdeNia.Sys.OxIO;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.OxIO
{
    public interface IRWStreamObject : IDisposable
    {
        String Guid { get; }

        String MediaTypeGroupName { get; }

        String[] SuportedMediaType { get; }

        Boolean IsSupported(String mediaType);

        /// <summary>
        /// CanValidate tells whether this reader and writer can check the stream, and Validate then
        /// returns the outcome as an IResult.
        /// </summary>
        Boolean CanValidate(Stream inStream, IStreamObject streamObject);

        IResult Validate(Stream inStream, IStreamObject streamObject);       

        void SaveToStreamToStream(Stream inStream, Stream outStream, IStreamObject streamObject, Boolean leaveOpenInStream, Boolean leaveOpenOutStream);

        void SaveToStreamToFile(Stream inStream, IITCDirInfo dirInfo, String filename, IStreamObject streamObject,
                                Boolean leaveOpenInStream);

        void SaveToStreamToFile(Stream inStream, String filename, IStreamObject streamObject, Boolean leaveOpenInStream);

        Byte[] LoadFromStreamToByte(String filename, IStreamObject streamObject);

        Byte[] LoadFromStreamToByte(IITCDirInfo dirInfo, String filename, IStreamObject streamObject);

        void LoadFromStreamToStream(Stream outStream, IITCDirInfo dirInfo, String filename, IStreamObject streamObject,
                                    Boolean leaveOpenOutStream);

        void LoadFromStreamToStream(Stream outStream, String filename, IStreamObject streamObject,
                                    Boolean leaveOpenOutStream);

        /// <summary>
        /// The find argument picks whether the media type or the extension is returned.
        /// </summary>
        String GetDefinitionStreamObject(Stream stream, IStreamObject streamObject, FindDefinitionStreamObject find);
    }
}
