using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices
{
    /// <summary>
    /// The data of a result cannot be serialized.
    /// </summary>
    [Serializable]
    public class SerializationDataResultServiceException : OxTechnicalException
    {
        public SerializationDataResultServiceException() { }
        public SerializationDataResultServiceException(string message) : base(message) { }
        public SerializationDataResultServiceException(string message, Exception inner) : base(message, inner) { }
        protected SerializationDataResultServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Sub codes of a result (<see cref="Contracts.IResult.StatusSubCode"/>) beyond those of the
    /// entity services.
    /// </summary>
    public enum StatusSubCodeEnumEx
    {
        /// <summary>A stream object is invalid (as any failed validation: 1002).</summary>
        StreamObjectInvalid = 1002
    }
}

namespace Ox.Sys.OxServices.Helpers
{
    /// <summary>
    /// A culture is not supported.
    /// </summary>
    [Serializable]
    public class ValnetiaCultureInfoException : OxTechnicalException
    {
        public ValnetiaCultureInfoException() { }
        public ValnetiaCultureInfoException(string message) : base(message) { }
        public ValnetiaCultureInfoException(string message, Exception inner) : base(message, inner) { }
        protected ValnetiaCultureInfoException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Files opened as results instead of exceptions.
    /// </summary>
    public static class OxFileUtils
    {
        /// <summary>
        /// The opened file, or an error result when it cannot be opened.
        /// </summary>
        public static Contracts.IDataResult<System.IO.FileStream> GetFileStream(string pathFileName, System.IO.FileMode mode, System.IO.FileAccess access)
        {
            try
            {
                return new DataResultService<System.IO.FileStream>(new System.IO.FileStream(pathFileName, mode, access));
            }
            catch (Exception ex)
            {
                return OxErrorHelper.GetDataResultError<System.IO.FileStream>(OxErrorHelper.GetMessageException(ex), ex, false);
            }
        }

        /// <summary>
        /// The opened file as a stream, or an error result when it cannot be opened.
        /// </summary>
        public static Contracts.IDataResult<System.IO.Stream> GetStream(string pathFileName, System.IO.FileMode mode, System.IO.FileAccess access)
        {
            try
            {
                return new DataResultService<System.IO.Stream>(new System.IO.FileStream(pathFileName, mode, access));
            }
            catch (Exception ex)
            {
                return OxErrorHelper.GetDataResultError<System.IO.Stream>(OxErrorHelper.GetMessageException(ex), ex, false);
            }
        }

        /// <summary>
        /// A new empty temporary file opened for reading and writing.
        /// </summary>
        public static Contracts.IDataResult<System.IO.Stream> GetTempStream()
        {
            try
            {
                return GetStream(GetTempFileName(), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            }
            catch (Exception ex)
            {
                return OxErrorHelper.GetDataResultError<System.IO.Stream>(OxErrorHelper.GetMessageException(ex), ex, false);
            }
        }

        /// <summary>
        /// The name of a new empty temporary file.
        /// </summary>
        public static string GetTempFileName()
        {
            return System.IO.Path.GetTempFileName();
        }
    }

    /// <summary>
    /// Runtime housekeeping.
    /// </summary>
    public static class RuntimeUtils
    {
        /// <summary>
        /// Full garbage collection, waiting for the finalizers.
        /// </summary>
        public static void Collect()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
