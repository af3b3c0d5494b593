/*
 * Disposable wrapper over a Stream that exposes its capabilities, length and position, plus
 * null-stream and leave-open flags. Position is an Int32 beside the Int64 LongPosition, and Read
 * returns void, so unlike Stream.Read it reports no byte count.
 */
using System;
using System.IO;

namespace Ox.Sys.OxServices.OxIO
{
    public interface IManagerStream : IDisposable
    {
        Stream Flux { get; }
        Boolean LeaveToOpen { get; }
        Boolean FluxIsNull { get; }
        Boolean CanSeek { get; }
         void Close();
        Boolean CanRead { get; }
        Boolean CanWrite { get; }
        Int64 Length { get; }
        Int64 LongPosition { get; set; }
        Int32 Position { get; set; }

        void Read(Byte[] buffer, Int32 offset, Int32 count);
        void Write(Byte[] buffer, Int32 offset, Int32 count);
    }
}
