/*
 * Creates stream managers either from a byte array or from an existing stream with a leave-open
 * flag.
 */
using System;
using System.IO;

namespace Ox.Sys.OxServices.OxIO
{
    public interface IFactoryManagerStream
    {
        IManagerStream NewManagerStream(Byte[] bytesFlux);
        IManagerStream NewManagerStream(Stream stream, Boolean leaveToOpen);

       
    }
}
