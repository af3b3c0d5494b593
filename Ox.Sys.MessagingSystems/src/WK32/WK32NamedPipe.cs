using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Ox.WK32
{
    /// <summary>
    /// Options de création d'un fichier (CreateFile).
    /// </summary>
    [Flags]
    public enum WK32FileOption : uint
    {
        None = 0,
        FILE_FLAG_OVERLAPPED = 0x40000000,
        FILE_FLAG_WRITE_THROUGH = 0x80000000
    }

    /// <summary>
    /// Mode d'ouverture d'un fichier (CreateFile).
    /// </summary>
    public enum WK32CreationDisposition : uint
    {
        CREATE_NEW = 1,
        CREATE_ALWAYS = 2,
        OPEN_EXISTING = 3,
        OPEN_ALWAYS = 4,
        TRUNCATE_EXISTING = 5
    }

    /// <summary>
    /// Pipes nommés, sur System.IO.Pipes. Chaque pipe est désigné par une poignée (SafeFileHandle)
    /// que <see cref="WK32FileHelper.NewStream"/> ramène à son flux.
    /// </summary>
    public static class WK32NamedPipeHelper
    {
        private static readonly Dictionary<IntPtr, PipeStream> pipes = new Dictionary<IntPtr, PipeStream>();
        private static long lastHandle;

        internal static SafeFileHandle Register(PipeStream pipe)
        {
            IntPtr h = new IntPtr(Interlocked.Increment(ref lastHandle));
            lock (pipes)
                pipes[h] = pipe;
            return new SafeFileHandle(h, false);
        }

        internal static PipeStream GetPipe(SafeFileHandle handle)
        {
            PipeStream pipe;
            lock (pipes)
                pipes.TryGetValue(handle.DangerousGetHandle(), out pipe);
            if (pipe == null)
                throw new IOException("Invalid pipe handle");
            return pipe;
        }

        /// <summary>
        /// Nom d'un pipe local : \\.\pipe\name.
        /// </summary>
        public static string BuildLocalPipeName(string name)
        {
            return BuildLanPipeName(name, ".");
        }

        /// <summary>
        /// Nom d'un pipe sur une machine : \\machine\pipe\name.
        /// </summary>
        public static string BuildLanPipeName(string name, string machineName)
        {
            return @"\\" + (string.IsNullOrEmpty(machineName) ? "." : machineName) + @"\pipe\" + name;
        }

        /// <summary>
        /// Sépare \\machine\pipe\name en machine et nom.
        /// </summary>
        internal static string SplitPipeName(string pipeName, out string machineName)
        {
            machineName = ".";
            if (pipeName.StartsWith(@"\\"))
            {
                string[] parts = pipeName.Substring(2).Split(new[] { '\\' }, 3);
                if (parts.Length == 3 && string.Equals(parts[1], "pipe", StringComparison.OrdinalIgnoreCase))
                {
                    machineName = parts[0];
                    return parts[2];
                }
            }
            return pipeName;
        }

        /// <summary>
        /// Crée une instance serveur du pipe <paramref name="pipeName"/> (entrée et sortie).
        /// </summary>
        public static SafeFileHandle CreateNamedPipe(string pipeName, uint bufferSize)
        {
            string machine;
            NamedPipeServerStream pipe = new NamedPipeServerStream(SplitPipeName(pipeName, out machine), PipeDirection.InOut,
                NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous,
                (int)bufferSize, (int)bufferSize);
            return Register(pipe);
        }

        /// <summary>
        /// Attend la connexion d'un client sur l'instance serveur.
        /// </summary>
        public static bool ConnectNamePipe(SafeFileHandle handle, bool throwOnError)
        {
            try
            {
                ((NamedPipeServerStream)GetPipe(handle)).WaitForConnection();
                return true;
            }
            catch
            {
                if (throwOnError)
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Déconnecte et ferme le pipe.
        /// </summary>
        public static bool DisconnectNamedPipe(SafeFileHandle handle, bool throwOnError)
        {
            PipeStream pipe;
            lock (pipes)
            {
                if (pipes.TryGetValue(handle.DangerousGetHandle(), out pipe))
                    pipes.Remove(handle.DangerousGetHandle());
            }
            try
            {
                if (pipe == null)
                    throw new IOException("Invalid pipe handle");
                pipe.Dispose();
                return true;
            }
            catch
            {
                if (throwOnError)
                    throw;
                return false;
            }
        }
    }

    /// <summary>
    /// Ouverture d'un pipe nommé côté client et flux d'une poignée.
    /// </summary>
    public static class WK32FileHelper
    {
        /// <summary>
        /// Délai d'attente d'une instance libre du serveur.
        /// </summary>
        private const int ConnectTimeOut = 2000;

        /// <summary>
        /// Ouvre le pipe existant <paramref name="fileName"/> (\\machine\pipe\name).
        /// </summary>
        public static SafeFileHandle NewSafeFileHandle(string fileName, WK32FileOption option, WK32CreationDisposition disposition)
        {
            string machine;
            string name = WK32NamedPipeHelper.SplitPipeName(fileName, out machine);
            NamedPipeClientStream pipe = new NamedPipeClientStream(machine, name, PipeDirection.InOut,
                (option & WK32FileOption.FILE_FLAG_OVERLAPPED) != 0 ? PipeOptions.Asynchronous : PipeOptions.None);
            try
            {
                pipe.Connect(ConnectTimeOut);
            }
            catch
            {
                pipe.Dispose();
                throw;
            }
            return WK32NamedPipeHelper.Register(pipe);
        }

        /// <summary>
        /// Flux du pipe de <paramref name="handle"/>; un message écrit part au Flush.
        /// </summary>
        public static Stream NewStream(SafeFileHandle handle, int bufferSize)
        {
            return new PipeMessageStream(WK32NamedPipeHelper.GetPipe(handle));
        }

        /// <summary>
        /// Keeps what is written until Flush, which sends it as one message (its length, then its
        /// bytes); a read returns the next message, or what is left of it, as a message-mode pipe
        /// does over the byte stream. Closing it closes the pipe.
        /// </summary>
        private sealed class PipeMessageStream : Stream
        {
            private readonly PipeStream pipe;
            private readonly MemoryStream pending = new MemoryStream();
            private int left;

            internal PipeMessageStream(PipeStream pipe)
            {
                this.pipe = pipe;
            }

            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

            public override int Read(byte[] buffer, int offset, int count)
            {
                if (left == 0)
                {
                    byte[] length = new byte[4];
                    if (ReadAll(length, 0, 4) < 4)
                        return 0;
                    left = BitConverter.ToInt32(length, 0);
                }
                int read = ReadAll(buffer, offset, Math.Min(count, left));
                left -= read;
                return read;
            }

            private int ReadAll(byte[] buffer, int offset, int count)
            {
                int done = 0, read;
                while (done < count && (read = pipe.Read(buffer, offset + done, count - done)) > 0)
                    done += read;
                return done;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                pending.Write(buffer, offset, count);
            }

            public override void Flush()
            {
                if (pending.Length == 0)
                    return;
                byte[] data = pending.ToArray();
                pending.SetLength(0);
                pipe.Write(BitConverter.GetBytes(data.Length), 0, 4);
                pipe.Write(data, 0, data.Length);
                pipe.Flush();
            }

            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    pending.SetLength(0);
                    pipe.Dispose();
                }
                base.Dispose(disposing);
            }
        }
    }
}
