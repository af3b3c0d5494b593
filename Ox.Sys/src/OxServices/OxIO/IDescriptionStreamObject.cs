/*
 * Describes a stream's compression state and method, its encoding web name and its media type.
 */
using System;

namespace Ox.Sys.OxServices.OxIO
{
    public interface IDescriptionStreamObject
    {
        Boolean IsCompressed { get; }
        String CompressMethod { get; }
        String WebNameEncoding { get; }
        String MediaType { get; }
    }
}
